/*
 * Shows a new-high-score pop-up at most once per instance, the first time a score update reaches
 * the best score outside the tutorial. While the 2.4 second pop-up plays, the game music is
 * paused. After 2.5 seconds, either coin rush or normal music is restarted, depending on the coin
 * area state.
 */
using System.Collections;
using IoC;
using UnityEngine;

public class HighScoreScreenPresentation : IInitialize {
	
	[Inject]
	public ScoreModel scoreModel { private get; set;}
	
	[Inject]
	public TutorialModel tutorialModel { private get; set;}
	
	[Inject]
	public PowerUpModel powerUpModel { private get; set;}
	
	public GameObject highScoreHolder{ private get; set;}

	bool highScoreDisplayedInSession;
	
	public HighScoreScreenPresentation (){}
	
	public void OnInject ()
	{
		Listeners ();
		highScoreDisplayedInSession = false;
	}
	
	void Listeners ()
	{
		Messenger.AddListener<int> ("SCORE_UPDATE", ScoreUpdate);
	}
	
	void ScoreUpdate (int score)
	{
		// The score argument is ignored and scoreModel is read instead. Because of the >=
		// comparison, tying the best score also counts.
		if (scoreModel.score >= scoreModel.bestScore && !tutorialModel.playTutorial && !highScoreDisplayedInSession) {
			highScoreDisplayedInSession = true;
			PopUpData popUpData = new PopUpData ();
			popUpData.popUp = highScoreHolder;
			popUpData.length = 2.4f;
			popUpData.audioType = AudioType.HighScore;
			Messenger.Broadcast<PopUpData> ("DISPLAY_POP_UP", popUpData);
			PauseMusic ();
		}
	}
	
	void PauseMusic ()
	{
		Messenger.Broadcast ("PAUSE_GAME_MUSIC");
		Coroutiner.StartCoroutine (PlayMusic ());
	}
	
	IEnumerator PlayMusic ()
	{
		// This is 0.1 seconds longer than the pop-up's 2.4 second length, so music resumes after
		// it ends.
		yield return new WaitForSeconds (2.5f);
		// Inside a coin area the coin rush music comes back; anywhere else the normal game music.
		if (powerUpModel.coinArea == PowerUpInUse.InUse) {
			Messenger.Broadcast ("PLAY_COIN_RUSH_MUSIC");
		} else {
			Messenger.Broadcast ("PLAY_GAME_MUSIC");
		}
	}
}
