/*
 * Sets the tutorial flag, then requests the intro scene. SceneController answers GO_TO_INTRO_SCENE
 * by loading it.
 */
using UnityEngine;
using Command;
using IoC;

public class PlayTutorialCommand : ICommand 
{
    [Inject]
    public TutorialModel tutorialModel { private get; set; }


    public void Execute ()
	{
        Debug.Log("PlayTutorialCommand");
        tutorialModel.playTutorial = true;
        Messenger.Broadcast(MessageName.GO_TO_INTRO_SCENE);
	}
}
