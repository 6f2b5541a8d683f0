/*
 * Restarts every sound in the audio model's playing list except a few one-off names, then clears
 * the paused flag so the finished-audio sweep runs again.
 */
using UnityEngine;

/// <summary>
/// Resume Sound Effects
/// </summary>
public class ResumeSoundEffectsCommand : Command.ICommand {    
    public ResumeSoundEffectsCommand()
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
        AudioSourceWithName[] playingAudio = audioModel.GetAllPlayingAudio().ToArray();
        
        for(int x=0; x < playingAudio.Length; x++)
        {
            // These are pool names from PlayAudioCommand; matching sounds stay paused and, once
            // the flag below is cleared, are swept back to the pool as not playing.
            if (playingAudio[x].name != "ContinueAudio" &&
				playingAudio[x].name != "PurchasedAudio" &&
                playingAudio[x].name != "MissionSetComplete" &&
                playingAudio[x].name != "PowerUpStart" &&
                playingAudio[x].name != "ButtonResumeGame")
            {
                playingAudio[x].audioSource.Play();
            }
        }
        
        audioModel.soundEffectsPaused = false;
    }
}
