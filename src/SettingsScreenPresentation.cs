using IoC;

/// <summary>
/// Settings screen, opened from the goals panel in the menu and from the pause screen in the game.
/// It hides when the language, about-us, menu or pause screen takes over.
/// </summary>
public class SettingsScreenPresentation : AbstractPresentation, IInitialize {

	[Inject]
	public AudioModel audioModel { private get; set; }

	[Inject]
	public ITencentPlatform tencentPlatform { private get; set; }

	public SettingsScreenPresentation() {}

	/// <summary>
	/// Read from the audio model, so the view shows the state the mute commands left.
	/// </summary>
	public bool muteMusic {
		get { return audioModel.muteMusic; }
	}

	public bool muteSoundEffects {
		get { return audioModel.muteSoundEffects; }
	}

	public void OnInject() {
		Messenger.AddListener("SETTINGS", DisplayScreen);
		Messenger.AddListener("SETTINGS_LANGUAGE", HideScreen);
		Messenger.AddListener("ABOUT_US_SCREEN", HideScreen);
		Messenger.AddListener("MENU_SCREEN", HideScreen);
		Messenger.AddListener("GAMESCREEN_PAUSE", HideScreen);
	}

	protected override void SetScreen() {
		analyticsScreen = "SETTINGS_SCREEN";
		screen = screenModel.settingsScreen;
	}

	public TencentPlatform GetTencentPlatform() {
		return tencentPlatform.GetPlatform();
	}

	/*
	 * Button Interaction
	 */

	/// <summary>
	/// The mute commands toggle, so each press flips the stored state.
	/// </summary>
	public void MusicButton() {
		Messenger.Broadcast("MUTE_MUSIC");
	}

	public void SoundEffectsButton() {
		Messenger.Broadcast("MUTE_SOUND_EFFECTS");
	}

	public void FacebookButton() {
		Messenger.Broadcast("LEADERBOARD_LOGIN");
	}

	public void TencentLogoutButton() {
		tencentPlatform.Logout();
	}

	public void TutorialButton() {
		Messenger.Broadcast(TutorialMessages.PLAY_TUTORIAL);
	}

	public void HelpSupportButton() {
		Messenger.Broadcast("HELP_SUPPORT");
	}

	public void AboutUsButton() {
		Messenger.Broadcast("ABOUT_US_SCREEN");
	}

	public void LanguageButton() {
		Messenger.Broadcast("SETTINGS_LANGUAGE");
	}

	/// <summary>
	/// The view says which scene it is in: the menu's settings go back to the menu, the game's to
	/// the pause screen.
	/// </summary>
	public void BackButton(GameScenes scene) {
		if(scene == GameScenes.Game) {
			Messenger.Broadcast("GAMESCREEN_PAUSE");
		} else {
			Messenger.Broadcast("MENU_SCREEN");
		}
	}
}
