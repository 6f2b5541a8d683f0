/*
 * Runs the in-game screen for upgrading a power-up with coins, pausing the game while it shows.
 * The power-up is stored when UPGRADE_POWER_UP_IN_GAME carries it, and every getter asks
 * PowerUpUpgradeModel about that stored value, so it must be set before the view queries. Buying
 * broadcasts a soft-currency MAKE_PAYMENT. A coin top-up or a closed upgrade alert reopens the
 * screen, while an upgrade update refreshes the view at the end of the frame.
 */
using System.Collections;
using IoC;
using UnityEngine;

public class UpgradePowerUpInGameScreenPresentation : AbstractPresentation, IInitialize {
	
	[Inject]
	public PowerUpUpgradeModel powerUpUpgradeModel { private get; set;}
	
	[Inject]
	public BuyCurrencyInGameModel buyCurrencyInGameModel{ private get; set;}

	public readonly string powerUpValueChanged = "powerUpValueChanged";
	
	public PowerUp powerUp{ get; private set;}
	
	public UpgradePowerUpInGameScreenPresentation(){}
	
	public void OnInject ()
	{
		Messenger.AddListener<PowerUp> ("UPGRADE_POWER_UP_IN_GAME", DisplayScreen);
		// The payment details are ignored, and the screen reopens with the powerUp stored earlier.
		Messenger.AddListener<InternalPaymentDetails> ("PURCHASED_COINS_FOR_UPGRADE_POWER_UP", DisplayScreen);
		Messenger.AddListener ("NOT_ENOUGH_RUBIES_SCREEN", HideScreen);
		Messenger.AddListener ("NOT_ENOUGH_COINS_SCREEN", HideScreen);
		Messenger.AddListener ("HIDE_POWER_UP_IN_GAME", HideScreen);
		Messenger.AddListener<PowerUp> ("POWER_UP_UPGRADE_UPDATED", PowerUpIncrease);
		Messenger.AddListener ("PURCHASE_ALERT_CLOSED", PurchaseAlertClosed);
	}
	
	void DisplayScreen(PowerUp powerUp){
		this.powerUp = powerUp;
		DisplayScreen ();
	}
	
	void DisplayScreen(InternalPaymentDetails payment){
		DisplayScreen ();
	}
	
	protected override void DisplayScreen(){
		Messenger.Broadcast ("PAUSE_GAME");
		base.DisplayScreen ();
	}
	
	protected override void SetScreen(){
		analyticsScreen = "UPGRADE_POWER_UP_IN_GAME";
		screen = screenModel.upgradePowerUpInGameScreen;
	}
	
	void PowerUpIncrease(PowerUp powerUp){
		Coroutiner.StartCoroutine (UpdatePowerUps ());
	}
	
	IEnumerator UpdatePowerUps(){
		// The updated power-up argument is ignored. The view is simply told to re-read its values
		// once the frame ends.
		yield return new WaitForEndOfFrame ();
		UpdateProperty (powerUpValueChanged);
	}
	
	void PurchaseAlertClosed(){
		// Several screens listen to PURCHASE_ALERT_CLOSED, so this one reopens only when the
		// pending purchase is an upgrade.
		if(buyCurrencyInGameModel.buyCurrencyInGame == BuyCurrencyInGame.UpgradePowerUp){
			DisplayScreen();
		}
	}
	
	public void CloseButton(){
		HideScreen ();
		Messenger.Broadcast ("PAUSESCREEN_RESUME");
		Messenger.Broadcast ("START_COUNTDOWN");
	}
	
	public PowerUpUpgrade GetPowerUpUpgrade(){
		return powerUpUpgradeModel.GetPowerUpUpgrade (powerUp);
	}
	
	public bool IsMaxUpgrade(){
		return powerUpUpgradeModel.IsMaxUpgrade (powerUp);
	}
	
	public int GetUpgradeCost(){
		return powerUpUpgradeModel.GetCostOfNextUpgrade (powerUp);
	}
	
	public string GetName(){
		return powerUpUpgradeModel.GetPowerUpName (powerUp);
	}
	
	public string GetDescription(){
		return powerUpUpgradeModel.GetPowerUpDescription (powerUp);
	}
	
	public void BuyButton(){
		// Set before paying so a closed purchase alert and the coins and rubies screens' back
		// buttons lead back to the upgrade.
		buyCurrencyInGameModel.buyCurrencyInGame = BuyCurrencyInGame.UpgradePowerUp;
		InternalPaymentDetails payment = new InternalPaymentDetails ();
		payment.paymentType = InternalPaymentType.SoftCurrency;
		// The cost is taken for the stored powerUp at the moment of purchase, and the power-up
		// itself travels in data.
		payment.paymentAmount = GetUpgradeCost ();
		payment.callbackMessage = "POWER_UP_UPGRADE_PURCHASED";
		payment.showSuccessfulAlert = true;
		payment.data = powerUp;
		Messenger.Broadcast<InternalPaymentDetails> ("MAKE_PAYMENT", payment);
	}
}
