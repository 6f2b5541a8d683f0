/*
 * Takes the stoppable audio source stored for the given object from the model and stops it when
 * one exists.
 */
using UnityEngine;

public class StopAudioCommand : Command.ICommand 
{
    [IoC.Inject] public AudioModel model {private get; set;}
    public GameObject stopFromObject {private get; set;}

    public void Execute()
    {
        AudioSource audioSource = model.PopStoppableAudio(stopFromObject);
        if (audioSource != null) {
            audioSource.Stop();
        }
    }
}
