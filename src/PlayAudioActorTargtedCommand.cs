using Event = UIEventListener;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Plays a combo sound chosen by the current combo amount and tracks it for later cleanup.
/// </summary>
public class PlayAudioActorTargtedCommand : Command.ICommand {    
    public PlayAudioActorTargtedCommand()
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
    /// Gets or sets the combo model.
    /// </summary>
    /// <value>The combo model.</value>
    [IoC.Inject]
    public ComboModel comboModel { private get; set; }
    
    /// <summary>
    /// Executes this instance.
    /// </summary>
    public void Execute()
    {
        Coroutiner.StartCoroutine(PlayAudio());
    }
    
    /// <summary>
    /// Plays the audio.
    /// </summary>
    private IEnumerator PlayAudio()
    {
        // Waiting for the end of the frame lets the combo amount update before it is read.
        yield return new WaitForEndOfFrame();

        // A null name is still passed to the pool, so the audio object null check must handle it.
        GameObject audioObject = Audio(GetAudioName());

        if(audioObject != null)
        {
            AudioSource source = audioObject.GetComponent<AudioSource>();
            source.mute = model.muteSoundEffects;
            source.Play();
            
            AudioSourceWithName sourceWithName = new AudioSourceWithName();
            sourceWithName.audioSource = source;
            // The name is read again after the wait; it must match the pool key used above so the
            // source returns to the right pool.
            sourceWithName.name = GetAudioName();
            model.AddPlayingAudio(sourceWithName);
        }
    }
    
    /// <summary>
    /// Gets the audio name for the current combo amount.
    /// </summary>
    /// <returns>The audio name, or <c>null</c> if there is none.</returns>
    private string GetAudioName()
    {
        // Combo amounts outside 1 to 6 give a null name.
        switch (comboModel.GetComboAmount())
        {
            case 1:
                return "ActorTargeted1";
            case 2:
                return "ActorTargeted2";
            case 3:
                return "ActorTargeted3";
            case 4:
                return "ActorTargeted4";
            case 5:
                return "ActorTargeted5";
            case 6:
                return "ActorTargeted6";
        }
            
    	return null;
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
