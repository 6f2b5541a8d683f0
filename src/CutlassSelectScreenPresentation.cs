/*
 * Lets the player pick or buy a cutlass. PurchaseCutlass remembers the cutlass and sends
 * MAKE_PAYMENT with CUTLASS_UNLOCKED as the callback message. That handler logs the purchase,
 * marks the cutlass owned and selects it. The remembered field is the only link between request
 * and callback, so a second purchase before the callback arrives replaces the first.
 */
using IoC;

public class CutlassSelectScreenPresentation : AbstractPresentation,IInitialize {
	[Inject]
	public PlayerCutlassModel playerCutlassModel{private get;set;}
	[Inject]
	public PlayerModel playerModel{private get;set;}
	
	private PlayerCutlass cutlass;
	
	public CutlassSelectScreenPresentation() { }
	
	public void OnInject() {
		Messenger.AddListener("CUTLASS_SELECT_SCREEN", DisplayScreen);
		Messenger.AddListener("ENCYCLOPEDIA_SCREEN", HideScreen);
		Messenger.AddListener("MENU_SCREEN",HideScreen);
		Messenger.AddListener("GET_COINS_SCREEN",HideScreen);
		Messenger.AddListener<PlayerCutlass>("PURCHASE_CUTLASS",PurchaseCutlass);
		Messenger.AddListener<InternalPaymentDetails>("CUTLASS_UNLOCKED",CutlassUnlocked);
	}
	
	/// <summary>
	/// For a trial cutlass, the current one is kept as the non-trial choice before being replaced,
	/// so a trial does not overwrite the player's own pick.
	/// </summary>
	public void PlayerCutlassSelected(PlayerCutlass playerCutlass){
		if(playerCutlass.trial) { playerModel.playerCutlassNoTrial = playerModel.playerCutlass; }
		playerModel.playerCutlass = playerCutlass;
		Messenger.Broadcast("CREATE_PLAYER");
		Messenger.Broadcast("SET_USER_ACCOUNT_DATA");
	}
	
	protected override void SetScreen(){
		analyticsScreen = "CUTLASS_SELECT_SCREEN";
		screen = screenModel.cutlassSelectScreen;
	}
	
	private void PurchaseCutlass(PlayerCutlass playerCutlass){
		cutlass = playerCutlass;
		InternalPaymentDetails _internalPaymentDetails = new InternalPaymentDetails();
		_internalPaymentDetails.paymentAmount = playerCutlassModel.GetCost(playerCutlass.type);
		_internalPaymentDetails.paymentType = playerCutlass.paymentType;
		_internalPaymentDetails.data = playerCutlass.unlockToken;
		_internalPaymentDetails.callbackMessage = "CUTLASS_UNLOCKED";
		Messenger.Broadcast("MAKE_PAYMENT",_internalPaymentDetails);
	}
	
	private void CutlassUnlocked(InternalPaymentDetails payment){
		analytics.LogEventWihParams("PLAYER_CUTLASS_PURCHASED",new string[]{cutlass.type.ToString()});
		playerCutlassModel.OwnCutlass(cutlass.type);
		PlayerCutlassSelected(cutlass);
	}
}
