using UnityEngine;
/// <summary>
/// Play audio when we load the next scene.
/// </summary>
public class PlayAudioStartButtonSoundCommand : Command.ICommand 
{    
    public PlayAudioStartButtonSoundCommand()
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
        AudioSource source = AudioModel.playButtonEffect;
        Debug.Log("PlayAudioStartButtonSoundCommand");
        if(source == null)
        {
            GameObject audioObject = Audio("StartGameSound");
            // The start sound survives the scene load it announces, so it can finish playing
            // across the change.
            GameObject.DontDestroyOnLoad(audioObject);
            source = audioObject.GetComponent<AudioSource>();
            source.loop = false;
            // The source is held statically and reused. It is never added to the playing list, so
            // effect pause, resume and mute do not reach it.
            AudioModel.playButtonEffect = source;
            source.mute = model.muteSoundEffects;
        
            source.Play();
        }
        else
        {
            // A reused source keeps the mute state it was given at creation.
            source.Play();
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
