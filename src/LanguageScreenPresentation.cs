using IoC;

/// <summary>
/// Language picker screen, opened from settings. Its view sends the chosen language and goes back
/// with SETTINGS, which hides it.
/// </summary>
public class LanguageScreenPresentation : AbstractPresentation, IInitialize {

	public LanguageScreenPresentation() {}

	public void OnInject() {
		Messenger.AddListener("SETTINGS_LANGUAGE", DisplayScreen);
		Messenger.AddListener("SETTINGS", HideScreen);
	}

	protected override void SetScreen() {
		analyticsScreen = "SETTINGS_LANGUAGE";
		screen = screenModel.languageScreen;
	}
}
