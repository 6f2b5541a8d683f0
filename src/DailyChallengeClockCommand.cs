/*
 * Advances the daily challenge clock by whole 86400 steps of elapsed CurrentTime and announces a
 * new day when at least one step has passed. In every case it then refreshes the notification.
 */
using System;
using UnityEngine;

public class DailyChallengeClockCommand : Command.ICommand {
	
	[IoC.Inject]
	public DailyChallengeModel dailyChallengeModel{private get; set;}
	
	[IoC.Inject]
	public IPushNotification notification{private get; set;}
	
	public void Execute()
	{
		int dailyChallengeNewTime = dailyChallengeModel.CurrentTime() - dailyChallengeModel.dailyChallengeClock;
		
		if(dailyChallengeNewTime >= 86400)
		{
			// The integer division floors. For example, an elapsed 200000 gives 2, so the clock
			// moves by 172800 and the remaining 27200 carries toward the next step.
			double daysDelayed = dailyChallengeNewTime / 86400;
			int daysDelayedNew = (int)Math.Floor(daysDelayed);
			
			dailyChallengeModel.daysSinceLastDailyChallenge = daysDelayedNew;
			
			dailyChallengeModel.dailyChallengeClock += daysDelayedNew*86400;
			
			Messenger.Broadcast("DAILY_CHALLENGE_NEW_DAY");
		}
		
		notification.SetDailyChallengeNotification();
	}
}
