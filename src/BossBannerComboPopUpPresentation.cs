/*
 * Shows a timed boss banner on DISPLAY_SWIPE_BANNER, titled with how many exploding barrels
 * remain. The count comes from the cannon boss model by default and from the kraken boss model in
 * a kraken area. Setting title fires titleTextPropertyChanged, so a bound view can refresh before
 * the pop-up is broadcast.
 */
using UnityEngine;
using IoC;

public class BossBannerComboPopUpPresentation : AbstractPresentation, IInitialize
{
    public readonly string titleTextPropertyChanged = "titleTextPropertyChanged";
    
    public GameObject banner;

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

    [Inject]
    public IGenerateAreaModel generateAreaModel
    {
        private get;
        set;
    }

    [Inject]
    public KrakenBossModel krakenBossModel
    {
        private get;
        set;
    }

    [Inject]
    public CannonBossModel cannonBossModel
    {
        private get;
        set;
    }

    public void OnInject()
    {
        Messenger.AddListener("DISPLAY_SWIPE_BANNER", DisplaySwipeBanner);
    }

    private void DisplaySwipeBanner()
    {
        int actorsRemaining = cannonBossModel.actorsRemaining;

        if(generateAreaModel.IsKrakenBossArea())
        {
            actorsRemaining = krakenBossModel.actorsRemaining;
        }

        string bossBattleHit = Localization.instance.Get("bossBattleHit");
        string barrelName = Localization.instance.Get("ActorNameExploadableBarrel");
        // The localized bossBattleHit text is used as a format string, with the remaining count as
        // argument 0 and the barrel name as argument 1; a count of 3 fills {0} with "3".
        title = string.Format(bossBattleHit, actorsRemaining.ToString(), barrelName);
        
        // Broadcast with a length of 10 and no audio; unlike the intro banner, forceOverride is
        // left unset.
        DisplayBossBanner(10f, AudioType.None);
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
