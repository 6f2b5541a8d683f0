/*
 * Returns finished sound-effect objects to the pool and drops them from the audio model's playing
 * list, skipping the sweep entirely while sound effects are paused.
 */
using UnityEngine;

/// <summary>
/// Remove audio when its finished playing.
/// </summary>
public class RemoveAudioWhenItsFinishedPlayingCommand : Command.ICommand 
{    
    public RemoveAudioWhenItsFinishedPlayingCommand()
    {           
    }

    /// <summary>
    /// Gets or sets the model.
    /// </summary>
    /// <value>The model.</value>
	[IoC.Inject]
	public AudioModel audioModel { private get; set; }

    [IoC.Inject]
    public ObjectPoolModel objectPoolModel { private get; set; }
    
    /// <summary>
    /// Executes this instance.
    /// </summary>
    public void Execute()
    {
        // Paused sources report isPlaying as false, so sweeping while paused would pool sounds
        // that ResumeSoundEffectsCommand is meant to restart.
        if(!audioModel.soundEffectsPaused)
        {
            // Iterates a copy, since RemovePlayingAudio changes the model's list during the loop.
            AudioSourceWithName[] playingAudio = audioModel.GetAllPlayingAudio().ToArray();
            
            for(int x=0; x < playingAudio.Length; x++)
            {
                AudioSourceWithName sourceWithName = playingAudio[x];
                AudioSource audioSource = playingAudio[x].audioSource;
                if(audioSource.isPlaying == false)
                {
                    if(audioSource.gameObject != null)
                    {
                        if (objectPoolModel != null)
                        {
                            objectPoolModel.PoolObject(audioSource.gameObject, sourceWithName.name);
                            audioModel.RemovePlayingAudio(sourceWithName);
                        }
                    }
                }
            }
        }
    }
}
