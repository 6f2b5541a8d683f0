/*
 * Turns a collected item type into its activation message and broadcasts it, after recording the
 * collection on the power-up model. PowerUpController sets inGamePowerUpType before each Execute.
 */
using UnityEngine;
using Command;
using IoC;

public class PowerUpCollectedCommand : ICommand
{
	[Inject]
	public PowerUpModel powerUpModel { private get; set;}
	/// <summary>
	/// This is not injected. The controller assigns it just before calling Execute on its single
	/// kept instance.
	/// </summary>
	public InGamePowerUpType inGamePowerUpType { private get; set;}
	
	public PowerUpCollectedCommand(){}
	
	public void Execute()
	{
		string message = string.Empty;
		switch(this.inGamePowerUpType)
		{
		case InGamePowerUpType.Cutlass:
			message = Messages.POWER_UP_CUTLAS;
			break;
		case InGamePowerUpType.EnemiesDieOnOneHit:
			message = Messages.POWER_UP_ENEMIES_DIE_ON_ONE_HIT;
			break;
		case InGamePowerUpType.DestroyBombAndShield:
			message = Messages.POWER_UP_DESTROY_BOMB_AND_SHIELD;
			break;
		case InGamePowerUpType.CoinAreas:
			message = Messages.POWER_UP_COIN_AREA;
			break;
		case InGamePowerUpType.CoinMagnet:
			message = Messages.POWER_UP_COIN_MAGNET;
			break;
		case InGamePowerUpType.MysteryBox:
			message = Messages.POWER_UP_MYSTERY_BOX;
			break;
		case InGamePowerUpType.Ruby:
			message = Messages.POWER_UP_RUBY;
			break;
		case InGamePowerUpType.Mulitplier:
			message = Messages.POWER_UP_MULTIPLIER;
			break;
		case InGamePowerUpType.PlayerProjectileBomb:
			message = Messages.POWER_UP_PLAYER_PROJECTILE_BOMB;
			break;
		// Challenge tokens share this path but map to challenge messages, not to power-up ones.
		case InGamePowerUpType.DailyChallenge:
			message = Messages.DAILY_CHALLENGE_COLLECTED;
			break;
		case InGamePowerUpType.WeeklyChallenge:
			message = Messages.WEEKLY_CHALLENGE_TOKEN_COLLECTED;
			break;
		}
			
		// The collection is recorded before the broadcast, so listeners of the activation message
		// see the model after recording.
		this.powerUpModel.EnumeratePowerUpCollected(inGamePowerUpType);
		Messenger.Broadcast(message);
	}
}
