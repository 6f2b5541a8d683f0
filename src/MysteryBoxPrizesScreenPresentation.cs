/*
 * Shows the mystery box prize list and freezes game time while it is up, setting Time.timeScale to
 * 0 on display and back to 1 on hide. It opens on MYSTERY_BOX_PRIZES_SCREEN and closes on three
 * other screen messages, including both that BackButton can broadcast.
 */
using UnityEngine;
using IoC;

public class MysteryBoxPrizesScreenPresentation : AbstractPresentation, IInitialize
{
    #region Implementation of IInitialize
    public void OnInject ()
    {
        Messenger.AddListener("MYSTERY_BOX_PRIZES_SCREEN", DisplayScreen);
		Messenger.AddListener("BUY_MYSTERY_BOX_SCREEN", HideScreen);
		Messenger.AddListener("GET_COINS_SCREEN", HideScreen);
		Messenger.AddListener("MYSTERY_BOX_SCREEN", HideScreen);
    }
    #endregion
    #region Overrides of AbstractPresentation
    protected override void SetScreen ()
    {
        analyticsScreen = "MYSTERY_BOX_PRIZES";
        screen = screenModel.mysteryBoxPrizesScreen;
    }
    #endregion

    protected override void DisplayScreen ()
    {
        Time.timeScale = 0;
        base.DisplayScreen();
    }

    protected override void HideScreen ()
    {
        Time.timeScale = 1;
        base.HideScreen();
    }
    public void BackButton ()
    {

		// Coming from the buy screen, MENU_SCREEN goes out first and BUY_MYSTERY_BOX_SCREEN
		// second; only the second is one this screen hides on.
		if (	screenModel.previousScreen == screenModel.buyMysteryBox	) 
		{
			Messenger.Broadcast ("MENU_SCREEN");
			Messenger.Broadcast ("BUY_MYSTERY_BOX_SCREEN");
		} 
		else 
		{
			Messenger.Broadcast ("MYSTERY_BOX_SCREEN");
		}
    }
}
