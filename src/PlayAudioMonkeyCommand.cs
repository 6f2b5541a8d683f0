using UnityEngine;
using System.Collections;

public class PlayAudioMonkeyCommand : Command.ICommand {    
    public PlayAudioMonkeyCommand()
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
        Coroutiner.StartCoroutine(PlayAudio());
    }
    
    /// <summary>
    /// Plays the audio.
    /// </summary>
    private IEnumerator PlayAudio()
    {
        // Each cycle waits 10 seconds, plays at most one clip, then starts itself again, so the
        // loop never ends once started.
        yield return new WaitForSeconds(10.0f);
        
        // The exclusive upper bound gives 1 to 5, and only 1 to 3 have clips, so about two cycles
        // in five stay silent.
        int ran = Random.Range(1, 6);
        GameObject audioObject = Audio(GetAudioName(ran));

        if(audioObject != null)
        {
            AudioSource source = audioObject.GetComponent<AudioSource>();
            source.mute = model.muteSoundEffects;
            source.Play();

            AudioSourceWithName sourceWithName = new AudioSourceWithName();
            sourceWithName.audioSource = source;
            sourceWithName.name = GetAudioName(ran);
            model.AddPlayingAudio(sourceWithName);
        }

        // Each call of Execute starts another independent loop, so more calls mean overlapping
        // chatter.
        Coroutiner.StartCoroutine(PlayAudio());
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
                return "Monkey1";
            case 2:
                return "Monkey2";
            case 3:
                return "Monkey3";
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
