/*
 * Backs the screen that offers double coins as an external store purchase. It shows the store
 * price, or a localized not-applicable text when the store has no such item. It goes back to the
 * game-over screen on the back button or once double coins are active.
 */
using IoC;

public class DoubleCoinsScreenPresentation : AbstractPresentation, IInitialize {

	public readonly string doubleCoinStringChanged = "doubleCoinStringChanged";

	[Inject]
	public CoinsModel coinsModel{ private get; set; }
	[Inject]
	public IPaymentModel paymentModel{ private get; set;}

	public string doubleCoinString{ get; private set;}

	public DoubleCoinsScreenPresentation(){}

	public void OnInject(){
		DisplayOrHide ();
		Listeners ();
	}

	void DisplayOrHide(){
		Messenger.AddListener ("DOUBLE_COINS_SCREEN", DisplayScreen);
		Messenger.AddListener ("GAME_OVER_SCREEN", HideScreen);
		Messenger.AddListener ("DOUBLE_COINS_UPDATE", DoubleCoinsUpdate);
	}

	void Listeners(){
		Messenger.AddListener ("EXTERNAL_STORE_ITEMS_ADDED", ExternalStoreItems);
		// Runs once right away as well as on each EXTERNAL_STORE_ITEMS_ADDED, so the price label
		// has a value before any store update arrives.
		ExternalStoreItems ();
	}

	protected override void SetScreen(){
		analyticsScreen = "DOUBLE_COINS_SCREEN";
		screen = screenModel.doubleCoinsScreen;
	}

	void ExternalStoreItems(){
				ExternalStoreItem item = paymentModel.GetExternalStoreItem (ExternalStoreItemID.DoubleCoins);
		if(item != null){
			doubleCoinString = item.formattedPrice;
		}else{
			doubleCoinString = Localization.instance.Get("getCoinsNotApplicable");
		}
		UpdateProperty (doubleCoinStringChanged);
	}

	void DoubleCoinsUpdate(){
		// The screen leaves only if the coins model now reports double coins. Otherwise it stays
		// up after the update.
		if(coinsModel.doubleCoins){
			BackButton();
		}
	}

	public void BackButton(){
		Messenger.Broadcast ("GAME_OVER_SCREEN");
	}

	public void BuyDoubleCoins(){
		Messenger.Broadcast<ExternalStoreItemID> ("EXTERNAL_BUY_CURRENCY",ExternalStoreItemID.DoubleCoins);
	}
}
