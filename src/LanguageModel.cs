using UnityEngine;

/// <summary>
/// Holds the two reference fonts that the in-game labels use. They are prefabs loaded from a
/// Resources folder; LanguageController points the default font's replacement at the font of the
/// chosen language.
/// </summary>
public class LanguageModel
{
	private const string DEFAULT_FONT = "Fonts/DefaultFont";
	private const string NUMBER_FONT = "Fonts/NumberFont";

	private UIFont _defaultFont;
	private UIFont _numberFont;

	public LanguageModel(){}

	/// <summary>
	/// Loaded on first read. Resources returns the same prefab each time, so a replacement set on it
	/// is seen by every scene.
	/// </summary>
	public UIFont defaultFont
	{
		get
		{
			if (_defaultFont == null)
			{
				_defaultFont = Resources.Load(DEFAULT_FONT, typeof(UIFont)) as UIFont;
			}
			return _defaultFont;
		}
	}

	/// <summary>
	/// Used for digits (scores and the countdown), so it does not change with the language.
	/// </summary>
	public UIFont numberFont
	{
		get
		{
			if (_numberFont == null)
			{
				_numberFont = Resources.Load(NUMBER_FONT, typeof(UIFont)) as UIFont;
			}
			return _numberFont;
		}
	}
}
