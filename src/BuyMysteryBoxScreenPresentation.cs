/*
 * Shows the mystery box purchase screen on BUY_MYSTERY_BOX_SCREEN and hides it when the menu or
 * either of the other mystery box screens is requested. Buying does not spend coins here: it sends
 * a soft-currency payment request over the messenger. The single-use power-up model supplies the
 * cost, both for display and for the request.
 */
using IoC;

public class BuyMysteryBoxScreenPresentation : AbstractPresentation,IInitialize {
	[Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel{private get;set;}
	
	public BuyMysteryBoxScreenPresentation() { }
	
	public void OnInject() {
		Messenger.AddListener("BUY_MYSTERY_BOX_SCREEN", DisplayScreen);
		Messenger.AddListener("MENU_SCREEN",HideScreen);
		Messenger.AddListener("MYSTERY_BOX_PRIZES_SCREEN",HideScreen);
		Messenger.AddListener("MYSTERY_BOX_SCREEN",HideScreen);
	}
	
	protected override void SetScreen(){
		analyticsScreen = "BUY_MYSTERY_BOX_SCREEN";
		screen = screenModel.buyMysteryBox;
	}
	
	public int GetCost() { return powerUpSingleUseModel.GetSingleUseCost(PowerUpSingleUse.MysteryBox); }
	
	/// <summary>
	/// The request names POWER_UP_SINGLE_USE_PURCHASED as its callback message, carries the
	/// MysteryBox kind as its data, and asks for a success alert.
	/// </summary>
	public void PurchaseMysteryBoxButton(){
		InternalPaymentDetails _internalPaymentDetails = new InternalPaymentDetails();
		
		_internalPaymentDetails.paymentType = InternalPaymentType.SoftCurrency;
		_internalPaymentDetails.paymentAmount = powerUpSingleUseModel.GetSingleUseCost(PowerUpSingleUse.MysteryBox);
		_internalPaymentDetails.callbackMessage = "POWER_UP_SINGLE_USE_PURCHASED";
		_internalPaymentDetails.showSuccessfulAlert = true;
		_internalPaymentDetails.data = PowerUpSingleUse.MysteryBox;
		
		Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT",_internalPaymentDetails);
	}
	
	public void ViewPrizes(){ Messenger.Broadcast("MYSTERY_BOX_PRIZES_SCREEN"); }
	
	public void CloseButton(){ Messenger.Broadcast("MENU_SCREEN"); }
}
