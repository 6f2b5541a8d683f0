using UnityEngine;
/// <summary>
/// Stop the menu music.
/// </summary>
public class StopMenuMusicCommand : Command.ICommand 
{    
    public StopMenuMusicCommand()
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
        // This stops the menu music and destroys its object instead of returning it to the pool.
        if(AudioModel.menuMusic != null)
        {
            if(AudioModel.menuMusic.gameObject != null)
            {
                AudioModel.menuMusic.Stop();
                GameObject.Destroy(AudioModel.menuMusic.gameObject);
            }
        }
    }
}
