/*
 * Extends the streak only when exactly one day passed and the previous challenge was finished;
 * otherwise it resets the streak. It then opens a fresh challenge.
 */
using UnityEngine;

public class DailyChallengeNewDay : Command.ICommand {

	[IoC.Inject]
	public DailyChallengeModel model{private get; set;}
	
	public void Execute()
	{
		if(model.daysSinceLastDailyChallenge == 1 && !model.dailyChallenge)
		{
			model.consecutiveDailyChallengesComplete++;	
		}
		else
		{
			model.consecutiveDailyChallengesComplete = 0;
		}
		
		model.dailyChallenge = true;
		model.ResetMapPiecesCollected();
	}
}
