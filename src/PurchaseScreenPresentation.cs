/*
 * Shows and hides the purchase screen directly through ScreenModel rather than through
 * AbstractPresentation, and also hides it whenever SCREENS_SET is broadcast.
 */
using UnityEngine;
using IoC;

public class PurchaseScreenPresentation : IInitialize
{
	[Inject]
	public ScreenModel model { private get; set; }
	[Inject]
	public IAnalytics analytics { private get; set; }

	#region implemented abstract members of IInitialise

    public void OnInject ()
    {
        Messenger.AddListener("DISPLAY_PURCHASE_SCREEN", DisplayScreen);
        Messenger.AddListener("HIDE_PURCHASE_SCREEN", HideScreen);
        Messenger.AddListener("SCREENS_SET", HideScreen);
    }

	#endregion

    private void DisplayScreen()
    {
        model.SetCurrentScreenActive(model.purchaseScreen);
    }

    private void HideScreen ()
    {
        // Skips deactivation when no purchase screen is assigned.
        if (model.purchaseScreen != null)
        {
            model.purchaseScreen.SetActive(false);
        }
    }
}
