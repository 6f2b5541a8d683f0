/*
 * Shows the not-enough-coins screen. When it is dismissed, it sends the player back to the
 * purchase that needed the coins, as recorded in BuyCurrencyInGameModel. It also closes on a
 * purchase alert, on the rubies screen, or after a coin purchase for a power-up upgrade. The
 * overload taking payment details only adapts that typed message to the plain HideScreen.
 */
using IoC;

public class NotEnoughCoinsScreenPresentation : AbstractPresentation, IInitialize {

	[Inject]
	public IPaymentModel paymentModel{ private get; set;}

	[Inject]
	public BuyCurrencyInGameModel buyCurrencyInGameModel{ private get; set;}

	[Inject]
	public PowerUpModel powerUpModel{ private get; set;}

	[Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel{ private get; set;}
	
	public NotEnoughCoinsScreenPresentation(){}

	public void OnInject(){
		DisplayOrHide ();
	}

	void DisplayOrHide(){
		Messenger.AddListener ("NOT_ENOUGH_COINS_SCREEN", DisplayScreen);
		Messenger.AddListener ("PURCHASE_ALERT_CLOSED", HideScreen);
		Messenger.AddListener ("NOT_ENOUGH_RUBIES_SCREEN", HideScreen);
		Messenger.AddListener<InternalPaymentDetails> ("PURCHASED_COINS_FOR_UPGRADE_POWER_UP", HideScreen);
	}

	protected override void SetScreen(){
		analyticsScreen = "NOT_ENOUGH_COINS_SCREEN";
		screen = screenModel.notEnoughCoinsScreen;
	}

	void HideScreen(InternalPaymentDetails payment){
		HideScreen ();
	}

	public void BackButton(){
		// An upgrade reopens the in-game upgrade screen for the power-up in use, and a single-use
		// purchase reopens its buy screen with the last chosen power-up. Any other pending kind
		// just hides.
		switch (buyCurrencyInGameModel.buyCurrencyInGame) {
		case BuyCurrencyInGame.UpgradePowerUp:
			UpgradePowerUp();
			break;
		case BuyCurrencyInGame.SingleUsePowerUp:
			BuyPowerUp();
			break;
		}
		// Runs for every case, after any reopening broadcast.
		HideScreen ();
	}

	void UpgradePowerUp(){
		PowerUp powerUp = powerUpModel.GetPowerUpInUse ();
		Messenger.Broadcast<PowerUp> ("UPGRADE_POWER_UP_IN_GAME", powerUp);
	}

	void BuyPowerUp(){
		PowerUpSingleUse singleUse = powerUpSingleUseModel.previousSingleUsePowerUp;
		Messenger.Broadcast<PowerUpSingleUse> ("BUY_POWER_UP_SCREEN", singleUse);
	}
}
