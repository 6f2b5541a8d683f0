using UnityEngine;

/// <summary>
/// Mute on Off the sound effects
/// </summary>
public class MuteSoundEffects : Command.ICommand 
{
    public MuteSoundEffects()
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
        model.muteSoundEffects = !model.muteSoundEffects;

        // Only the sources tracked in the playing list get the new state; later effects read the
        // flag when they start.
        AudioSourceWithName[] playingAudio = model.GetAllPlayingAudio().ToArray();

        for(int x=0; x < playingAudio.Length; x++)
        {
            playingAudio[x].audioSource.mute = model.muteSoundEffects;
        }
    }
}
