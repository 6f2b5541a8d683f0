/*
 * Runs the destroy-bombs-and-shields power-up. It remembers the player's current cutlass type,
 * swaps in the hammer, and restores the remembered type when the power-up finishes. The length is
 * ten seconds plus upgrade and character bonuses.
 */
using UnityEngine;
using Command;
using IoC;

public class PowerUpDestroyBombAndShieldCommand : AbstractPowerUpCommand
{
	[Inject]
	public PlayerModel playerModel { private get; set;}
	
	[Inject]
	public PlayerCharactersModel playerCharactersModel { private get; set; }
	
	private const int LENGTH_OF_ITEM = 10;
	
	private PlayerCutlassType cutlass;
	
	public PowerUpDestroyBombAndShieldCommand(){}
	
	public override void Execute()
	{
		this.model.iconType = InGamePowerUpIcons.DESTROY_BOMB_SHIELD;
		
		Messenger.Broadcast(Messages.POWER_UP_DESTROY_BOMB_AND_SHIELD_START);
		
		// Captured before the hammer swap is broadcast, so FinishPowerUp restores the type held
		// before activation.
		this.cutlass = playerModel.playerCutlass.type;
		Messenger.Broadcast<PlayerCutlassType>(Messages.UPDATE_PLAYER_CUTLASS, PlayerCutlassType.Hammer);
		
		base.Execute();
	}
	
	protected override void SetTime()
	{
		int extraTime = powerUpUpgradeModel.GetExtraTimeBasedOnUpgrade(PowerUp.DestoryBombsAndShields);
		
		PlayerCharacterType type = playerModel.playerCharacter.type;
		int characterExtraTime = playerCharactersModel.CurrentCharacterPowerUpExtraTime(type, PowerUp.DestoryBombsAndShields);
		
		// The in-use flag is set in SetTime, not in Execute, so it is also set again whenever an
		// upgrade change calls SetTime mid-run.
		this.model.destoryBombsAndShields = PowerUpInUse.InUse;
		// Example: an upgrade bonus of 2 and a character bonus of 1 give 13 seconds.
		this.model.powerUpLengthInSeconds = PowerUpDestroyBombAndShieldCommand.LENGTH_OF_ITEM + extraTime + characterExtraTime;
	}
	
	protected override void FinishPowerUp()
	{
		this.model.destoryBombsAndShields = PowerUpInUse.NotInUse;
		
		Messenger.Broadcast<PlayerCutlassType>(Messages.UPDATE_PLAYER_CUTLASS, cutlass);
		Messenger.Broadcast(Messages.POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH);
		
		base.FinishPowerUp();
	}
}
