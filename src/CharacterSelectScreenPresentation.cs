/*
 * Lets the player pick or buy a playable character. A purchase stores the character in a field and
 * sends MAKE_PAYMENT with CHARACTER_UNLOCKED as the callback message. The CHARACTER_UNLOCKED
 * handler then marks that character owned and selects it. A Facebook like skips payment and
 * broadcasts CHARACTER_UNLOCKED itself. The callback reads the stored field, so only one purchase
 * or like can be pending at a time; a second one before the callback replaces the first.
 */
using IoC;

public class CharacterSelectScreenPresentation : AbstractPresentation,IInitialize {
	[Inject]
	public PlayerCharactersModel playerCharactersModel {private get;set;}
	[Inject]
	public PlayerModel playerModel{private get;set;}
	
	private PlayerCharacter character;
	
	public CharacterSelectScreenPresentation() { }
	
	public void OnInject() {
		Messenger.AddListener("CHARACTER_SELECT_SCREEN", DisplayScreen);
		Messenger.AddListener("ENCYCLOPEDIA_SCREEN", HideScreen);
		Messenger.AddListener("MENU_SCREEN",HideScreen);
		Messenger.AddListener("GET_COINS_SCREEN",HideScreen);
		Messenger.AddListener<PlayerCharacter>("PURCHASE_CHARACTER",PurchaseCharacter);
		Messenger.AddListener<PlayerCharacter>("FACEBOOK_LIKE_CHARACTER",FacebookLike);
		Messenger.AddListener<InternalPaymentDetails>("CHARACTER_UNLOCKED",CharacterUnlocked);
	}
	
	/// <summary>
	/// For a trial character, the current character is first saved as the non-trial choice, so
	/// trying one out does not lose the player's own selection.
	/// </summary>
	public void PlayerCharacterSelected(PlayerCharacter playerCharacter){
		if(playerCharacter.trial) { playerModel.playerCharacterNoTrial = playerModel.playerCharacter; }
		playerModel.playerCharacter = playerCharacter;
		Messenger.Broadcast("CREATE_PLAYER");
		Messenger.Broadcast("SET_USER_ACCOUNT_DATA");
	}
	
	protected override void SetScreen(){
		analyticsScreen = "CHARACTER_SELECT_SCREEN";
		screen = screenModel.characterSelectScreen;
	}
	
	private void PurchaseCharacter(PlayerCharacter playerCharacter){
		character = playerCharacter;
		
		InternalPaymentDetails _internalPaymentDetails = new InternalPaymentDetails();
		_internalPaymentDetails.paymentAmount = playerCharactersModel.GetCost(playerCharacter.type);
		_internalPaymentDetails.paymentType = playerCharacter.paymentType;
		_internalPaymentDetails.data = playerCharacter.unlockToken;
		_internalPaymentDetails.callbackMessage = "CHARACTER_UNLOCKED";
		Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT",_internalPaymentDetails);
	}
	
	private void FacebookLike(PlayerCharacter playerCharacter){
		character = playerCharacter;
		analytics.LogEventWihParams("PLAYER_CHARACTER_FACEBOOK_LIKE",new string[]{playerCharacter.type.ToString()});
		Messenger.Broadcast("FACEBOOK_LIKE_GAME");
		// The unlock is broadcast right after the like request, with empty payment details, so it
		// does not wait for any payment.
		Messenger.Broadcast<InternalPaymentDetails>("CHARACTER_UNLOCKED",new InternalPaymentDetails());
	}
	
	/// <summary>
	/// Relies on character having been set by PurchaseCharacter or FacebookLike. Characters
	/// unlocked by a social like are not logged as purchases.
	/// </summary>
	private void CharacterUnlocked(InternalPaymentDetails payment){
		if(!character.socialLikeToUnlock){ analytics.LogEventWihParams("PLAYER_CHARACTER_PURCHASED",new string[]{character.type.ToString()}); }
		playerCharactersModel.OwnCharacter(character.type);
		PlayerCharacterSelected(character);
	}
}
