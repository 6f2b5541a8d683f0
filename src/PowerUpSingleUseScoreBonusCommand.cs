/*
 * Spends one ScoreBonus charge without checking the remaining count, plays the power-up start
 * sound and has scoreModel turn on its score booster for the session.
 */
using UnityEngine;
using IoC;
using Util.Time;

public class PowerUpSingleUseScoreBonusCommand : Command.ICommand
{
	[Inject] public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }
	[Inject] public ScoreModel scoreModel { private get; set; }

	public void Execute()
	{
		powerUpSingleUseModel.DecreaseSingleUseAmount(PowerUpSingleUse.ScoreBonus);
	
		Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.PowerUpStart);

		scoreModel.SetScoreBoosterForSession();
	}
}
