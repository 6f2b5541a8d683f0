/*
 * Shows an in-game offer to buy the telescope cutlass, pausing the game while it is up and
 * resuming with a countdown when it closes. The buy button marks the pending purchase as a
 * cutlass, builds an InternalPaymentDetails from the cutlass model and broadcasts MAKE_PAYMENT.
 * CutlassUnlocked, subscribed to that payment's callback message, equips and owns the cutlass and
 * then closes the screen. The shared BuyCurrencyInGameModel value lets a closed purchase alert
 * reopen this screen only when the cutlass was the pending purchase.
 */
using IoC;

public class BuyCutlassInGameScreenPresentation : AbstractPresentation, IInitialize {
	
	[Inject]
	public PlayerCutlassModel playerCutlassModel { private get; set;}
	
	[Inject]
	public BuyCurrencyInGameModel buyCurrencyInGameModel{ private get; set;}

	[Inject]
	public PlayerModel playerModel{ private get; set;}

	public BuyCutlassInGameScreenPresentation(){}
	
	public void OnInject ()
	{
		Messenger.AddListener ("BUY_CUTLASS_GAME_SCREEN", DisplayScreen);
		Messenger.AddListener ("NOT_ENOUGH_RUBIES_SCREEN", HideScreen);
		Messenger.AddListener ("PURCHASE_ALERT_CLOSED", PurchaseAlertClosed);
		Messenger.AddListener<InternalPaymentDetails> ("CUTLASS_UNLOCKED", CutlassUnlocked);
	}
	
	protected override void SetScreen(){
		analyticsScreen = "BUY_CUTLASS_GAME_SCREEN";
		screen = screenModel.buyCutlassGameScreen;
	}
	
	protected override void DisplayScreen(){
		base.DisplayScreen ();
		Messenger.Broadcast("PAUSE_GAME");
	}
	
	public void CloseButton(){
		HideScreen ();
		Messenger.Broadcast ("PAUSESCREEN_RESUME");
		Messenger.Broadcast ("START_COUNTDOWN");
	}
	
	public void BuyButton(){
		// Set before paying so PurchaseAlertClosed here and the rubies screen's back button can
		// tell that the cutlass is the purchase in progress.
		buyCurrencyInGameModel.buyCurrencyInGame = BuyCurrencyInGame.Cutlass;
		PlayerCutlass cutlass = playerCutlassModel.GetPlayerCutlass (PlayerCutlassType.Telescope);
		InternalPaymentDetails payment = new InternalPaymentDetails ();
		payment.paymentAmount = playerCutlassModel.GetCost(cutlass.type);
		payment.paymentType = cutlass.paymentType;
		payment.data = cutlass.unlockToken;
		// This name matches the CUTLASS_UNLOCKED listener added in OnInject, which is how success
		// comes back here.
		payment.callbackMessage = "CUTLASS_UNLOCKED";
		Messenger.Broadcast<InternalPaymentDetails> ("MAKE_PAYMENT", payment);
	}

	void CutlassUnlocked(InternalPaymentDetails payment){
		PlayerCutlass playerCutlass = playerCutlassModel.GetPlayerCutlass (PlayerCutlassType.Telescope);
		Messenger.Broadcast<PlayerCutlassType>("UPDATE_PLAYER_CUTLASS",playerCutlass.type);
		playerCutlassModel.OwnCutlass (playerCutlass.type);
		playerModel.playerCutlass = playerCutlass;
		// CloseButton does more than hide the screen: it also resumes play and restarts the
		// countdown.
		CloseButton ();
	}
	
	void PurchaseAlertClosed(){
		if(buyCurrencyInGameModel.buyCurrencyInGame == BuyCurrencyInGame.Cutlass){
			DisplayScreen();
		}
	}
}
