using UnityEngine;
/// <summary>
/// Play the background music.
/// </summary>
public class PlayMenuMusicCommand : Command.ICommand 
{    
    public PlayMenuMusicCommand()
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
    /// Executes this instance.
    /// </summary>
    public void Execute()
    {
        AudioSource source = AudioModel.menuMusic;

        if(source == null)
        {
            GameObject audioObject = Audio("MenuMusic");
            // The menu music object survives scene loads, so the menu tune carries on across
            // scenes until StopMenuMusicCommand destroys it.
            GameObject.DontDestroyOnLoad(audioObject);
            source = audioObject.GetComponent<AudioSource>();
            source.loop = true;
            AudioModel.menuMusic = source;
            source.mute = model.muteMusic;
        
            // A new source is played even when muted, unlike the game music commands.
            source.Play();
        }

        // This also resumes an existing source that was paused by PauseMenuMusicCommand.
        if(source != null)
        {
            if(!source.isPlaying)
            {
                source.Play();
            }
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
