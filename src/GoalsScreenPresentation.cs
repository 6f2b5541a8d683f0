/*
 * Opens the goals screen on the same MENU_SCREEN and MENU_SCREEN_ADVERT messages as the menu, and
 * also on GOALS_SCREEN, so it appears together with the menu. It hides on each of the other screen
 * messages it subscribes to. A screen message missing from this list leaves it visible.
 */
using IoC;

public class GoalsScreenPresentation : AbstractPresentation,IInitialize {

	public GoalsScreenPresentation() {}
	
	public void OnInject() {
		Messenger.AddListener("MENU_SCREEN",DisplayScreen);
		Messenger.AddListener("MENU_SCREEN_ADVERT",DisplayScreen);
		Messenger.AddListener("GOALS_SCREEN",DisplayScreen);
		Messenger.AddListener("GET_COINS_SCREEN",HideScreen);
		Messenger.AddListener("GET_FREE_COINS_SCREEN",HideScreen);
		Messenger.AddListener("UPGRADES_SCREEN",HideScreen);
		Messenger.AddListener("CHARACTER_SELECT_SCREEN",HideScreen);
		Messenger.AddListener("CUTLASS_SELECT_SCREEN",HideScreen);
		Messenger.AddListener("DAILY_CHALLENGE_SCREEN",HideScreen);
		Messenger.AddListener("TREASURE_SCREEN",HideScreen);
		Messenger.AddListener("LEADER_BOARD_SCREEN",HideScreen);
		Messenger.AddListener("SETTINGS",HideScreen);
		Messenger.AddListener("ABOUT_US_SCREEN",HideScreen);
		Messenger.AddListener("WEEKLY_SCORE_BOARD_SCREEN",HideScreen);
	}
	
	protected override void SetScreen(){
		analyticsScreen = "GOALS_SCREEN";
		screen = screenModel.goalsScreen;
	}
}
