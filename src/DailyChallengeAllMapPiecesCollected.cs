/*
 * Clears the daily challenge flag once every map piece is collected.
 */
using UnityEngine;

public class DailyChallengeAllMapPiecesCollected : Command.ICommand {

	[IoC.Inject]
	public DailyChallengeModel model{private get; set;}
	
	public void Execute()
	{
		model.dailyChallenge = false;
	}
}
