/*
 * Lets the player pick a language. A highlight sprite is moved under the button of the current
 * setting, and clicking a language broadcasts CHANGE_LANGUAGE and then SETTINGS. The highlight is
 * refreshed both in Start, after injection, and in OnEnable, so reopening the screen reflects a
 * change made since.
 */
using UnityEngine;

namespace View.SettingsScreen
{
	public class LanguageScreenView : MonoBehaviour 
	{
		public GameObject englishButton;
		public GameObject italianButton;
		public GameObject frenchButton;
		public GameObject spanishButton;
		public GameObject germanButton;
		public GameObject japaneseButton;
		public GameObject koreanButton;
		public GameObject russianButton;
		public GameObject brazilianPortugueseButton;
		public GameObject mandarinButton;
		public GameObject backButton;
		/// <summary>
		/// Sprite reparented under the selected language's button.
		/// </summary>
		public GameObject highlight;

		[IoC.Inject]
		public SettingsModel settingsModel { private get; set; }
		
		public void Start()
		{
			MonoInjection.Inject (this);
			SetLangugeHighlight ();
		}

		public void OnEnable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
			// On first activation OnEnable runs before Start, so settingsModel may be null here;
			// SetLangugeHighlight skips in that case and Start repeats the call.
			SetLangugeHighlight ();
		}

		private void SetLangugeHighlight()
		{
			if (settingsModel != null) {
				Debug.Log ("set lanauge highlight " + settingsModel.language);
				switch (settingsModel.language) {
				case LanguageType.english : highlight.transform.parent = englishButton.transform; break;
				case LanguageType.italian : highlight.transform.parent = italianButton.transform; break;
				case LanguageType.french : highlight.transform.parent = frenchButton.transform; break;
				case LanguageType.spanish : highlight.transform.parent = spanishButton.transform; break;
				case LanguageType.german : highlight.transform.parent = germanButton.transform; break;
				case LanguageType.japanese : highlight.transform.parent = japaneseButton.transform; break;
				case LanguageType.korean : highlight.transform.parent = koreanButton.transform; break;
				case LanguageType.russian : highlight.transform.parent = russianButton.transform; break;
				case LanguageType.brazilianPortuguese : highlight.transform.parent = brazilianPortugueseButton.transform; break;
				case LanguageType.mandarin : highlight.transform.parent = mandarinButton.transform; break;
				// Tencent Chinese shares the mandarin button, so either setting highlights it.
				case LanguageType.tencentChinese : highlight.transform.parent = mandarinButton.transform; break;
				}
				// Zeroing the local position centres the highlight on its new parent button; a
				// language with no case keeps the old parent but is still recentred.
				highlight.transform.localPosition = Vector3.zero;
			}
		}

		private void OnClickDelegate(GameObject obj)
		{
			// Clicks are ignored when nothing was touched or when this component is disabled.
			if(UICamera.currentTouch.current != null && this.enabled)
			{ 
				GameObject hit = UICamera.currentTouch.current;
			
				if(hit == englishButton)
					LanguageButton(LanguageType.english);
				if(hit == italianButton)
					LanguageButton(LanguageType.italian);
				if(hit == frenchButton)
					LanguageButton(LanguageType.french);
				if(hit == spanishButton)
					LanguageButton(LanguageType.spanish);
				if(hit == germanButton)
					LanguageButton(LanguageType.german);
				if(hit == japaneseButton)
					LanguageButton(LanguageType.japanese);
				if(hit == koreanButton)
					LanguageButton(LanguageType.korean);
				if(hit == russianButton)
					LanguageButton(LanguageType.russian);
				if(hit == brazilianPortugueseButton)
					LanguageButton(LanguageType.brazilianPortuguese);
				if(hit == mandarinButton)
				{
					// The same button selects Tencent Chinese on the Tencent platform and mandarin
					// elsewhere.
					if(BuildVersion.IsTencentPlatform())
						LanguageButton(LanguageType.tencentChinese);
					else
						LanguageButton(LanguageType.mandarin);
				}
				if(hit == backButton)
					Messenger.Broadcast("SETTINGS");
			}
		}

		private void LanguageButton(LanguageType language)
		{
			// The language change is broadcast before returning to the settings screen.
			Messenger.Broadcast<LanguageType>("CHANGE_LANGUAGE", language);
			Messenger.Broadcast("SETTINGS");
		}

		public void OnDisable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
		}
	}
}
