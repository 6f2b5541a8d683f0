/*
 * Shows the not-enough-rubies screen, first working out which store item matches the premium
 * currency shortfall so the view can offer it. The back button routes by the pending in-game
 * purchase. A continue ends the game, a cutlass returns to the cutlass offer, a single-use
 * power-up returns to its buy screen, and an upgrade goes to the coins screen. Most routes close
 * this screen through its own listeners on the broadcast message.
 */
using IoC;

public class NotEnoughRubiesScreenPresentation : AbstractPresentation, IInitialize {

	[Inject]
	public IPaymentModel paymentModel{ private get; set;}
	
	[Inject]
	public BuyCurrencyInGameModel buyCurrencyInGameModel{ private get; set;}
	
	[Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel{ private get; set;}

	public ExternalStoreItemID premiumCurrencyNeeded{ get; private set;}

	public NotEnoughRubiesScreenPresentation(){}
	
	public void OnInject(){
		DisplayOrHide ();
	}
	
	void DisplayOrHide(){
		Messenger.AddListener ("NOT_ENOUGH_RUBIES_SCREEN", DisplayScreen);
		Messenger.AddListener ("END_GAME", HideScreen);
		Messenger.AddListener ("BUY_CUTLASS_GAME_SCREEN", HideScreen);
		Messenger.AddListener ("PURCHASE_ALERT_CLOSED", HideScreen);
		Messenger.AddListener ("NOT_ENOUGH_COINS_SCREEN", HideScreen);
	}
	
	protected override void SetScreen(){
		analyticsScreen = "NOT_ENOUGH_RUBIES_SCREEN";
		screen = screenModel.notEnoughRubiesScreen;
	}
	
	protected override void DisplayScreen(){
		// Must run before base.DisplayScreen so premiumCurrencyNeeded is current when the screen
		// appears.
		WorkOutPanelsToDisplay ();
		base.DisplayScreen ();
	}

	void WorkOutPanelsToDisplay(){
		int premiumCurrencyAmountNeeded = paymentModel.premiumCurrencyAmountNeeded;
		premiumCurrencyNeeded = paymentModel.GetExternalStoreItemIDFromPremiumCurrencyNeeded(premiumCurrencyAmountNeeded);
	}
	
	public void BackButton(){
		switch (buyCurrencyInGameModel.buyCurrencyInGame) {
		case BuyCurrencyInGame.Continue:
			Messenger.Broadcast("END_GAME");
			break;
		case BuyCurrencyInGame.Cutlass:
			Messenger.Broadcast("BUY_CUTLASS_GAME_SCREEN");
			break;
		case BuyCurrencyInGame.SingleUsePowerUp:
			BuyPowerUp ();
			break;
		case BuyCurrencyInGame.UpgradePowerUp:
			NotEnoughCoins();
			break;
		}
	}

	void BuyPowerUp(){
		PowerUpSingleUse singleUse = powerUpSingleUseModel.previousSingleUsePowerUp;
		Messenger.Broadcast<PowerUpSingleUse> ("BUY_POWER_UP_SCREEN", singleUse);
		// BUY_POWER_UP_SCREEN is not one of this screen's hide messages, so it hides itself
		// explicitly here.
		HideScreen ();
	}
	
	void NotEnoughCoins(){
		Messenger.Broadcast("NOT_ENOUGH_COINS_SCREEN");
	}
}
