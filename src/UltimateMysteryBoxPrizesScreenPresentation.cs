/*
 * Shows the ultimate mystery box prize list with game time frozen, setting Time.timeScale to 0 on
 * display and 1 on hide. The ULTIMATE_MYSTERY_BOX_SCREEN message that BackButton broadcasts is
 * also what hides this screen and restores time.
 */
using UnityEngine;
using IoC;

public class UltimateMysteryBoxPrizesScreenPresentation : AbstractPresentation, IInitialize
{
	#region Implementation of IInitialize
	public void OnInject ()
	{
        Messenger.AddListener("ULTIMATE_MYSTERY_BOX_PRIZES_SCREEN", DisplayScreen);
        Messenger.AddListener("ULTIMATE_MYSTERY_BOX_SCREEN", HideScreen);
	}
	#endregion
	#region Overrides of AbstractPresentation
	protected override void SetScreen ()
	{
		analyticsScreen = "ULTIMATE_MYSTERY_BOX_PRIZES_SCREEN";
		screen = screenModel.ultimateMysteryBoxPrizesScreen;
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
		Messenger.Broadcast ("ULTIMATE_MYSTERY_BOX_SCREEN");
	}
}
