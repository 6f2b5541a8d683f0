using Command;
using IoC;
using UnityEngine;

/// <summary>
/// A step of the tutorial, run when the camera has reached the step's tutorial area: it shows its
/// first message with the finger pointer on the area's first actor, and from then on the step has
/// started. Complete hides the message and the pointer and reports the step complete, which ends
/// the area.
/// </summary>
public abstract class TutorialStepBaseCommand : ICommand
{
	[Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	protected bool tutorialStepStart;

	public virtual void Execute()
	{
		DisplayFirstMessage();
	}

	protected virtual void DisplayFirstMessage()
	{
		tutorialStepStart = true;
		ActorBase[] actors = generateAreaModel.currentArea.gameObject.GetComponentsInChildren<ActorBase>(false);
		if (actors.Length > 0)
		{
			Messenger.Broadcast<Vector3>(TutorialMessages.FINGER_POINTER_TAP, actors[0].transform.position);
		}
	}

	protected void Complete()
	{
		tutorialStepStart = false;
		CleanUp();
		Messenger.Broadcast(TutorialMessages.TUTORIAL_STEP_COMPLETE);
	}

	protected virtual void CleanUp()
	{
		Messenger.Broadcast(TutorialMessages.HIDE_POPUP_TEXT);
		Messenger.Broadcast(TutorialMessages.HIDE_FINGER_POINTER);
	}
}
