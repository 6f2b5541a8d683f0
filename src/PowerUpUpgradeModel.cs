using IoC;
using UnityEngine;

/// <summary>
/// The power up upgrade model class, stores data relating to power up
/// upgrade.
/// </summary>
public class PowerUpUpgradeModel
{
	#region Injected Dependencies

	/// <summary>
	/// The dependency injection for local permanent data.
	/// </summary>
	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	#endregion
	
	#region Functions

	/// <summary>
	/// Gets the power up upgrade.
	/// </summary>
	/// <returns>
	/// The power up upgrade.
	/// </returns>
	/// <param name='powerUp'>
	/// Power up.
	/// </param>
	public PowerUpUpgrade GetPowerUpUpgrade(PowerUp powerUp) {
		// A missing or empty stored value means no upgrade has been bought, so Grade0 is used.
		PowerUpUpgrade upgrade = PowerUpUpgrade.Grade0;
		string powerUpUpgrade = permanentDataService.GetPowerUpUpgrade(powerUp);
		if (!string.IsNullOrEmpty(powerUpUpgrade)) {
			// Parsing ignores case but throws if the stored text names no PowerUpUpgrade value.
			upgrade = (PowerUpUpgrade)System.Enum.Parse(typeof(PowerUpUpgrade),
				powerUpUpgrade, ignoreCase: true);
		}
		return upgrade;
	}

	/// <summary>
	/// Sets the power up upgrade.
	/// </summary>
	/// <param name='powerUp'>
	/// Power up.
	/// </param>
	/// <param name='upgrade'>
	/// Upgrade.
	/// </param>
	public void SetPowerUpUpgrade(PowerUp powerUp, PowerUpUpgrade upgrade) {
		permanentDataService.SetPowerUpUpgrade(powerUp, upgrade);
	}

	/// <summary>
	/// Determines whether the power up upgrade is max upgraded.
	/// </summary>
	/// <returns>
	/// <c>true</c> if max upgraded; otherwise, <c>false</c>.
	/// </returns>
	public bool IsMaxUpgrade(PowerUp powerUp) {
		PowerUpUpgrade upgrade = GetPowerUpUpgrade(powerUp);
		if (upgrade == PowerUpUpgrade.Grade6) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Determines the extra time based on upgrade.
	/// </summary>
	/// <returns>
	/// The extra time based on upgrade.
	/// </returns>
	/// <param name='powerUp'>
	/// Power up.
	/// </param>
	public int GetExtraTimeBasedOnUpgrade(PowerUp powerUp) {
		PowerUpUpgrade upgrade = GetPowerUpUpgrade(powerUp);
		// Each grade adds 2 seconds, so Grade3 gives 6 extra seconds and Grade6 gives 12.
		switch (upgrade) {
			case PowerUpUpgrade.Grade0:
				return 0;
			case PowerUpUpgrade.Grade1:
				return 2;
			case PowerUpUpgrade.Grade2:
				return 4;
			case PowerUpUpgrade.Grade3:
				return 6;
			case PowerUpUpgrade.Grade4:
				return 8;
			case PowerUpUpgrade.Grade5:
				return 10;
			case PowerUpUpgrade.Grade6:
				return 12;
		}
		return 0;
	}

	/// <summary>
	/// Gets the cost of the next upgrade.
	/// </summary>
	/// <returns>
	/// The cost of next upgrade.
	/// </returns>
	/// <param name='powerUp'>
	/// Power up.
	/// </param>
	public int GetCostOfNextUpgrade(PowerUp powerUp) {
		PowerUpUpgrade upgrade = GetPowerUpUpgrade(powerUp);
		// Grade6 has no case and falls through to 0, which is the max grade reported by
		// IsMaxUpgrade.
		switch (upgrade) {
			case PowerUpUpgrade.Grade0:
				return 500;
			case PowerUpUpgrade.Grade1:
				return 1500;
			case PowerUpUpgrade.Grade2:
				return 5000;
			case PowerUpUpgrade.Grade3:
				return 15000;
			case PowerUpUpgrade.Grade4:
				return 30000;
			case PowerUpUpgrade.Grade5:
				return 50000;
		}
		return 0;
	}

	/// <summary>
	/// Gets the power up name.
	/// </summary>
	/// <returns>The power up name.</returns>
	/// <param name="powerUp">Power up.</param>
	public string GetPowerUpName(PowerUp powerUp) {
		string result = string.Empty;
		// Cutlas, area skip and the other timed types have no case and use an empty localization
		// key.
		switch (powerUp) {
			case PowerUp.EnemiesDieOnOneHit:
				result = "upgradesOneHit";
				break;
			case PowerUp.CoinArea:
				result = "upgradesCoinArea";
				break;
			case PowerUp.PlayerProjectileBomb:
				result = "upgradesBombProjectile";
				break;
			case PowerUp.CoinMagnet:
				result = "upgradesCoinMagnet";
				break;
			case PowerUp.Multiplier:
				result = "upgradesMultiplierX2";
				break;
			case PowerUp.DestoryBombsAndShields:
				result = "upgradesHammer";
				break;
		}
		return Localization.instance.Get(result);
	}

	/// <summary>
	/// Gets the power up description based on its type.
	/// </summary>
	/// <returns>The power up description.</returns>
	/// <param name="powerUp">Power up.</param>
	public string GetPowerUpDescription(PowerUp powerUp) {
		string result = string.Empty;
		switch (powerUp) {
			case PowerUp.EnemiesDieOnOneHit:
				result = "upgradesOneHitDescription";
				break;
			case PowerUp.CoinArea:
				result = "upgradesCoinAreaDescription";
				break;
			case PowerUp.PlayerProjectileBomb:
				result = "upgradesBombProjectileDescription";
				break;
			case PowerUp.CoinMagnet:
				result = "upgradesCoinMagnetDescription";
				break;
			case PowerUp.Multiplier:
				result = "upgradesMultiplierX2Description";
				break;
			case PowerUp.DestoryBombsAndShields:
				result = "upgradesHammerDescription";
				break;
		}
		return Localization.instance.Get(result);
	}

	#endregion
}
