using System.Collections;
using UnityEngine;

/// <summary>
/// Fade in game music.
/// </summary>
public class FadeInGameMusicCommand : Command.ICommand {    
    public FadeInGameMusicCommand()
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
    /// Gets or sets the music type.
    /// </summary>
    /// <value>The type.</value>
    public MusicType musicType { private get; set; }

    /// <summary>
    /// Executes this instance.
    /// </summary>
    public void Execute()
    {
        Coroutiner.StartCoroutine(SelectAudio());
    }
    
    /// <summary>
    /// Selects the audio.
    /// </summary>
    private IEnumerator SelectAudio()
    {
        // The short delay runs before any source lookup, so a source created or paused elsewhere
        // in that window is the one this command sees.
        yield return new WaitForSeconds(0.2f);

        if(musicType == MusicType.GameMusic)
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
        Messenger.Broadcast("PAUSE_GAME_MUSIC");
        AudioSource source = PlayMusic(model.coinRushMusic, "CoinRushMusic");
        model.coinRushMusic = source;
    }
    
    /// <summary>
    /// Plays the music.
    /// </summary>
    private AudioSource PlayMusic(AudioSource source, string track)
    {
        // A missing source is taken from the pool and set to loop; an existing one keeps its
        // current settings.
        if(source == null)
        {
            GameObject audioObject = Audio(track);
            source = audioObject.GetComponent<AudioSource>();
            source.loop = true;
            // A source created while music is muted is still stored, so a later unmute through
            // MuteMusicCommand can reach it.
            source.mute = model.muteMusic;
        }

        if(!model.muteMusic && !source.isPlaying)
        {
            source.Play();
            // The fade starts only for a source that was just started; one that is already playing
            // keeps its volume.
            Coroutiner.StartCoroutine(FadeIn(source));
        }

        return source;
    }

    /// <summary>
    /// Fade In music source.
    /// </summary>
    /// <returns>IEnumerator</returns>
    /// <param name="music">AudioSource</param>
    private IEnumerator FadeIn(AudioSource music)
    {
        // At 0.002 per frame the fade takes 500 frames, about 8.3 seconds at 60 frames per second.
        float i = 0;
        while(i < 1)
        {
            i += 0.002f;
            music.volume = i;
            yield return null;
        }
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
