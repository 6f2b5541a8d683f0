/*
 * Counts a collected map piece and plays its audio. On the last piece it broadcasts the
 * all-collected event, which clears the challenge flag, and then DAILY_CHALLENGE.
 */
using UnityEngine;

public class DailyChallengeCollectedCommand : Command.ICommand {
	
	[IoC.Inject]
	public DailyChallengeModel model{private get; set;}
	
    public void Execute()
    {
		model.mapPiecesCollected++;
		
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.DailyChallengePowerUp);
		
		if(model.CollectedAllDailyPieces())
		{
			Messenger.Broadcast("DAILY_CHALLEGE_ALL_PIECES_COLLECTED");
			Messenger.Broadcast("DAILY_CHALLENGE");
		}
	}
}
