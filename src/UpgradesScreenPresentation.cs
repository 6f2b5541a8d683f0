/*
 * Shows the upgrades screen on UPGRADES_SCREEN, logging an analytics event each time, and hides it
 * when any of five other screens is requested. After SCREENS_SET it reopens itself if the scene
 * model reports the power-ups window.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using IoC;

public class UpgradesScreenPresentation : IInitialize
{
	[Inject]
	public ScreenModel model { private get; set; }
	[Inject]
	public IAnalytics analytics { private get; set; }

    [Inject]
    public SceneModel sceneModel { private get; set; }

	#region implemented abstract members of IInitialise

    public void OnInject ()
    {
        Messenger.AddListener("UPGRADES_SCREEN", DisplayUpgradesScreen);
		Messenger.AddListener("GET_COINS_SCREEN", HideUpgradesScreen);
        Messenger.AddListener("MYSTERY_BOX_SCREEN", HideUpgradesScreen);
        Messenger.AddListener("MENU_SCREEN", HideUpgradesScreen);
		Messenger.AddListener("MYSTERY_BOX_PRIZES_SCREEN", HideUpgradesScreen);
        Messenger.AddListener("ENCYCLOPEDIA_SCREEN", HideUpgradesScreen);
        Messenger.AddListener("SCREENS_SET", CheckToOpen);
    }

	#endregion
    private void CloseMysteryBoxScreen()
    {
        Messenger.Broadcast("PLAY_MENU_MUSIC");
        DisplayUpgradesScreen();
    }

    private void DisplayUpgradesScreen()
    {
        analytics.LogEvent("UPGRADES_SCREEN");
        model.SetCurrentScreenActive(model.upgradesScreen);
    }

    private void HideUpgradesScreen()
    {
        model.upgradesScreen.SetActive(false);
    }

    private void CheckToOpen()
    {
        Coroutiner.StartCoroutine(CheckOpen());
    }

    /// <summary>
    /// Waiting for the end of the frame puts this check after the rest of the frame's work,
    /// including other SCREENS_SET handlers such as the purchase screen's hide.
    /// </summary>
    private IEnumerator CheckOpen()
    {
        yield return new WaitForEndOfFrame();
        if (sceneModel.sceneWindow == SceneWindow.PowerUps)
        {
            DisplayUpgradesScreen();
        }
    }
}
