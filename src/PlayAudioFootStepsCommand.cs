using UnityEngine;

/// <summary>
/// Play footsteps audio.
/// </summary>
public class PlayAudioFootStepsCommand : Command.ICommand {    
    public PlayAudioFootStepsCommand()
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
        // The upper bound of Random.Range for integers is exclusive, so the value is 1 to 4 and
        // every value maps to a clip.
        int ran = Random.Range(1, 5);

        GameObject audioObject = Audio(GetAudioName(ran));
        
        if(audioObject != null)
        {
            AudioSource source = audioObject.GetComponent<AudioSource>();
            source.mute = model.muteSoundEffects;
            source.Play();

            AudioSourceWithName sourceWithName = new AudioSourceWithName();
            sourceWithName.audioSource = source;
            // The name is recomputed from the same number, so it always matches the pool key
            // above.
            sourceWithName.name = GetAudioName(ran);
            model.AddPlayingAudio(sourceWithName);


        }
    }
    
    /// <summary>
    /// Gets the audio name for the given random number.
    /// </summary>
    /// <returns>The audio name, or <c>null</c> if there is none.</returns>
    private string GetAudioName(int ran)
    {
        switch (ran)
        {
            case 1:
                return "Footsteps1";
            case 2:
                return "Footsteps2";
            case 3:
                return "Footsteps3";
            case 4:
                return "Footsteps4";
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
