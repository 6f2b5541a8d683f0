using Command;
using IoC;

/// <summary>
/// Routes PLAY_TUTORIAL, sent to replay the tutorial, to PlayTutorialCommand.
/// </summary>
public class TutorialController : IInitialize
{
	[Inject]
	public ICommandFactory commandFactory { private get; set; }

	private PlayTutorialCommand playTutorialCommand;

	public void OnInject()
	{
		playTutorialCommand = commandFactory.Build<PlayTutorialCommand>();

		Messenger.AddListener(TutorialMessages.PLAY_TUTORIAL, playTutorialCommand.Execute);
	}
}
