/*
 * Shows short boss-battle prompt banners. DISPLAY_TAP_BANNER and DISPLAY_WAIT_BANNER each set a
 * localized title, which notifies the view, then resize the background and broadcast a silent
 * pop-up. The tap prompt gets a length of 0.7 and the wait prompt 0.8.
 */
using UnityEngine;
using IoC;

public class BossBannerTapPopUpPresentation : AbstractPresentation, IInitialize
{
    public readonly string titleTextPropertyChanged = "titleTextPropertyChanged";

    public GameObject banner;
    public GameObject background;
    
    private string _title;
    public string title
    {
        get { return _title; }
        private set
        {
            _title = value;
            UpdateProperty(titleTextPropertyChanged);
        }
    }

    public void OnInject()
    {
        Messenger.AddListener("DISPLAY_TAP_BANNER", DisplayTabBanner);
        Messenger.AddListener("DISPLAY_WAIT_BANNER", DisplayWaitBanner);
    }

    private void DisplayTabBanner()
    {
        title = Localization.instance.Get("cannonBossBattleTap");
        // The background is 400 wide for the tap text and 200 for the wait text; height 78 and
        // depth 1 stay the same.
        background.transform.localScale = new Vector3(400f, 78f, 1f);
        DisplayBossBanner(0.7f, AudioType.None);
    }

    private void DisplayWaitBanner()
    {
        title = Localization.instance.Get("bossBattleWait");
        background.transform.localScale = new Vector3(200f, 78f, 1f);
        DisplayBossBanner(0.8f, AudioType.None);
    }

    private void DisplayBossBanner(float time, AudioType audio)
    {
        PopUpData popUpData = new PopUpData();
        popUpData.popUp = banner;
        popUpData.length = time;
        popUpData.audioType = audio;

        Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", popUpData);
    }
}
