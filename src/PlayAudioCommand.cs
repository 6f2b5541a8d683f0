/*
 * Plays one sound effect picked by audioType, which the caller sets before Execute. PlayAudio maps
 * the type to a pool name, takes that object from ObjectPoolModel, mutes it per the model's
 * sound-effect flag, starts it and adds it with its name to the model's playing list, where the
 * pause, resume, mute and removal commands find it. An optional playFromObject also registers the
 * source as stoppable for one play. After each play, a MonkeyHit can chain a second, multiplier
 * sound.
 */
using UnityEngine;

/// <summary>
/// Play an audio clip.
/// </summary>
public class PlayAudioCommand : Command.ICommand 
{    
    /// <summary>
    /// Nothing is set here; the models come from injection and audioType and playFromObject from
    /// the caller.
    /// </summary>
    public PlayAudioCommand()
    {
    }
    
    /// <summary>
    /// Gets or sets the object pool model.
    /// </summary>
    /// <value>The object pool model.</value>
	[IoC.Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }
    
    /// <summary>
    /// Gets or sets the model.
    /// </summary>
    /// <value>The model.</value>
	[IoC.Inject]
	public AudioModel model { private get; set; }

    /// <summary>
    /// Gets or sets the power up model.
    /// </summary>
    /// <value>The power up model.</value>
    [IoC.Inject]
    public PowerUpModel powerUpModel { private get; set; }
    
    /// <summary>
    /// Gets or sets the type.
    /// </summary>
    /// <value>The type.</value>
    public AudioType audioType { private get; set; }

    /// <summary>
    /// Gets or sets the play from object.
    /// </summary>
    /// <value>The play from object.</value>
    public GameObject playFromObject { private get; set; }
    
    /// <summary>
    /// Executes this instance.
    /// </summary>
    public void Execute()
    {
        PlayAudio();
    }
    
    /// <summary>
    /// Plays the audio.
    /// </summary>
    private void PlayAudio()
    {
        // GetAudioName returns null for any AudioType not listed below; if the pool hands back no
        // object, nothing plays and nothing is recorded, but the multiplier check at the end still
        // runs.
        GameObject audioObject = PooledObject(GetAudioName());
        
        if(audioObject != null)
        {
            AudioSource source = audioObject.GetComponent<AudioSource>();
            // Mute is read once at play time; toggling the flag later reaches this source only
            // through the playing list that MuteSoundEffects walks.
            source.mute = model.muteSoundEffects;
            source.Play();

            // The stored name must be the pool name, because
            // RemoveAudioWhenItsFinishedPlayingCommand uses it to return the object to its pool
            // and ResumeSoundEffectsCommand filters on it; audioType has not changed since the
            // lookup above, so this second call gives the same name.
            AudioSourceWithName sourceWithName = new AudioSourceWithName();
            sourceWithName.audioSource = source;
            sourceWithName.name = GetAudioName();
            model.AddPlayingAudio(sourceWithName);

            if(playFromObject != null)
            {
                model.AddStopableAudio(source, playFromObject);
                // Clearing playFromObject after registering means it applies to this one play; a
                // later Execute on the same instance will not attach its sound unless the caller
                // sets it again.
                playFromObject = null;
            }
        }

        PlayMultiplierPowerUpHit();
    }
    
    /// <summary>
    /// Plays the multiplier power up hit.
    /// </summary>
    private void PlayMultiplierPowerUpHit()
    {
        // A MonkeyHit while the multiplier power-up is NotInUse adds a second sound: audioType
        // becomes MultiplierPowerUpHit and PlayAudio runs again. The nested call checks this
        // method once more but no longer matches MonkeyHit, so the chain stops after two sounds.
        if(audioType == AudioType.MonkeyHit && powerUpModel.multiplier == PowerUpInUse.NotInUse)
        {
            // The new type is kept after Execute returns, so a caller reusing this instance must
            // set audioType again before the next MonkeyHit.
            audioType = AudioType.MultiplierPowerUpHit;
            // playFromObject was already cleared above, so the chained sound is never registered
            // as stoppable.
            PlayAudio();
        }
    }

