/*
 * Shows the game-over screen and logs the final score, coins and areas cleared to analytics on
 * every display. It triggers the game-over pop-up only the first time for this instance.
 */
using IoC;

public class GameOverScreenPresentation : IInitialize {

	[Inject]
	public ScreenModel screenModel { private get; set;}

	[Inject]
	public ScoreModel scoreModel{ private get; set;}

	[Inject]
	public CoinsModel coinModel{ private get; set;}
	
	[Inject]
	public AreaModel areaModel{ private get; set;}

	[Inject]
	public GameStateModel gameStateModel { private get; set;}

	[Inject]
	public IAnalytics analytics{ private get; set; }
	
	bool popUp;
	
	public GameOverScreenPresentation(){}

	public void OnInject(){
		Messenger.AddListener ("GAME_OVER_SCREEN", DisplayScreen);
		Messenger.AddListener ("WEEKLY_SCORE_BOARD_PRIZES_SCREEN", HideScreen);
		// Incremented at injection, not on display, so repeated displays do not add to the session
		// count.
		gameStateModel.gameSessionsSinceUpdate += 1;
		popUp = false;
	}

	void DisplayScreen(){
		analytics.LogEvent ("GAME_OVER_SCREEN");
		analytics.LogEventWihParams ("PLAYER_SCORE", scoreModel.score.ToString ());	
		analytics.LogEventWihParams ("PLAYER_COINS", coinModel.playerCoins.ToString ());
		analytics.LogEventWihParams ("TOTAL_AREAS_CLEARED", areaModel.areasComplete.ToString ());

		screenModel.SetCurrentScreenActive (screenModel.gameOverScreen);

		// popUp is only reset in OnInject. Later GAME_OVER_SCREEN messages, such as the one from
		// the double coins back button, therefore skip the pop-up.
		if(!popUp){
			popUp = true;
			Messenger.Broadcast("GAME_OVER_POP_UP");
		}
	}

	void HideScreen(){
		screenModel.gameOverScreen.SetActive (false);
	}
}
