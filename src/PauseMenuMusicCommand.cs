using UnityEngine;
/// <summary>
/// Pause the menu music.
/// </summary>
public class PauseMenuMusicCommand : Command.ICommand 
{    
    public PauseMenuMusicCommand()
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
        // Menu music is held on the static AudioModel field, not on the injected model.
        AudioSource source = AudioModel.menuMusic;

        // Nothing has to be paused when menu music was never created or was destroyed by
        // StopMenuMusicCommand.
        if(source != null)
        {
            if(source.isPlaying)
            {
                source.Pause();
            }
        }
    }
}
