using UnityEngine;

/// <summary>
/// Mute the Music
/// </summary>
public class MuteMusicCommand : Command.ICommand 
{
    public MuteMusicCommand()
    {
    }
    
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
        // This is a toggle, so two mute requests cancel each other out.
        model.muteMusic = !model.muteMusic;

        if(AudioModel.menuMusic != null)
        {
            AudioModel.menuMusic.mute = model.muteMusic;
        }

        // Coin rush music is not touched here, so it keeps its mute state until it is next
        // created.
        if(model.gameMusic != null)
        {
            model.gameMusic.mute = model.muteMusic;
        }
    }
}
