using IoC;
using UnityEngine;

/// <summary>
/// Premium currency model class; contains premium currency data.
/// </summary>
public class PremiumCurrencyModel
{
	#region Injected Dependencies
	
	/// <summary>
	/// Dependency injection for local permanent data service.
	/// </summary>
	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	
	#endregion

	#region Variables
	
	/// <summary>
	/// Gets/sets the amount of premium currency the player has.
	/// </summary>
	public int playerPremiumCurrency {
		get {
			return permanentDataService.playerPremiumCurrency;
		}
		private set {
			permanentDataService.playerPremiumCurrency = value;
		}
	}
	
	#endregion
	
	#region Premium Currency Functions
	
	/// <summary>
	/// Increases the player premium currency.
	/// </summary>
	public void IncreasePlayerPremiumCurrency(int amount = 1) {
		// The setter writes straight to permanent data, so the new balance is stored before the
		// broadcast.
		playerPremiumCurrency += amount;
		Messenger.Broadcast<int>("PREMIUM_CURRENCY_UPDATE",
			playerPremiumCurrency);
	}

	/// <summary>
	/// Decreases the player premium currency.
	/// </summary>
	public void DecreasePlayerPremiumCurrency(int amount = 1) {
		// No floor is applied; spending more than the balance stores a negative value.
		playerPremiumCurrency -= amount;
		Messenger.Broadcast<int>("PREMIUM_CURRENCY_UPDATE",
			playerPremiumCurrency);
	}
	
	#endregion
}
