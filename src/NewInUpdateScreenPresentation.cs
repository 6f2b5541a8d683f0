using IoC;

/// <summary>
/// "New in this update" screen. It opens over the menu when the menu first shows in the scene and
/// the update's news has not been seen yet; showing it marks the news as seen, so it opens once.
/// </summary>
public class NewInUpdateScreenPresentation : AbstractPresentation, IInitialize {

	[Inject]
	public MenuScreenModel menuScreenModel { private get; set; }

	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	public NewInUpdateScreenPresentation() {}

	public void OnInject() {
		Messenger.AddListener("MENU_SCREEN_ADVERT", DisplayNewInUpdate);
		Messenger.AddListener("MENU_SCREEN", HideScreen);
	}

	protected override void SetScreen() {
		analyticsScreen = "NEW_IN_THIS_UPDATE_SCREEN";
		screen = screenModel.newInUpdateScreenScreen;
	}

	public void CloseButton() {
		HideScreen();
	}

	/// <summary>
	/// The menu presentation, built earlier, has already asked for its interstitial on this
	/// message, and ChartBoostCommand skipped it because the news was still unseen.
	/// </summary>
	void DisplayNewInUpdate() {
		if(menuScreenModel.DisplayNewInUpdate()) {
			permanentDataService.SetMenuButtonNewContent(MenuScreenButtonTypes.NewInUpdateV190);
			DisplayScreen();
		}
	}
}
