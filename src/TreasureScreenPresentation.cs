using IoC;

/// <summary>
/// Treasure collection screen, opened from the menu. It tells the views which of the eight
/// ultimate mystery box treasures the player owns, with each treasure's name and description.
/// </summary>
public class TreasureScreenPresentation : AbstractPresentation, IInitialize {

	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	public TreasureScreenPresentation() {}

	public void OnInject() {
		Messenger.AddListener("TREASURE_SCREEN", DisplayScreen);
		Messenger.AddListener("MENU_SCREEN", HideScreen);
	}

	protected override void SetScreen() {
		analyticsScreen = "TREASURE_SCREEN";
		screen = screenModel.treasureScreen;
	}

	public bool GetDoesPlayerHaveTreasure(UltimateMysteryBoxTreasure treasure) {
		return permanentDataService.GetDoesPlayerHaveTreasure(treasure);
	}

	/// <summary>
	/// The key is built from the treasure's name, e.g. Coffee reads "treasureCoffeeName".
	/// </summary>
	public string GetTreasureName(UltimateMysteryBoxTreasure treasure) {
		return Localization.instance.Get("treasure" + treasure.ToString() + "Name");
	}

	public string GetTreasureDescription(UltimateMysteryBoxTreasure treasure) {
		return Localization.instance.Get("treasure" + treasure.ToString() + "Description");
	}

	public void BackButton() {
		Messenger.Broadcast("MENU_SCREEN");
	}
}
