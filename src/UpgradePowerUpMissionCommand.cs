/*
 * Mission check on a power-up's upgrade level. The mission's power-up type is mapped to an
 * upgradeable power-up, its upgrade grade is read from the model and turned into a number from 0
 * to 6. Progress is broadcast, and completion is signalled once that level reaches amount.
 */
using Command;
using IoC;
using UnityEngine;

public class UpgradePowerUpMissionCommand : Command.ICommand, IMissionCommand
{
	[Inject]
	public PowerUpUpgradeModel powerUpUpgradeModel { private get; set; }

	public InGamePowerUpType powerUpType { private get; set; }

	public int amount { private get; set; }
	public int goal { private get; set; }

	public void Execute()
	{
		PowerUp powerUp = GetPowerUp();
		PowerUpUpgrade powerUpUpgrade = powerUpUpgradeModel.GetPowerUpUpgrade(powerUp);
		int powerUpLevel = GetPowerUpLevel(powerUpUpgrade);
		Messenger.Broadcast<int, int>(Notifications.MISSION_GOAL_DATA, goal, powerUpLevel);
		
		// For example, amount 3 completes at Grade3 or higher.
		if (powerUpLevel >= amount)
		{
			Messenger.Broadcast<int>(Notifications.MISSION_GOAL_COMPLETE, goal);
		}
	}
	
	private PowerUp GetPowerUp()
	{
		switch (powerUpType)
		{
		case InGamePowerUpType.Cutlass:				return PowerUp.Cutlas;
		case InGamePowerUpType.Mulitplier:			return PowerUp.Multiplier;
		case InGamePowerUpType.DestroyBombAndShield:return PowerUp.DestoryBombsAndShields;
		case InGamePowerUpType.EnemiesDieOnOneHit:	return PowerUp.EnemiesDieOnOneHit;
		case InGamePowerUpType.PlayerProjectileBomb:return PowerUp.PlayerProjectileBomb;
		case InGamePowerUpType.CoinMagnet:			return PowerUp.CoinMagnet;
		case InGamePowerUpType.CoinAreas:			return PowerUp.CoinArea;
		// Any type not listed maps to Cutlas, so such a mission tracks the cutlass upgrade.
		default:									return PowerUp.Cutlas;
		}
	}

	private int GetPowerUpLevel(PowerUpUpgrade currentUpgrade)
	{
		switch(currentUpgrade)
		{
		case PowerUpUpgrade.Grade0: return 0;
		case PowerUpUpgrade.Grade1: return 1;
		case PowerUpUpgrade.Grade2: return 2;
		case PowerUpUpgrade.Grade3: return 3;
		case PowerUpUpgrade.Grade4: return 4;
		case PowerUpUpgrade.Grade5: return 5;
		case PowerUpUpgrade.Grade6: return 6;
		// An unlisted grade counts as level 0.
		default:					 return 0;
		}
	}
}
