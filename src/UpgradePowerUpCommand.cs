/*
 * Moves one power-up up a single upgrade grade and broadcasts the change, so running timed
 * power-ups recompute their length.
 */
using Command;
using IoC;

public class UpgradePowerUpCommand : ICommand
{
	[Inject]
	public PowerUpUpgradeModel powerUpUpgradeModel { private get; set; }
	/// <summary>
	/// Set by the controller just before Execute.
	/// </summary>
	public PowerUp powerUp { private get; set; }
	
	public void Execute()
	{
		this.SetPowerUpUpgrade(powerUp);
	}
	
	public void SetPowerUpUpgrade(PowerUp powerUp)
	{
		PowerUpUpgrade currentUpgrade = powerUpUpgradeModel.GetPowerUpUpgrade(powerUp);
		PowerUpUpgrade newUpgrade = PowerUpUpgrade.Grade0;
		
		// Grade6, or any grade not listed, leaves newUpgrade at Grade0, so the guard below skips
		// the write. Example: Grade2 becomes Grade3 and is saved.
		switch(currentUpgrade)
		{
		case PowerUpUpgrade.Grade0:
			newUpgrade = PowerUpUpgrade.Grade1;
			break;
		case PowerUpUpgrade.Grade1:
			newUpgrade = PowerUpUpgrade.Grade2;
			break;
		case PowerUpUpgrade.Grade2:
			newUpgrade = PowerUpUpgrade.Grade3;
			break;
		case PowerUpUpgrade.Grade3:
			newUpgrade = PowerUpUpgrade.Grade4;
			break;
		case PowerUpUpgrade.Grade4:
			newUpgrade = PowerUpUpgrade.Grade5;
			break;
		case PowerUpUpgrade.Grade5:
			newUpgrade = PowerUpUpgrade.Grade6;
			break;
		}
		
		if(newUpgrade != currentUpgrade && newUpgrade != PowerUpUpgrade.Grade0)
		{
			powerUpUpgradeModel.SetPowerUpUpgrade(powerUp, newUpgrade);
			// AbstractPowerUpCommand listens for this and calls SetTime again.
			Messenger.Broadcast<PowerUp>(Messages.POWER_UP_UPGRADE_UPDATED, powerUp);
		}
	}
}
