/*
 * Runs the multiplier power-up. It sets the multiplier flag and broadcasts MULTIPLIER_UPDATE, then
 * clears the flag and broadcasts again on finish. The length is ten seconds plus upgrade and
 * character bonuses.
 */
using UnityEngine;
using Command;
using IoC;

public class PowerUpMultiplierCommand : AbstractPowerUpCommand
{
	[Inject]
	public PlayerModel playerModel { private get; set; }
	[Inject]
	public PlayerCharactersModel playerCharactersModel { private get; set; }
	
	private const int LENGTH_OF_ITEM = 10;
	
	public PowerUpMultiplierCommand(){}
	
	public override void Execute()
	{
		this.model.multiplier = PowerUpInUse.InUse;
		this.model.iconType = InGamePowerUpIcons.MULTIPLER;
		
		// Sent after the flag is set, just as the finish broadcast follows clearing it.
		Messenger.Broadcast(Messages.MULTIPLIER_UPDATE);
		
		base.Execute();
	}
	
	protected override void SetTime()
	{
		int extraTime = powerUpUpgradeModel.GetExtraTimeBasedOnUpgrade(PowerUp.Multiplier);
		
		PlayerCharacterType type = playerModel.playerCharacter.type;
		int characterExtraTime = playerCharactersModel.CurrentCharacterPowerUpExtraTime(type, PowerUp.Multiplier);
		
		// Example: upgrade 2 plus character 3 gives 15 seconds.
		this.model.powerUpLengthInSeconds = PowerUpMultiplierCommand.LENGTH_OF_ITEM + extraTime + characterExtraTime;
	}
	
	protected override void FinishPowerUp()
	{	
		this.model.multiplier = PowerUpInUse.NotInUse;
		Messenger.Broadcast(Messages.MULTIPLIER_UPDATE);
		base.FinishPowerUp();
	}
}
