using UnityEngine;

/// <summary>
/// Play the background Game music.
/// </summary>
public class PlayGameMusicCommand : Command.ICommand 
{    
    public PlayGameMusicCommand()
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
    /// Gets or sets the music type.
    /// </summary>
    /// <value>The type.</value>
    public MusicType musicType { private get; set; }
    
    /// <summary>
    /// Executes this instance.
    /// </summary>
    public void Execute()
    {
        // Menu music is stopped before game music starts, so the two never play together.
        Messenger.Broadcast("STOP_MENU_MUSIC");

        // While the player is inside the coin area, coin rush music is chosen whatever musicType
        // says.
        if(powerUpModel.coinArea == PowerUpInUse.InUse)
        {
            CoinRushMusic();
        }
        else if(musicType == MusicType.GameMusic)
        {
            GameMusic();
        }
        else if(musicType == MusicType.CoinRushMusic)
        {
            CoinRushMusic();
        }
    }
    
    /// <summary>
    /// Plays the game music.
    /// </summary>
    private void GameMusic()
    {
        AudioSource source = PlayMusic(model.gameMusic, "GameMusic");
        model.gameMusic = source;
    }

    /// <summary>
    /// Plays the coin rush music
    /// </summary>
    private void CoinRushMusic()
    {
        // Game music is paused through the message bus before coin rush music starts.
        Messenger.Broadcast("PAUSE_GAME_MUSIC");
        AudioSource source = PlayMusic(model.coinRushMusic, "CoinRushMusic");
        model.coinRushMusic = source;
    }
    
    /// <summary>
    /// Plays the music.
    /// </summary>
    private AudioSource PlayMusic(AudioSource source, string track)
    {
        if(source == null)
        {
            GameObject audioObject = Audio(track);
            source = audioObject.GetComponent<AudioSource>();
            source.loop = true;
            source.mute = model.muteMusic;
        }

        // A muted source is not started, so unmuting alone does not start music that has never
        // been played.
        if(!model.muteMusic && !source.isPlaying)
        {
            source.Play();
        }

        return source;
    }
    
    /// <summary>
    /// Audio the specified type.
    /// </summary>
    /// <returns>The audio.</returns>
    /// <param name="type">Type.</param>
    private GameObject Audio(string type)
    {
        return objectPoolModel.GetObjectForType(type, true);
    }
}
