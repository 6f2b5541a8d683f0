using IoC;

/// <summary>
/// Weekly scoreboard prize screen. It closes when the menu or the game-over screen comes back.
/// </summary>
public class WeeklyScoreBoardPrizeScreenPresentation : AbstractPresentation, IInitialize {

	[Inject]
	public WeeklyScoreBoardModel weeklyScoreBoardModel { private get; set; }

	public WeeklyScoreBoardPrizeScreenPresentation() {}

	public void OnInject() {
		Messenger.AddListener("WEEKLY_SCORE_BOARD_PRIZES_SCREEN", DisplayScreen);
		Messenger.AddListener("MENU_SCREEN", HideScreen);
		Messenger.AddListener("GAME_OVER_SCREEN", HideScreen);
	}

	protected override void SetScreen() {
		analyticsScreen = "WEEKLY_SCORE_BOARD_PRIZES_SCREEN";
		screen = screenModel.weeklyScoreBoardPrizeScreen;
	}

	/// <summary>
	/// Showing last week's prize claims it, which clears the unclaimed-prize alert on the menu
	/// badge.
	/// </summary>
	protected override void DisplayScreen() {
		weeklyScoreBoardModel.unclaimedPrize = false;
		base.DisplayScreen();
	}

	/// <summary>
	/// The rank the prize was won at.
	/// </summary>
	public int GetRankForPreviousWeek() {
		return weeklyScoreBoardModel.GetRankForPreviousWeek();
	}

	public void CloseButton() {
		HideScreen();
	}
}
