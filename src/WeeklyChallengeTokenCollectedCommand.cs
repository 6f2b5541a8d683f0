/*
 * Plays the token audio and counts one more collected token; when the model reports every token
 * collected, it broadcasts WEEKLY_CHALLENGE_COMPLETE.
 */
using UnityEngine;
using IoC;

public class WeeklyChallengeTokenCollectedCommand : Command.ICommand 
{
	public WeeklyChallengeTokenCollectedCommand() 
	{
	}

	[Inject]
	public WeeklyChallengeModel weeklyChallengeModel { private get; set; }


	public void Execute()
	{
		Messenger.Broadcast<AudioType>(MessengerEvents.PLAY_AUDIO, AudioType.DailyChallengePowerUp);
		// The count rises before the check, so the final token itself triggers completion.
		weeklyChallengeModel.weeklyChallengeTokenCollected ++;
		if (weeklyChallengeModel.CollectedAllTokens())
		{
			Messenger.Broadcast(MessengerEvents.WEEKLY_CHALLENGE_COMPLETE);
		}
	}
}
