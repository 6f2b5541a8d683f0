using System.Collections.Generic;
using Command;
using IoC;
using UnityEngine;

/// <summary>
/// Routes PLAY_TUTORIAL, sent to replay the tutorial, to PlayTutorialCommand. In the game it runs
/// the tutorial: each tutorial area's step starts when the camera has reached the area, and a
/// completed step ends its area; after the last one the tutorial is stored as done. It also shows
/// the finger pointer that the tutorial asks for, and hands the other hints' swipes to
/// FingerPointerCommand.
/// </summary>
public class TutorialController : IInitialize
{
	[Inject]
	public ICommandFactory commandFactory { private get; set; }

	[Inject]
	public TutorialModel tutorialModel { private get; set; }

	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }

	[Inject]
	public ScreenModel screenModel { private get; set; }

	[Inject]
	public IAnalytics analytics { private get; set; }

	private PlayTutorialCommand playTutorialCommand;
	private FingerPointerCommand fingerPointerCommand;

	/// <summary>
	/// The steps in the order of the tutorial areas, built on the first one, as they belong to the
	/// game scene.
	/// </summary>
	private List<ICommand> steps;

	public void OnInject()
	{
		playTutorialCommand = commandFactory.Build<PlayTutorialCommand>();

		Messenger.AddListener(TutorialMessages.PLAY_TUTORIAL, playTutorialCommand.Execute);

		Messenger.AddListener("END_AREA_MOVEMENT", StartStep);
		Messenger.AddListener(TutorialMessages.TUTORIAL_STEP_COMPLETE, StepComplete);

		Messenger.AddListener<Vector3>(TutorialMessages.FINGER_POINTER_TAP, FingerPointerTap);
		fingerPointerCommand = commandFactory.Build<FingerPointerCommand>();
		Messenger.AddListener<Vector3[], float>(TutorialMessages.FINGER_POINTER_SWIPE, FingerPointerSwipe);
		Messenger.AddListener(TutorialMessages.HIDE_FINGER_POINTER, HideFingerPointer);
	}

	/// <summary>
	/// While the tutorial plays, every area the camera reaches after the intro is a tutorial area.
	/// </summary>
	private void StartStep()
	{
		if (tutorialModel.playTutorial)
		{
			if (steps == null)
			{
				steps = new List<ICommand> { commandFactory.Build<TutorialStepTwoCommand>() };
			}
			if (tutorialModel.tutorialStep < steps.Count)
			{
				steps[tutorialModel.tutorialStep].Execute();
			}
		}
	}

	/// <summary>
	/// The step moves on before its area ends, so the next area generated is the next step's area,
	/// or once the tutorial is done the run's first area.
	/// </summary>
	private void StepComplete()
	{
		tutorialModel.tutorialStep++;
		if (tutorialModel.tutorialStep >= steps.Count)
		{
			tutorialModel.playTutorial = false;
			analytics.LogEvent("TUTORIAL_COMPLETE");
			Messenger.Broadcast(TutorialMessages.TUTORIAL_COMPLETED);
		}
		Messenger.Broadcast("FINISH_TUTORIAL_AREA");
	}

	private void FingerPointerTap(Vector3 position)
	{
		FingerPointer(position);
	}

	private void FingerPointerSwipe(Vector3[] positions, float time)
	{
		fingerPointerCommand.positions = positions;
		fingerPointerCommand.time = time;
		fingerPointerCommand.Execute();
	}

	private void HideFingerPointer()
	{
		fingerPointerCommand.Hide();
		if (tutorialModel.pointer != null)
		{
			objectPoolModel.PoolObject(tutorialModel.pointer, ObjectPoolTypes.FINGER_POINTER);
			tutorialModel.pointer = null;
		}
	}

	/// <summary>
	/// The pointer from its pool, on the pop-up panel over that point of the world, as the target
	/// markers are placed.
	/// </summary>
	private GameObject FingerPointer(Vector3 position)
	{
		if (tutorialModel.pointer == null)
		{
			tutorialModel.pointer = objectPoolModel.GetObjectForType(ObjectPoolTypes.FINGER_POINTER, false);
			tutorialModel.pointer.transform.parent = screenModel.popUpPanel.transform;
		}
		tutorialModel.pointer.transform.localPosition = ScreenPosition(position);
		return tutorialModel.pointer;
	}

	private Vector3 ScreenPosition(Vector3 position)
	{
		Vector3 screenPosition = Camera.main.WorldToScreenPoint(position);
		return new Vector3(screenPosition.x, -Screen.height + screenPosition.y, 0);
	}
}
