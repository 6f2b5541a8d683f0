using Command;
using IoC;

/// <summary>
/// Routes PLAY_TUTORIAL, sent to replay the tutorial, to PlayTutorialCommand, and the finger
/// pointer's swipes to FingerPointerCommand.
/// </summary>
public class TutorialController : IInitialize
{
	[Inject]
	public ICommandFactory commandFactory { private get; set; }

	private PlayTutorialCommand playTutorialCommand;

	private FingerPointerCommand fingerPointerCommand;

	public void OnInject()
	{
		playTutorialCommand = commandFactory.Build<PlayTutorialCommand>();

		Messenger.AddListener(TutorialMessages.PLAY_TUTORIAL, playTutorialCommand.Execute);

		fingerPointerCommand = commandFactory.Build<FingerPointerCommand>();
		Messenger.AddListener<UnityEngine.Vector3[], float>(TutorialMessages.FINGER_POINTER_SWIPE, FingerPointerSwipe);
		Messenger.AddListener(TutorialMessages.HIDE_FINGER_POINTER, fingerPointerCommand.Hide);
	}

	private void FingerPointerSwipe(UnityEngine.Vector3[] positions, float time)
	{
		fingerPointerCommand.positions = positions;
		fingerPointerCommand.time = time;
		fingerPointerCommand.Execute();
	}
}
