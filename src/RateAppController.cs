/*
 * Builds the two rate-app commands once on injection and subscribes them: DisplayRateAppCommand to
 * GAME_OVER_SCREEN and RateAppCompleteCommand to NEVR_RATE_APP. Every later broadcast reuses the
 * same instance.
 */
using IoC;

public class RateAppController : IInitialize
{
	[Inject] public Command.ICommandFactory commandFactory { private get; set; }

	public void OnInject()
	{
		BuildCommands();
	}

	private void BuildCommands()
    {
        Command.ICommand command = commandFactory.Build<DisplayRateAppCommand>();
        Messenger.AddListener(Events.GAME_OVER_SCREEN, command.Execute);

        Command.ICommand command2 = commandFactory.Build<RateAppCompleteCommand>();
        Messenger.AddListener(Events.NEVR_RATE_APP, command2.Execute);
    }
}
