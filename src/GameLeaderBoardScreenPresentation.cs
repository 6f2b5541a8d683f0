/*
 * Feeds an in-game leaderboard display with the player who has the next higher score and the gap
 * to them. Each message copies a value from LeaderboardModel into a public property, then names
 * that property to the view through UpdateProperty. Hiding is only a notification to the view.
 */
using IoC;
using UnityEngine;

public class GameLeaderBoardScreenPresentation : AbstractPresentation, IInitialize {
	
	[Inject]
	public LeaderboardModel leaderboardModel { private get; set;}

	[Inject]
	public ScoreModel scoreModel { private get; set;}

	public readonly string playerWithHigherScoreChanged = "playerWithHigherScoreChanged";
	public readonly string playerScoreChanged = "playerScoreChanged";
	public readonly string leaderBoardHide = "leaderBoardHide";
	
	public LeaderBoardData playerWithHigherScore{ get; private set;}
	public int playerScore{ get; private set;}
	public GameObject leaderBoardHolder {private get; set;}
	
	public GameLeaderBoardScreenPresentation(){
	}
	
	public void OnInject ()
	{
		Messenger.AddListener ("GAME_LEADERBOARD_SCORE_DIFFERENCE", ScoreDifference);
		Messenger.AddListener ("PLAYER_WITH_NEXT_HIGHEST_SCORE", CreateLeaderBoardActor);
		Messenger.AddListener ("HIDE_GAME_LEADERBOARD", HideGameLeaderBoard);		
		// Broadcast after the listeners above are added, so replies sent while it is handled are
		// not missed.
		Messenger.Broadcast ("GET_LEADERBOARD", false);
	}
	
	void CreateLeaderBoardActor(){
		playerWithHigherScore = leaderboardModel.playerWithNextHighestScore;
		UpdateProperty(playerWithHigherScoreChanged);
	}
	
	void ScoreDifference () {
		// Despite its name, playerScore holds the difference to the next highest score, not the
		// player's own score.
		playerScore = leaderboardModel.playerScoreDifferenceWithNextHighestScore;
		UpdateProperty(playerScoreChanged);
	}
	
	void HideGameLeaderBoard () {
		UpdateProperty (leaderBoardHide);
	}
}
