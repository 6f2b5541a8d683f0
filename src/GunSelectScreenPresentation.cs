/*
 * Lets the player pick or buy a gun. PurchaseGun stores the gun and sends MAKE_PAYMENT with
 * GUN_UNLOCKED as the callback message. GunUnlocked logs the purchase, marks the gun owned and
 * selects it. The stored field is what ties the callback to the request, so a new purchase before
 * the callback arrives replaces the pending one.
 */
using IoC;

public class GunSelectScreenPresentation : AbstractPresentation,IInitialize {
	[Inject]
	public PlayerGunModel playerGunModel{private get;set;}
	[Inject]
	public PlayerModel playerModel{private get;set;}
	
	private PlayerGun playerGun;
	
	public GunSelectScreenPresentation() {}
	
	public void OnInject() {
		Messenger.AddListener("GUN_SELECT_SCREEN", DisplayScreen);
		Messenger.AddListener("ENCYCLOPEDIA_SCREEN", HideScreen);
		Messenger.AddListener("MENU_SCREEN",HideScreen);
		Messenger.AddListener("GET_COINS_SCREEN",HideScreen);
		Messenger.AddListener<PlayerGun>("PURCHASE_GUN",PurchaseGun);
		Messenger.AddListener<InternalPaymentDetails>("GUN_UNLOCKED",GunUnlocked);
	}
	
	/// <summary>
	/// The parameter hides the field of the same name. A trial gun keeps the current gun as the
	/// non-trial choice before replacing it.
	/// </summary>
	public void PlayerGunSelected(PlayerGun playerGun){
		if(playerGun.trial) { playerModel.playerGunNoTrial = playerModel.playerGun; }
		playerModel.playerGun = playerGun;
		Messenger.Broadcast("CREATE_PLAYER");
		Messenger.Broadcast("SET_USER_ACCOUNT_DATA");
	}
	
	protected override void SetScreen(){
		analyticsScreen = "PROJECTILE_SELECT_SCREEN";
		screen = screenModel.gunSelectScreen;
	}
	
	private void PurchaseGun(PlayerGun playerGun){
		// This field is the one GunUnlocked reads later.
		this.playerGun = playerGun;
		
		InternalPaymentDetails _internalPaymentDetails = new InternalPaymentDetails();
		_internalPaymentDetails.paymentAmount = playerGunModel.GetCost(playerGun.type);
		_internalPaymentDetails.paymentType = playerGun.paymentType;
		_internalPaymentDetails.data = playerGun.unlockToken;
		_internalPaymentDetails.callbackMessage = "GUN_UNLOCKED";
		Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT",_internalPaymentDetails);
	}
	
	private void GunUnlocked(InternalPaymentDetails payment){
		analytics.LogEventWihParams("PLAYER_GUN_PURCHASED",new string[]{playerGun.type.ToString()});
		playerGunModel.OwnGun(playerGun.type);
		PlayerGunSelected(playerGun);
	}
}
