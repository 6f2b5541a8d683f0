/*
 * Backs the daily challenge screen, where nine map pieces make a day's challenge and the reward
 * depends on the streak of completed days. All state is read from DailyChallengeModel. The view
 * learns what changed when one of the public property-name strings is passed to UpdateProperty. A
 * new day refreshes the state at the end of the frame. Checking completion also picks the next-day
 * reward sprite.
 */
using System.Collections;
using IoC;
using UnityEngine;

public class DailyChallengeScreenPresentation : AbstractPresentation, IInitialize {

	public readonly string stateUpdatePropertyChanged = "stateUpdatePropertyChanged";
	public readonly string swordPropertyChange = "swordPropertyChange";
	public readonly string dayThreeCoinsPropertyChange = "dayThreeCoinsPropertyChange";
	public readonly string areaSkipPropertyChange = "areaSkipPropertyChange";
	public readonly string dayFiveCoinsPropertyChange = "dayFiveCoinsPropertyChange";

	[Inject]
	public DailyChallengeModel dailyChallengeModel {private get;set;}

	public int mapPiecesCollected{
		get{
			return dailyChallengeModel.mapPiecesCollected;
		}
	}

	public void OnInject ()
	{
		Listeners ();
	}

	void Listeners(){
		Messenger.AddListener ("DAILY_CHALLENGE_SCREEN", DisplayScreen );
		Messenger.AddListener ("MENU_SCREEN", HideScreen);
		Messenger.AddListener ("GET_COINS_SCREEN", HideScreen);
		Messenger.AddListener ("DAILY_CHALLENGE_NEW_DAY", delegate {
			Coroutiner.StartCoroutine(StateUpdate());
		});
	}

	protected override void SetScreen(){
		analyticsScreen = "DAILY_CHALLENGE_SCREEN";
		screen = screenModel.dailyChallengeScreen;
	}

	string GetReadableTimeRemainingWithString(){
		return dailyChallengeModel.GetReadableTimeRemaining();
	}

	IEnumerator StateUpdate(){
		yield return new WaitForEndOfFrame ();
		UpdateProperty (stateUpdatePropertyChanged);
	}

	void DisplayNextDayRewardSprite(){
		// The day being worked toward is one past the streak. A streak of 0 gives 1 and the sword
		// sprite, and a streak of 1 gives 2 and the day-three coins. A streak of 2 gives 3 and the
		// area skip, and any streak of 3 or more falls through to the day-five coins.
		int daysCompleteInARow = dailyChallengeModel.consecutiveDailyChallengesComplete + 1; 		
		if (daysCompleteInARow == 1) {
			UpdateProperty(swordPropertyChange);
		}else if(daysCompleteInARow  == 2){
			UpdateProperty(dayThreeCoinsPropertyChange);
		}else if(daysCompleteInARow  == 3){
			UpdateProperty(areaSkipPropertyChange);
		}else{
			UpdateProperty(dayFiveCoinsPropertyChange);
		}
	}

	 public void CheckForNextChallenge(){
		Messenger.Broadcast ("DAILY_CHALLENGE_CHECK_TIME_REMAINING");
	}

	/// <summary>
	/// TimeLeft and NextChallengeIn return the same model text and differ only by name.
	/// </summary>
	public string TimeLeft(){
		return GetReadableTimeRemainingWithString();
	}

	public string NextChallengeIn(){
		return GetReadableTimeRemainingWithString();
	}

	public string PiecesLeftToCollectText(){
		string text = Localization.instance.Get("dailyChallengeMoreToFind");
		// Nine pieces make a full map. With 6 collected, the localized format string receives 3.
		int piecesTofind = 9 - dailyChallengeModel.mapPiecesCollected;
		return string.Format(text,piecesTofind);
	}

	public string NextDailyRewardAmountLabel(){
		int consecutiveCompletes = dailyChallengeModel.consecutiveDailyChallengesComplete;
		// Once today's map is full, the label previews the reward for the streak that includes
		// today. For example, a streak of 2 asks the model for reward 3.
		if(mapPiecesCollected == 9){
			consecutiveCompletes++;
		}
		return dailyChallengeModel.GetRewardString(consecutiveCompletes);
	}

	/// <summary>
	/// Besides answering, this pushes the next-day reward sprite change to the view whenever all
	/// nine pieces are in.
	/// </summary>
	public bool CompeletedDailyChallenge(){
		bool completed = mapPiecesCollected == 9;
		if(completed){
			DisplayNextDayRewardSprite();
		}
		return completed;
	}

	public int TodayRewardAmount(){
		int consecutiveCompletes = dailyChallengeModel.consecutiveDailyChallengesComplete;
		return dailyChallengeModel.GetReward(consecutiveCompletes);
	}

	public int NextDayRewardAmount(){
		// Uses the same +1 offset as NextDailyRewardAmountLabel, but applies it whether or not
		// today is complete.
		int consecutiveCompletes = dailyChallengeModel.consecutiveDailyChallengesComplete  + 1;
		return dailyChallengeModel.GetReward(consecutiveCompletes);
	}

	public void BackButton(){
		Messenger.Broadcast("MENU_SCREEN");
	}
}
