using UnityEngine;

/// <summary>
/// Pause Sound Effects
/// </summary>
public class PauseSoundEffectsCommand : Command.ICommand {    
    /// <summary>
    /// Initializes a new instance of the <see cref="PauseSoundEffectsCommand"/> class.
    /// </summary>
    public PauseSoundEffectsCommand()
    {           
    }
    
    /// <summary>
    /// Gets or sets the model.
    /// </summary>
    /// <value>The model.</value>
	[IoC.Inject]
	public AudioModel audioModel { private get; set; }
    
    /// <summary>
    /// Executes this instance.
    /// </summary>
    public void Execute()
    {
        // The flag is set first so that RemoveAudioWhenItsFinishedPlayingCommand does not pool
        // paused sources, which report isPlaying as false.
        audioModel.soundEffectsPaused = true;

        AudioSourceWithName[] playingAudio = audioModel.GetAllPlayingAudio().ToArray();
        
        for(int x=0; x < playingAudio.Length; x++)
        {
            AudioSource audioSource = playingAudio[x].audioSource;

            if(audioSource.isPlaying)
            {
                audioSource.Pause();
            }
        }
    }
}
