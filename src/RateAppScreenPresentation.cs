using IoC;

/// <summary>
/// Rate-the-app prompt over the game-over screen. DisplayRateAppCommand decides when it shows and
/// has already started the 48 hour wait, so Later only has to close it.
/// </summary>
public class RateAppScreenPresentation : AbstractPresentation, IInitialize {

	public RateAppScreenPresentation() {}

	public string descriptionString {
		get { return Localization.instance.Get("rateAppDescription"); }
	}

	public void OnInject() {
		Messenger.AddListener(Events.RATE_APP_SHOW, DisplayScreen);
	}

	protected override void SetScreen() {
		analyticsScreen = "RATE_APP_SCREEN";
		screen = screenModel.rateAppScreen;
	}

	/// <summary>
	/// Opens the store page and, the player having rated, stops the prompt for good.
	/// </summary>
	public void RateAppButton() {
		Messenger.Broadcast("RATE_APP_IMMEDIATELY");
		Messenger.Broadcast(Events.NEVR_RATE_APP);
		HideScreen();
	}

	public void NeverButton() {
		Messenger.Broadcast(Events.NEVR_RATE_APP);
		HideScreen();
	}

	public void LaterButton() {
		HideScreen();
	}
}
