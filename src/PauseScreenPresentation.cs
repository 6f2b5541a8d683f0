using IoC;

/// <summary>
/// The pause screen, opened from the game screen's pause button and again on the way back from the
/// quit and settings screens; the game is paused while it shows. It hides when the game resumes or
/// the quit, settings or encyclopedia screen takes over.
/// </summary>
public class PauseScreenPresentation : AbstractPresentation, IInitialize {

	public PauseScreenPresentation() {}

	public void OnInject() {
		Messenger.AddListener("GAMESCREEN_PAUSE", DisplayScreen);
		Messenger.AddListener("PAUSESCREEN_RESUME", HideScreen);
		Messenger.AddListener("QUIT_SCREEN", HideScreen);
		Messenger.AddListener("SETTINGS", HideScreen);
		Messenger.AddListener("ENCYCLOPEDIA_SCREEN", HideScreen);
	}

	protected override void SetScreen() {
		analyticsScreen = "PAUSE_SCREEN";
		screen = screenModel.pauseScreen;
	}

	protected override void DisplayScreen() {
		Messenger.Broadcast("PAUSE_GAME");
		base.DisplayScreen();
	}
}
