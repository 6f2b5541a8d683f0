using IoC;

/// <summary>
/// The quit confirmation, opened from the pause screen; keeping on playing goes back to the pause
/// screen, which hides this one.
/// </summary>
public class QuitScreenPresentation : AbstractPresentation, IInitialize {

	public QuitScreenPresentation() {}

	public void OnInject() {
		Messenger.AddListener("QUIT_SCREEN", DisplayScreen);
		Messenger.AddListener("GAMESCREEN_PAUSE", HideScreen);
	}

	protected override void SetScreen() {
		analyticsScreen = "QUIT_SCREEN";
		screen = screenModel.quitScreen;
	}
}
