/*
 * Turns PURCHASE_POP_UP into a one-second DISPLAY_POP_UP request for purchaseConfirmHolder with
 * the mission-complete sound. purchaseConfirmHolder has no Inject attribute, so it is assigned
 * from outside.
 */
using UnityEngine;
using IoC;

public class PurchaseConfirmScreenPresentation : AbstractPresentation, IInitialize
{
    public GameObject purchaseConfirmHolder { private get; set; }

	#region implemented abstract members of IInitialise
    public void OnInject ()
    {
        Messenger.AddListener("PURCHASE_POP_UP", PopUpScreen);
    }
    
    private void PopUpScreen()
    {
        PopUpData popUpData = new PopUpData();
        popUpData.popUp = purchaseConfirmHolder;
        popUpData.length = 1f;
        popUpData.audioType = AudioType.MissionSetComplete;
        Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", popUpData);
    }
    #endregion

}
