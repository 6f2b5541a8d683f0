/*
 * Picks the game's language and its font. On injection it listens for language changes, and when
 * settings hold no language it fills one in from the device's system language. It then applies the
 * setting: the localization language, the saved setting and a replacement for the default UI font,
 * loaded from Resources. SetLanguageFont writes the settings model, so applying a language also
 * stores it.
 */
using IoC;
using UnityEngine;

public class LanguageController : IInitialize
{
	[Inject]
	public LanguageModel model { private get; set; }

	[Inject]
	public SettingsModel settingsModel { private get; set; }
	
	public void OnInject()
	{
		// Detection has to run before ChangeLanguage so that a first run with language undefined
		// gets a real language.
		Messenger.AddListener<LanguageType>(MessengerEvents.CHANGE_LANGUAGE, ChangeLanguage);
		AutoDetect();
        ChangeLanguage(settingsModel.language);
	}

	private void AutoDetect()
	{
		// Detection only runs while the setting is undefined, so an existing choice is kept.
		if(settingsModel.language == LanguageType.undefined)
		{
			switch(Application.systemLanguage)
			{
				case SystemLanguage.Italian: 
					settingsModel.language = LanguageType.italian;
					break;
				case SystemLanguage.French: 
					settingsModel.language = LanguageType.french;
					break;
				case SystemLanguage.Spanish: 
					settingsModel.language = LanguageType.spanish;
					break;
				case SystemLanguage.German: 
					settingsModel.language = LanguageType.german;
					break;
				case SystemLanguage.Japanese: 
					settingsModel.language = LanguageType.japanese;
					break;
				case SystemLanguage.Korean: 
					settingsModel.language = LanguageType.korean;
					break;
				case SystemLanguage.Russian: 
					settingsModel.language = LanguageType.russian;
					break;
                case SystemLanguage.Portuguese: 
                    settingsModel.language = LanguageType.brazilianPortuguese;
                    break;
				case SystemLanguage.Chinese:
					ChineseLanguage();
					break; 
				// Any system language without a case here falls back to English.
				default:
					settingsModel.language = LanguageType.english;
					break; 
			}
			
			//if this is a tencent build, force language to tencent chinese
			if(BuildVersion.IsTencentPlatform())
			{
				// The platform override runs after the switch, so it replaces whatever the switch
				// picked, not only a Chinese result.
				settingsModel.language = LanguageType.tencentChinese;
			}
		}
	}


	private void ChineseLanguage()
	{
		
		// Chinese system languages map to one of two Chinese settings, depending on the
		// BuildVersion platform check.
		if(BuildVersion.IsTencentPlatform())
		{
			settingsModel.language = LanguageType.tencentChinese;
		}
		else 
		{
			settingsModel.language = LanguageType.mandarin;
		}
		
	}


	/// <summary>
	/// A language with no case, such as undefined, leaves newFont null, so the replacement font is
	/// cleared.
	/// </summary>
	private void ChangeLanguage(LanguageType language)
	{
        Debug.Log("change language " + language);
		UIFont newFont = null;
		
		switch(language)
		{
			case LanguageType.english:
				newFont = SetLanguageFont ("English", "Fonts/walibi-holland", language);
				break;
			case LanguageType.italian:
				newFont = SetLanguageFont ("Italian", "Fonts/walibi-holland", language);
				break;
			case LanguageType.french:
				newFont = SetLanguageFont ("French", "Fonts/walibi-holland", language);
				break;
			case LanguageType.spanish:
				newFont = SetLanguageFont ("Spanish", "Fonts/walibi-holland", language);
				break;
			case LanguageType.german:
				newFont = SetLanguageFont ("German", "Fonts/walibi-holland", language);
				break;
			case LanguageType.japanese:
				newFont = SetLanguageFont ("Japanese", "Fonts/DejaVuSerif", language);
				break;
			case LanguageType.korean:
				newFont = SetLanguageFont ("Korean", "Fonts/UnDinaru", language);
				break;
			case LanguageType.russian:
				newFont = SetLanguageFont ("Russian", "Fonts/DejaVuSerif", language);
				break;
		case LanguageType.brazilianPortuguese:
				newFont = SetLanguageFont ("BrazilianPortuguese", "Fonts/walibi-holland", language);
				break;
			case LanguageType.mandarin:
				newFont = SetLanguageFont ("Mandarin", "Fonts/DejaVuSerif", language);
				break;
			case LanguageType.tencentChinese:
				newFont = SetLanguageFont ("TencentChinese", "Fonts/DejaVuSerif", language);
				break;
		}
		
		// The replacement is assigned after the switch, so every language swaps the shared default
		// font in one place; a font path that Resources cannot load leaves the replacement null.
		model.defaultFont.replacement = newFont;
	}
	
	private UIFont SetLanguageFont(string language, string font, LanguageType languageType)
	{
		// Setting the localization language and the stored setting together with loading the font
		// keeps the text, the saved choice and the glyphs in step; language is the localization
		// key and font is a Resources path.
		Localization.instance.currentLanguage = language;
		settingsModel.language = languageType;
		UIFont newFont = Resources.Load(font, typeof(UIFont)) as UIFont;
		return newFont;
	}
}
