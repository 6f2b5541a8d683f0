/*
 * Runs the same flow for cutlasses: data comes from PlayerCutlassModel, BuyPlayerCutlass
 * broadcasts PURCHASE_CUTLASS, and a CUTLASS_UNLOCKED message sends the player to MENU_SCREEN,
 * which hides this pop-up.
 */
using UnityEngine;
using IoC;

public class PlayerCutlassPromotionalPopUpPresentation : AbstractPresentation, IInitialize 
{
	[Inject]
	public PlayerCutlassModel playerCutlassModel { private get; set; }

	#region Implementation of IInitialize
	public void OnInject ()
	{
        Messenger.AddListener("PLAYER_CUTLASS_PROMOTION_POP_UP", DisplayScreen);
		Messenger.AddListener("MENU_SCREEN", HideScreen);
		Messenger.AddListener("POWERUP_SCREEN", HideScreen);
        Messenger.AddListener("DAILY_REWARD", HideScreen);
        Messenger.AddListener<InternalPaymentDetails>("CUTLASS_UNLOCKED", PurchaseCutlass);
	}
	#endregion

    #region Overrides of AbstractPresentation
    protected override void SetScreen ()
    {
        analyticsScreen = "PLAYER_CUTLASS_PROMOTION_POP_UP";
        screen = screenModel.playerCutlassPromotionalPopUp;
    }
    #endregion

	public void Close ()
	{
		// Removing the unlock listener lasts for the life of this instance because it is re-added
		// only in OnInject; POWERUP_SCREEN then hides the pop-up.
		Messenger.RemoveListener<InternalPaymentDetails>("CUTLASS_UNLOCKED", PurchaseCutlass);
		Messenger.Broadcast ("POWERUP_SCREEN");
	}

	public bool DoesOwnPlayerCutlass (PlayerCutlassType type)
	{
		return playerCutlassModel.GetPlayerCutlass (type).isOwned;
	}

	public string GetName (PlayerCutlassType type)
	{
		return playerCutlassModel.GetPlayerCutlass(type).name;
	}

	public string GetSpecialAbility (PlayerCutlassType type)
	{
		return playerCutlassModel.GetPlayerCutlass(type).specialAbility;
	}
    
	/// <summary>
	/// Unlike the character preview, the instantiated cutlass keeps all its components; the caller
	/// owns the new object.
	/// </summary>
	public GameObject GetPlayerCutlass (PlayerCutlassType type)
	{
		string resource = playerCutlassModel.GetPlayerCutlass(type).resource;
		GameObject test = Resources.Load(resource) as GameObject;
		GameObject playerCutlass = MonoBehaviour.Instantiate(test) as GameObject;
		return playerCutlass;
	}

	/// <summary>
	/// Converts the model's cost to text for display.
	/// </summary>
	public string GetAmount (PlayerCutlassType type)
	{
        return playerCutlassModel.GetCost(type).ToString();
	}

	/// <summary>
	/// Only broadcasts the request; nothing changes here until CUTLASS_UNLOCKED comes back.
	/// </summary>
	public void BuyPlayerCutlass (PlayerCutlassType type)
	{
		PlayerCutlass playerCutlass = playerCutlassModel.GetPlayerCutlass(type);
		Messenger.Broadcast<PlayerCutlass>("PURCHASE_CUTLASS", playerCutlass);
	}

    private void PurchaseCutlass(InternalPaymentDetails details)
    {
        Messenger.Broadcast("MENU_SCREEN");
    }
}
