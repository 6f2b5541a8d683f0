/*
 * Holds purchase state and pricing rules: the escalating continue cost, the list of external store
 * items given to SetExternalStoreItems, and the amount of in-game currency each store pack grants.
 * GetInternalCurrencyValue takes fixed base amounts and passes them through the injected
 * SaleEventsModel. The pack-picking methods compare a needed amount against those adjusted values.
 * Setting paymentInProgress broadcasts a message to show or hide the purchase screen.
 */
using UnityEngine;
using System.Collections.Generic;
using IoC;

public class PaymentModel : IPaymentModel {
	private bool _paymentInProgress = false;
	protected int continueAmount = 0;
	public bool connectionFail{ get; set; }
	[Inject]
	public IPermanentDataService permanentDataService { private get; set;}
	[Inject]
	public SaleEventsModel saleEventsModel { protected get; set;}
	public bool paymentInProgress {
		get{
			return _paymentInProgress;
		}

		// Every assignment broadcasts, even when the value does not change: true shows the
		// purchase screen and false hides it.
		set{
			_paymentInProgress = value;

			if (_paymentInProgress)
			{
				Messenger.Broadcast(MessageTypes.DISPLAY_PURCHASE_SCREEN);
			}
			else
			{
				Messenger.Broadcast(MessageTypes.HIDE_PURCHASE_SCREEN);
			}
		}
	}
	
	/// <summary>
	/// Static, so all PaymentModel instances share one item list; SetExternalStoreItems stores the
	/// given list reference itself, not a copy.
	/// </summary>
	private static List<ExternalStoreItem> externalStoreItems = new List<ExternalStoreItem>();
	public int softCurrencyAmountNeeded{ get; set;}
	public int premiumCurrencyAmountNeeded{ get; set;}
	public int tokensNeeded{get;set;}
	
	public void IncreaseContinueCost(){
		continueAmount++;
	}
	
	/// <summary>
	/// Doubles from 1 at the first increase up to 64 at the seventh. Any other count, including 0
	/// before any increase and 8 or more, falls to the default of 128.
	/// </summary>
	public virtual int GetContinueCost(){
		switch (continueAmount) {
		case 1:
			return 1;
		
		case 2:
			return 2;
		
		case 3:
			return 4;
		
		case 4:
			return 8;
		
		case 5:
			return 16;
		
		case 6:
			return 32;

		case 7:
			return 64;
		
		default:
			return 128;
		}
	}
	
	public void SetExternalStoreItems(List<ExternalStoreItem> items){
		externalStoreItems = items;
		Messenger.Broadcast(MessageTypes.EXTERNAL_STORE_ITEMS_ADDED);
	}

	/// <summary>
	/// Compares productIdentifier with the enum member's name as written, so identifiers must equal
	/// those names exactly; returns null if none match.
	/// </summary>
	public ExternalStoreItem GetExternalStoreItem(ExternalStoreItemID id){
		for (int i =0; i < externalStoreItems.Count; i++) {
			if(externalStoreItems[i].productIdentifier == id.ToString()){
				return externalStoreItems[i];
			}
		}

		return null;
	}

