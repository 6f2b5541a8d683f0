/*
 * Wires audio messages to audio commands and runs a cleanup command on every tick. OnInject builds
 * each command once through the command factory and registers Messenger listeners. Some listeners
 * are bound straight to a command's Execute, and others go to private handlers that set a
 * command's fields before executing it. One PlayAudioCommand and one PlayGameMusicCommand instance
 * serve all calls, so each handler writes the values it passes in before Execute and overwrites
 * whatever an earlier call left.
 */
using UnityEngine;

public class AudioController : IoC.IInitialize, ITickable
{
    [IoC.Inject] public Command.ICommandFactory commandFactory {private get; set;}
    
    /// <summary>
    /// Shared by both music handlers; only the musicType written before Execute differs between
    /// them.
    /// </summary>
    private PlayGameMusicCommand playGameMusicCommand;
    private PlayAudioCommand playAudioCommand;
    private Command.ICommand playAudioActorTargtedCommand;
    private Command.ICommand playAudioFootStepsCommand;
    private Command.ICommand playAudioStartButtonSoundCommand;
    private StopAudioCommand stopAudioCommand;
    private RemoveAudioWhenItsFinishedPlayingCommand removeAudioWhenItsFinishedPlayingCommand;
    
    public void OnInject()
    {
        BuildCommands();
    }
    
    void BuildCommands()
    {
        playGameMusicCommand = commandFactory.Build<PlayGameMusicCommand>();
        Messenger.AddListener("PLAY_GAME_MUSIC", PlayGameMusic);
        Messenger.AddListener("PLAY_COIN_RUSH_MUSIC", PlayCoinRushMusic);
        // The run's start countdown and the resume countdown also start game music, through the
        // same handler as PLAY_GAME_MUSIC.
        Messenger.AddListener("START_COUNTDOWN", PlayGameMusic);
        Messenger.AddListener("START_GAME_COUNTDOWN", PlayGameMusic);

        var stopCoinRushMusicCommand = commandFactory.Build<StopCoinRushMusicCommand>();
        Messenger.AddListener("STOP_COIN_RUSH_MUSIC", stopCoinRushMusicCommand.Execute);
        
        var fadeInGameMusicCommand = commandFactory.Build<FadeInGameMusicCommand>();
        Messenger.AddListener("FADE_IN_GAME_MUSIC", fadeInGameMusicCommand.Execute);
        
        var pauseGameMusicCommand = commandFactory.Build<PauseGameMusicCommand>();
        Messenger.AddListener("PAUSE_GAME_MUSIC", pauseGameMusicCommand.Execute);
        
        var playMenuMusicCommand = commandFactory.Build<PlayMenuMusicCommand>();
        Messenger.AddListener("PLAY_MENU_MUSIC", playMenuMusicCommand.Execute);

        var pauseMenuMusicCommand = commandFactory.Build<PauseMenuMusicCommand>();
        Messenger.AddListener("PAUSE_MENU_MUSIC", pauseMenuMusicCommand.Execute);

        var stopMenuMusicCommand = commandFactory.Build<StopMenuMusicCommand>();
        Messenger.AddListener("STOP_MENU_MUSIC", stopMenuMusicCommand.Execute);
        
        var muteMusicCommand = commandFactory.Build<MuteMusicCommand>();
        Messenger.AddListener("MUTE_MUSIC", muteMusicCommand.Execute);
        
        var muteSoundEffectsCommand = commandFactory.Build<MuteSoundEffects>();
        Messenger.AddListener("MUTE_SOUND_EFFECTS", muteSoundEffectsCommand.Execute);
        
        var pauseSoundEffectsCommand = commandFactory.Build<PauseSoundEffectsCommand>();
        // Sound effects pause and resume on the game's own PAUSE_GAME and RESUME_GAME messages
        // rather than on audio-specific ones.
        Messenger.AddListener("PAUSE_GAME", pauseSoundEffectsCommand.Execute);
        var resumeSoundEffectsCommand = commandFactory.Build<ResumeSoundEffectsCommand>();
        Messenger.AddListener("RESUME_GAME", resumeSoundEffectsCommand.Execute);

        // These four commands are kept in fields because PlayAudio picks one of them per call, by
        // audio type.
        playAudioCommand = commandFactory.Build<PlayAudioCommand>();
        playAudioActorTargtedCommand = commandFactory.Build<PlayAudioActorTargtedCommand>();
        playAudioFootStepsCommand = commandFactory.Build<PlayAudioFootStepsCommand>();
        playAudioStartButtonSoundCommand = commandFactory.Build<PlayAudioStartButtonSoundCommand>();
        Messenger.AddListener<AudioType>("PLAY_AUDIO", PlayAudio);
        Messenger.AddListener<AudioType, GameObject>("PLAY_STOPPABLE_AUDIO", PlayStoppableAudio);

        stopAudioCommand = commandFactory.Build<StopAudioCommand>();
        Messenger.AddListener<GameObject>("STOP_AUDIO", StopAudio);


        // Not tied to any message; Tick executes it on every call.
        removeAudioWhenItsFinishedPlayingCommand = commandFactory.Build<RemoveAudioWhenItsFinishedPlayingCommand>();
    }

    void PlayGameMusic()
    {
        MusicType musicType = MusicType.GameMusic;
        // Written on every call because the same command instance also serves PlayCoinRushMusic
        // with a different type.
        playGameMusicCommand.musicType = musicType;
        playGameMusicCommand.Execute();
    }

    void PlayCoinRushMusic()
    {
        MusicType musicType = MusicType.CoinRushMusic;
        playGameMusicCommand.musicType = musicType;
        playGameMusicCommand.Execute();
    }
    void PlayAudio (AudioType audioType)
    {
        // ActorTargeted, Footsteps and StartGameSound each have a dedicated command; every other
        // type goes to the shared PlayAudioCommand.
        if (audioType == AudioType.ActorTargeted) {
            playAudioActorTargtedCommand.Execute();
        }
        else if (audioType == AudioType.Footsteps) {
            playAudioFootStepsCommand.Execute();
        }
        else if (audioType == AudioType.StartGameSound) {
            playAudioStartButtonSoundCommand.Execute();
        }

        else {
            // Cleared so the game object from an earlier PlayStoppableAudio call does not stay set
            // on the shared command.
            playAudioCommand.playFromObject = null;
            playAudioCommand.audioType = audioType;
            playAudioCommand.Execute();
        }
    }

    /// <summary>
    /// Always goes through the shared PlayAudioCommand with the given object, even for audio types
    /// that PlayAudio would send to a dedicated command.
    /// </summary>
    void PlayStoppableAudio (AudioType audioType, GameObject playFromObject)
    {
        playAudioCommand.playFromObject = playFromObject;
        playAudioCommand.audioType = audioType;
        playAudioCommand.Execute();
    }

    /// <summary>
    /// StopAudioCommand takes the audio source stored for this object from the model and stops it
    /// if one exists.
    /// </summary>
    void StopAudio (GameObject stopFromObject)
    {
        stopAudioCommand.stopFromObject = stopFromObject;
        stopAudioCommand.Execute();
    }

    public void Tick(float delta)
    {   
        removeAudioWhenItsFinishedPlayingCommand.Execute();
    }

}
