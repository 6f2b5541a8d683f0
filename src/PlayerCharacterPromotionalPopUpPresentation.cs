/*
 * Backs the promotional pop-up for a player character: it reads ownership, cost, name and ability
 * from PlayerCharactersModel, builds a preview model, and starts a purchase by broadcasting
 * PURCHASE_CHARACTER. When CHARACTER_UNLOCKED arrives it broadcasts MENU_SCREEN, which this pop-up
 * also listens to for hiding, so a completed unlock closes it.
 */
using UnityEngine;
using IoC;

public class PlayerCharacterPromotionalPopUpPresentation : AbstractPresentation, IInitialize 
{
	[Inject]
	public PlayerCharactersModel playerCharactersModel { private get; set; }

    #region Implementation of IInitialize
    public void OnInject ()
    {
        Messenger.AddListener("PLAYER_CHARACTER_PROMOTION_POP_UP", DisplayScreen);
        Messenger.AddListener("MENU_SCREEN", HideScreen);
		Messenger.AddListener("POWERUP_SCREEN", HideScreen);
        Messenger.AddListener("DAILY_REWARD", HideScreen);
        Messenger.AddListener<InternalPaymentDetails>("CHARACTER_UNLOCKED", PurchaseCharacter);
    }
	#endregion

    #region Overrides of AbstractPresentation
    protected override void SetScreen ()
    {
        analyticsScreen = "PLAYER_CHARACTER_PROMOTION_POP_UP";
        screen = screenModel.playerCharacterPromotionalPopUp;
    }
    #endregion

	public void Close ()
	{
		// The unlock listener is added only in OnInject, so once Close removes it, later unlocks
		// no longer trigger this pop-up's MENU_SCREEN broadcast.
		Messenger.RemoveListener<InternalPaymentDetails>("CHARACTER_UNLOCKED", PurchaseCharacter);
		Messenger.Broadcast ("POWERUP_SCREEN");
	}

	public bool DoesOwnPlayerCharacter (PlayerCharacterType type)
	{
		return playerCharactersModel.GetPlayerCharacter (type).isOwned;
	}

	public string GetAmount (PlayerCharacterType type)
	{
        return playerCharactersModel.GetCost(type).ToString();
	}

	public string GetName (PlayerCharacterType type)
	{
		return playerCharactersModel.GetPlayerCharacter(type).name;
	}

	public string GetSpecialAbility (PlayerCharacterType type)
	{
		return playerCharactersModel.GetPlayerCharacter(type).specialAbility;
	}

    /// <summary>
    /// Instantiates the prefab at the character's resource path and destroys its
    /// PlayerCharacterObject component, leaving a display-only copy; the caller owns the returned
    /// object.
    /// </summary>
    public GameObject GetPlayerCharacter (PlayerCharacterType type)
	{
		string resource = playerCharactersModel.GetPlayerCharacter(type).resource;
		GameObject test = Resources.Load(resource) as GameObject;
		GameObject playerCharacter = MonoBehaviour.Instantiate(test) as GameObject;
        PlayerCharacterObject playerCharacterObj = playerCharacter.GetComponent<PlayerCharacterObject>();
        GameObject.Destroy(playerCharacterObj);
        return playerCharacter;
	}

	public void BuyPlayerCharacter (PlayerCharacterType type)
	{
		PlayerCharacter playerCharacter = playerCharactersModel.GetPlayerCharacter(type);
		// Only the request goes out here; this pop-up reacts again only when CHARACTER_UNLOCKED
		// comes back.
		Messenger.Broadcast<PlayerCharacter>("PURCHASE_CHARACTER", playerCharacter);
	}

    private void PurchaseCharacter(InternalPaymentDetails details)
    {
        Messenger.Broadcast("MENU_SCREEN");
    }
}