	/// <summary>
	/// Picks the smallest coin pack whose sale-adjusted value is strictly greater than the amount
	/// needed. If GetCost returns the base values, 40000 is not below 33250 but is below 175000,
	/// giving ChaliceOfCoins. Exactly 33250 also skips BagOfCoins, and 500000 or more gives Null.
	/// </summary>
	public ExternalStoreItemID GetExternalStoreItemIDFromSoftCurrencyNeeded(int amountNeeded)
	{
		if(amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.BagOfCoins))
		{
			return ExternalStoreItemID.BagOfCoins;
		}
		else if(amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.ChaliceOfCoins))
		{
			return ExternalStoreItemID.ChaliceOfCoins;
		}
		else if(amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.ChestOfCoins))
		{
			return ExternalStoreItemID.ChestOfCoins;
		}

		return ExternalStoreItemID.Null;
	}
	
	/// <summary>
	/// Applies the same smallest-pack rule over the six ruby packs in ascending base value. With
	/// base values, needing 30 passes 6 and 28 and returns BagOfRubies (70); 1000 or more returns
	/// Null.
	/// </summary>
	public virtual ExternalStoreItemID GetExternalStoreItemIDFromPremiumCurrencyNeeded(int amountNeeded)
	{	
		if(amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.PileOfRubies))
		{
			return ExternalStoreItemID.PileOfRubies;
		}
		else if(amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.CrownOfRubies))
		{
			return ExternalStoreItemID.CrownOfRubies;
		}
		else if(amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.BagOfRubies))
		{
			return ExternalStoreItemID.BagOfRubies;
		}
		else if(amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.PurseOfRubies))
		{
			return ExternalStoreItemID.PurseOfRubies;
		}
		else if(amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.CartOfRubies))
		{
			return ExternalStoreItemID.CartOfRubies;
		}
		else if(amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.VaultOfRubies))
		{
			return ExternalStoreItemID.VaultOfRubies;
		}
		
		return ExternalStoreItemID.Null;
	}

	/// <summary>
	/// Base amounts before any sale adjustment; ids without an amount here, such as DoubleCoins,
	/// give -1.
	/// </summary>
	public virtual int GetOriginalInternalCurrencyValue(ExternalStoreItemID id){
		switch (id) {

		case ExternalStoreItemID.PileOfRubies:
		{
			return 6;
		}

		case ExternalStoreItemID.CrownOfRubies:
		{
			return 28;
		}

		case ExternalStoreItemID.BagOfRubies:
		{
			return 70;
		}
		
		case ExternalStoreItemID.PurseOfRubies:
		{
			return 150;
		}

		case ExternalStoreItemID.CartOfRubies:
		{
			return 420;
		}

		case ExternalStoreItemID.VaultOfRubies:
		{
			return 1000;
		}
			
		case ExternalStoreItemID.BagOfCoins:
		{
			return 33250;
		}
			
		case ExternalStoreItemID.ChaliceOfCoins:
		{
			return 175000;
		}
			
		case ExternalStoreItemID.ChestOfCoins:
		{
			return 500000;
		}
		default:{
			return -1;
		}
		}
	}
	
	/// <summary>
	/// The base amount, including -1 for ids without one, goes to saleEventsModel.GetCost together
	/// with the id, so saleEventsModel must be injected first.
	/// </summary>
	public virtual int GetInternalCurrencyValue(ExternalStoreItemID id){
		int originalValue = GetOriginalInternalCurrencyValue(id);
		return saleEventsModel.GetCost(id,originalValue);
	}

	public bool ExternalStoreItemIsNonConsumeable(ExternalStoreItemID id){
		switch (id) {
		case ExternalStoreItemID.DoubleCoins:
			{
				return true;
			}
		}
		return false;
	}
	public bool ExternalStoreItemIDIsPremiumCurrency(ExternalStoreItemID id){
		switch (id) {
		case ExternalStoreItemID.PileOfRubies:
			{
				return true;
			}
		case ExternalStoreItemID.CrownOfRubies:
			{
				return true;
			}
		case ExternalStoreItemID.BagOfRubies:
			{
				return true;
			}
		case ExternalStoreItemID.PurseOfRubies:
			{
				return true;
			}
		case ExternalStoreItemID.CartOfRubies:
			{
				return true;
			}
		case ExternalStoreItemID.VaultOfRubies:
			{
				return true;
			}
		}
		
		return false;
	}

	public bool ExternalStoreItemIDIsSoftCurrency(ExternalStoreItemID id){
		switch (id) {
		case ExternalStoreItemID.BagOfCoins:
		{
			return true;
		}
		case ExternalStoreItemID.ChaliceOfCoins:
		{
			return true;
		}
		case ExternalStoreItemID.ChestOfCoins:
		{
			return true;
		}
		default:
			return false;
		}
	}

	/// <summary>
	/// Read and written straight through the permanent data service; no value is held in this
	/// class.
	/// </summary>
	public bool showStarterPack
	{
		get{return permanentDataService.showStarterPack;}
		set{permanentDataService.showStarterPack = value;}
	}

	public int GetStarterPackCoins()
	{
		return 5000;
	}
	
	public int GetStarterPackRubies()
	{
		return 5;
	}
	
	/// <summary>
	/// Agrees with the separate getters below: 10 for Cutlas, 1 each for ClearArea and SlowDown,
	/// and 0 for any other power-up.
	/// </summary>
	public int GetStarterPackPowerUp(PowerUpSingleUse powerUpSingleUse)
	{
		switch (powerUpSingleUse)
		{
		case PowerUpSingleUse.Cutlas:
		{
			return 10; 
		}
		case PowerUpSingleUse.ClearArea:
		case PowerUpSingleUse.SlowDown:
		{
			return 1;
		}
		default:
			return 0;
		}

	}
	
	public int GetStarterPackCutlass()
	{
		return 10;
	}
	
	public int GetStarterPackSlowDown()
	{
		return 1;
	}
	
	public int GetStarterPackClearArea()
	{
		return 1;
	}

	/// <summary>
	/// Returns a name key for each coin or ruby pack, and null for any other id.
	/// </summary>
	public string GetCurrencyNameKey(ExternalStoreItemID externalStoreItemID)
	{
		switch (externalStoreItemID){
		case ExternalStoreItemID.PileOfRubies:
		{
			return "getRubiesPile";
		}
		
		case ExternalStoreItemID.PurseOfRubies:
		{
			return "getRubiesPurse";
		}
		
		case ExternalStoreItemID.BagOfRubies:
		{
			return "getBagOfRubies";
		}
		
		case ExternalStoreItemID.CrownOfRubies:
		{
			return "getRubiesCrown";
		}
		
		case ExternalStoreItemID.CartOfRubies:
		{
			return "getRubiesCart";
		}
		
		case ExternalStoreItemID.VaultOfRubies:
		{
			return "getRubiesVault";
		}
		
		case ExternalStoreItemID.BagOfCoins:
		{
			return "getCoinsBag";
		}
		
		case ExternalStoreItemID.ChaliceOfCoins:
		{
			return "getCoinsChalice";
		}
		
		case ExternalStoreItemID.ChestOfCoins:
		{
			return "getCoinsChest";
		}
		default:
			return null;
		}
	}
}

/// <summary>
/// Plain data for one store product; productIdentifier is the field GetExternalStoreItem compares
/// with ExternalStoreItemID names.
/// </summary>
public class ExternalStoreItem{
	public string productIdentifier;
	public string title;
	public string description;
	public string price;
	public string currencySymbol;
	public string currencyCode;
	public string formattedPrice;
}
