/// <summary>
/// Holds how much currency is needed across three separate counters, for soft currency, premium
/// currency and tokens.
/// </summary>
public interface IPaymentModel {
	bool paymentInProgress { get; set; }
	bool connectionFail { get; set; }
	int softCurrencyAmountNeeded { get; set; }
	int premiumCurrencyAmountNeeded { get; set; }
	int tokensNeeded { get; set; }

	/// <summary>
	/// Continue cost rises through IncreaseContinueCost and is read back with GetContinueCost.
	/// </summary>
	void IncreaseContinueCost();
	int GetContinueCost();
	
	void SetExternalStoreItems(System.Collections.Generic.List<ExternalStoreItem> items);
	ExternalStoreItem GetExternalStoreItem(ExternalStoreItemID id);
	/// <summary>
	/// Maps a shortfall amount to a store item ID, which may be the Null member.
	/// </summary>
	ExternalStoreItemID GetExternalStoreItemIDFromSoftCurrencyNeeded(int amountNeeded);
	ExternalStoreItemID GetExternalStoreItemIDFromPremiumCurrencyNeeded(int amountNeeded);
	/// <summary>
	/// The original value and the current value are kept apart, so the two calls can differ for the
	/// same ID.
	/// </summary>
	int GetOriginalInternalCurrencyValue(ExternalStoreItemID id);
	int GetInternalCurrencyValue(ExternalStoreItemID id);
	bool ExternalStoreItemIsNonConsumeable(ExternalStoreItemID id);
	bool ExternalStoreItemIDIsPremiumCurrency(ExternalStoreItemID id);
	bool ExternalStoreItemIDIsSoftCurrency(ExternalStoreItemID id);
	/// <summary>
	/// Starter pack contents are split by reward kind, with power-up counts given per
	/// PowerUpSingleUse.
	/// </summary>
	bool showStarterPack { get; set; }
	int GetStarterPackCoins();
	int GetStarterPackRubies();
	int GetStarterPackPowerUp(PowerUpSingleUse powerUpSingleUse);
	int GetStarterPackCutlass();
	int GetStarterPackSlowDown();
	int GetStarterPackClearArea();
	string GetCurrencyNameKey(ExternalStoreItemID externalStoreItemID);
}