    /// <summary>
    /// Gets the name of the audio.
    /// </summary>
    /// <returns>The audio name.</returns>
    private string GetAudioName()
    {
        // Each case returns the pool name of that sound's object; most equal the enum member's
        // name.
        switch (audioType)
        {
            case AudioType.PistolPop:
                return "PistolPop";
            case AudioType.Coin:
                return "Coin";
            case AudioType.CoinLarge:
                return "CoinLarge";

            case AudioType.EnemyProjectileThrow:
                return "EnemyProjectileThrow";

            case AudioType.WitchDoctorDisappear:
                return "WitchDoctorDisappear";
            case AudioType.TikiTransformation:
                return "TikiTransformation";
            case AudioType.TikiTransformationLava:
                return "TikiTransformationLava";

            case AudioType.PowerUpStart:
                return "PowerUpStart";
            case AudioType.PowerUpCountDown:
                return "PowerUpCountDown";
            case AudioType.PowerUpEnd:
                return "PowerUpEnd";

            case AudioType.CoconutFire:
                return "CoconutFire";
            case AudioType.StaticDouble:
                return "StaticDouble";

            // A few pool names add an Audio suffix (ExplodingBarrel gives ExplodingBarrelAudio,
            // likewise Continue, Purchased and CactusHit), so the enum name cannot be used as the
            // key directly.
            case AudioType.ExplodingBarrel:
                return "ExplodingBarrelAudio";
            case AudioType.CrateSmash:
                return "CrateSmash";
            case AudioType.BarrelSmash:
                return "BarrelSmash"; 

            case AudioType.BoomSplat:
                return "BoomSplat";

            case AudioType.TrapdoorOpen:
                return "TrapdoorOpen";
            case AudioType.TrapdoorClose:
                return "TrapdoorClose";

            // ContinueAudio, PurchasedAudio, MissionSetComplete, PowerUpStart and ButtonResumeGame
            // are the names ResumeSoundEffectsCommand leaves paused; renaming any of them changes
            // that behaviour.
            case AudioType.Continue:
                return "ContinueAudio"; 

            case AudioType.Purchased:
                return "PurchasedAudio"; 

            case AudioType.MissionGoalComplete:
                return "MissionGoalComplete";
            case AudioType.MissionSetComplete:
                return "MissionSetComplete";

            case AudioType.SelectTick:
                return "SelectTick";
            case AudioType.CactusHit:
                return "CactusHitAudio";
            case AudioType.CoinCollectorHit:
                return "CoinCollectorHit";
            case AudioType.MonkeyHit:
                return "MonkeyHit";
            case AudioType.HighScore:
                return "HighScore";

            case AudioType.LavaTouch:
                return "LavaTouch";

            case AudioType.MysteryBox:
                return "MysteryBox";

            case AudioType.BananaSlice:
                return "BananaSlice";
            case AudioType.CoconutSlice:
                return "CoconutSlice";

            case AudioType.Combo1:
                return "Combo1";
            case AudioType.Combo2:
                return "Combo2";
            case AudioType.Combo3:
                return "Combo3";
            case AudioType.BannerAppear:
                return "BannerAppear";
            case AudioType.AreaBannerAppear:
                return "AreaBannerAppear";
            case AudioType.AreaBannerDisappear:
                return "AreaBannerDisappear";
            case AudioType.PlayerHitByProjectile:
                return "PlayerHitByProjectile";

            case AudioType.TreasureChestOpenPositive:
                return "TreasureChestOpenPositive";
            case AudioType.TreasureChestOpenNegative:
                return "TreasureChestOpenNegative";

            case AudioType.RockHammerHit:
                return "RockHammerHit";

            // Also the type PlayMultiplierPowerUpHit switches to after a MonkeyHit.
            case AudioType.MultiplierPowerUpHit:
                return "MultiplierPowerUpHit";

            case AudioType.CoinHookPowerUp:
                return "CoinHookPowerUp";

            case AudioType.CutlassSwipe:
                return "CutlassSwipe";

            case AudioType.CutlassPowerUp:
                return "CutlassPowerUp";

            case AudioType.PistolOneHitShot:
                return "PistolOneHitShot";

            case AudioType.PistolCannon:
                return "PistolCannon";

            case AudioType.DifficultyBanner:
                return "DifficultyBanner";

            case AudioType.CameraZoomIn:
                return "CameraZoomIn";
            case AudioType.CameraZoomOut:
                return "CameraZoomOut";

            case AudioType.DailyChallengePickUp:
                return "DailyChallengePickUp";
            case AudioType.DailyChallengePutDown:
                return "DailyChallengePutDown";
            case AudioType.DailyChallengePowerUp:
                return "DailyChallengePowerUp";

            // Although named as music, this goes through the sound-effect path, so
            // muteSoundEffects rather than muteMusic controls it.
            case AudioType.CannonBossIntroMusic:
                return "CannonBossIntroMusic";
            case AudioType.CannonBossCannonsHit:
                return "CannonBossCannonsHit";
            case AudioType.CannonBossMelonRebound1:
                return "CannonBossMelonRebound1";
            case AudioType.CannonBossMelonRebound2:
                return "CannonBossMelonRebound2";
            case AudioType.CannonBossMelonRebound3:
                return "CannonBossMelonRebound3";
            case AudioType.CannonBossMelonRebound4:
                return "CannonBossMelonRebound4";
            case AudioType.CannonBossMelonRebound5:
                return "CannonBossMelonRebound5";
            case AudioType.CannonBossCannonFire:
                return "CannonBossCannonFire";
            case AudioType.CannonBossBarrelRotate:
                return "CannonBossBarrelRotate";
            case AudioType.CannonBossMelonLockon:
                return "CannonBossMelonLockon";
            case AudioType.CannonBossFailPhase:
                return "CannonBossFailPhase";
            case AudioType.CannonBossLaugh:
                return "CannonBossLaugh";
            case AudioType.CannonBossDeath:
                return "CannonBossDeath";
            case AudioType.CannonBossHurt:
                return "CannonBossHurt";
            case AudioType.CannonBossHurt2:
                return "CannonBossHurt2";
            case AudioType.CannonBossHurt3:
                return "CannonBossHurt3";
            case AudioType.CannonBossDazed:
                return "CannonBossDazed";
            case AudioType.CannonBossLife1:
                return "CannonBossLife1";
            case AudioType.CannonBossLife2:
                return "CannonBossLife2";
            case AudioType.CannonBossLife3:
                return "CannonBossLife3";
            case AudioType.CannonBossRemoved:
                return "CannonBossRemoved";
            
            case AudioType.ButtonResumeGame:
                return "ButtonResumeGame";
        }

        // Unlisted types fall through to null, which becomes the pool lookup key.
        return null;
    }
    
    /// <summary>
    /// Pooleds the object.
    /// </summary>
    /// <returns>The object.</returns>
    /// <param name="type">Type.</param>
    private GameObject PooledObject(string type)
    {
        // Objects taken here go back to the pool under the name recorded in the playing list, once
        // RemoveAudioWhenItsFinishedPlayingCommand sees they have stopped.
        return objectPoolModel.GetObjectForType(type, true);
    }
}
