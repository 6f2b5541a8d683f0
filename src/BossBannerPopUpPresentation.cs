/*
 * Handles the boss intro and outro banner. On DISPLAY_BOSS_INTRO_BANNER it asks views to refresh
 * the title, broadcasts a forced pop-up, and pauses game music, restarting it later from a
 * coroutine. Title, boss name and audio are chosen from the current area type and from whether
 * that boss's state is Complete, so one banner serves both the cannon and kraken bosses. The title
 * is not stored; the view pulls it through GetTitle.
 */
using System.Collections;
using UnityEngine;
using IoC;

public class BossBannerPopUpPresentation : AbstractPresentation, IInitialize
{
    public readonly string titleTextPropertyChanged = "titleTextPropertyChanged";

    public GameObject banner;
    
    [Inject]
    public CannonBossModel cannonBossModel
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
    public IGenerateAreaModel generateAreaModel
    {
        private get;
        set;
    }

    public void OnInject()
    {
        Messenger.AddListener("DISPLAY_BOSS_INTRO_BANNER", DisplayBossBanner);
    }

    private void DisplayBossBanner()
    {
        // Fired before the pop-up is broadcast, so a bound view can reread GetTitle and
        // GetBossName for the current boss state first.
        UpdateProperty(titleTextPropertyChanged);
        
        PopUpData popUpData = new PopUpData();
        popUpData.popUp = banner;
        // This is the only pop-up in these files that sets forceOverride.
        popUpData.forceOverride = true;
        popUpData.length = 1.95f;
        popUpData.audioType = Audio();
        Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", popUpData);

        PauseMusic();
    }

    private void PauseMusic()
    {
        Messenger.Broadcast("PAUSE_GAME_MUSIC");
        // PlayMusic waits 2.6 seconds with WaitForSeconds, which uses scaled time, so with
        // timeScale at 0 the music does not resume until time runs again.
        Coroutiner.StartCoroutine(PlayMusic());
    }

    private IEnumerator PlayMusic()
    {
        yield return new WaitForSeconds(2.6f);
        Messenger.Broadcast("PLAY_GAME_MUSIC");
    }

    private AudioType Audio()
    {
        // Defaults to the intro music, which covers both an unfinished boss and an area that is
        // neither boss type. Only a completed boss switches to the HighScore sound.
        AudioType audio = AudioType.CannonBossIntroMusic;

        if(generateAreaModel.IsCannonBossArea())
        {
            if(cannonBossModel.state == CannonBossState.Complete)
            {
                audio = AudioType.HighScore; 
            }
        }
        else if(generateAreaModel.IsKrakenBossArea())
        {
            if(krakenBossModel.state == KrakenBossState.Complete)
            {
                audio = AudioType.HighScore; 
            }
        }

        return audio;
    }

    /// <summary>
    /// Both boss types share the cannonBossBattleOutro and cannonBossBattleIntro keys, and any
    /// non-boss area falls back to the intro text.
    /// </summary>
    public string GetTitle()
    {
        if(generateAreaModel.IsCannonBossArea())
        {
            if(cannonBossModel.state == CannonBossState.Complete)
            {
                return Localization.instance.Get("cannonBossBattleOutro");
            }
            else
            {
                return Localization.instance.Get("cannonBossBattleIntro");
            }
        }
        else if(generateAreaModel.IsKrakenBossArea())
        {
            if(krakenBossModel.state == KrakenBossState.Complete)
            {
                return Localization.instance.Get("cannonBossBattleOutro");
            }
            else
            {
                return Localization.instance.Get("cannonBossBattleIntro");
            }
        }

        return Localization.instance.Get("cannonBossBattleIntro");
    }

    public string GetBossName()
    {
        if(generateAreaModel.IsCannonBossArea())
        {
            return Localization.instance.Get("cannonBossName");
        }
        else if(generateAreaModel.IsKrakenBossArea())
        {
            return Localization.instance.Get("krakenBossName");
        }

        // Outside either boss area the name is empty.
        return string.Empty;
    }

    public bool IsKrakenBoss()
    {
        return generateAreaModel.IsKrakenBossArea();
    }

    public bool IsTencentPlatform()
    {
        return BuildVersion.IsTencentPlatform();
    }
}
