using IoC;
using UnityEngine;

/// <summary>
/// The powerup single use model class, stores data relating to the single use
/// power ups.
/// </summary>
public class PowerUpSingleUseModel
{
	#region Variables
	
	/// <summary>
	/// Contains the previous single use power up, used for view access.
	/// </summary>
	public PowerUpSingleUse previousSingleUsePowerUp;

	#endregion
	
	#region Injected Dependencies
	
	/// <summary>
	/// Dependency injection for local permanent data service.
	/// </summary>
	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	#endregion

	#region Functions

	/// <summary>
	/// Increases the single use amount in the permanent data.
	/// </summary>
	/// <param name="singleUse">
	/// The single use power up to be increased.
	/// </param>
	public void IncreaseSingleUseAmount(PowerUpSingleUse singleUse,
		int addAmount = 1) {
		// The add amount defaults to 1; a negative value lowers the stored count instead.
		int amount = GetSingleUseAmount(singleUse) + addAmount;
		permanentDataService.SetSingleUseAmount(singleUse, amount);
		Messenger.Broadcast("POWER_UP_SINGLE_USE_UPDATED");
	}

	/// <summary>
	/// Decreases the single use amount in permanent data.
	/// </summary>
	/// <param name="singleUse">
	/// The single use power up to be decreased.
	/// </param>
	public void DecreaseSingleUseAmount(PowerUpSingleUse singleUse) {
		// No lower bound is applied, so decreasing at 0 stores -1.
		int amount = GetSingleUseAmount(singleUse) - 1;
		permanentDataService.SetSingleUseAmount(singleUse, amount);
		Messenger.Broadcast("POWER_UP_SINGLE_USE_UPDATED");
	}

	/// <summary>
	/// Returns the amount of the specific single use powerup from the
	/// permanent data.
	/// </summary>
	/// <param name="singleUse">
	/// The single use powerup enum type.
	/// </param>
	public int GetSingleUseAmount(PowerUpSingleUse singleUse) {
		return permanentDataService.GetSingleUseAmount(singleUse);
	}

	/// <summary>
	/// Gets the single use currency.
	/// </summary>
	public InternalPaymentType GetSingleUseCurrency(PowerUpSingleUse singleUse) {
		// Slow down, clear area and ultra area skip are priced in premium currency; every other
		// type falls back to soft currency.
		if (singleUse == PowerUpSingleUse.SlowDown
			|| singleUse == PowerUpSingleUse.ClearArea
			|| singleUse == PowerUpSingleUse.UltraAreaSkip) {
			return InternalPaymentType.PremiumCurrency;
		}
		return InternalPaymentType.SoftCurrency;
	}

	/// <summary>
	/// Returns the cost of the specific type of single use.
	/// </summary>
	public int GetSingleUseCost(PowerUpSingleUse singleUse) {
		// Amounts are in the currency from GetSingleUseCurrency, so 1 here means one premium unit
		// and 500 means 500 soft units.
		switch (singleUse) {
			case PowerUpSingleUse.SlowDown:
				return 1;
			case PowerUpSingleUse.ClearArea:
				return 1;
			case PowerUpSingleUse.UltraAreaSkip:
				return 3;
			case PowerUpSingleUse.Cutlas:
				return 500;
			case PowerUpSingleUse.MysteryBox:
				return 500;
			case PowerUpSingleUse.ScoreBonus:
				return 3000;
			case PowerUpSingleUse.AreaSkip:
				return 2000;
			default:
				// Types without a price return -1, so callers must not treat the result as a real
				// cost.
				return -1;
		}
	}

	/// <summary>
	/// Gets the power up single use name based on the power up type.
	/// </summary>
	public string GetPowerUpSingleUseName(
		PowerUpSingleUse powerUpSingleUse) {
		// MysteryBox and other unlisted types keep the empty string as their localization key.
		string result = string.Empty;
		switch (powerUpSingleUse) {
			case PowerUpSingleUse.AreaSkip:
				result = "upgradesHeadstart";
				break;
			case PowerUpSingleUse.ScoreBonus:
				result = "upgradesScoreBooster";
				break;
			case PowerUpSingleUse.Cutlas:
				result = "upgradesCutlass";
				break;
			case PowerUpSingleUse.SlowDown:
				result = "upgradesSlowDown";
				break;
			case PowerUpSingleUse.ClearArea:
				result = "upgradesClearArea";
				break;
			case PowerUpSingleUse.UltraAreaSkip:
				result = "upgradesUltraAreaSkip";
				break;
		}
		return Localization.instance.Get(result);
	}

	/// <summary>
	/// Gets the power up single use description based on the power up type.
	/// </summary>
	public string GetPowerUpSingleUseDescription(
		PowerUpSingleUse powerUpSingleUse) {
		string result = string.Empty;
		switch (powerUpSingleUse) {
			case PowerUpSingleUse.AreaSkip:
				result = "upgradesHeadstartDescription";
				break;
			case PowerUpSingleUse.ScoreBonus:
				result = "upgradesScoreBoosterDescription";
				break;
			case PowerUpSingleUse.Cutlas:
				result = "upgradesCutlassDescription";
				break;
			case PowerUpSingleUse.SlowDown:
				result = "upgradesSlowDownDescription";
				break;
			case PowerUpSingleUse.ClearArea:
				result = "upgradesClearAreaDescription";
				break;
			case PowerUpSingleUse.UltraAreaSkip:
				result = "upgradesUltraAreaSkipDescription";
				break;
		}
		return Localization.instance.Get(result);
	}

	#endregion
}
