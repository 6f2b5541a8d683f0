namespace Command
{
	/// <summary>
	/// Makes a new command for each Build and injects it from the scene's container.
	/// </summary>
	public class CommandFactory : ICommandFactory
	{
		[IoC.Inject]
		public IContainer container { private get; set; }

		public TCommand Build<TCommand>() where TCommand : ICommand, new()
		{
			TCommand command = new TCommand();
			container.Inject(command);
			return command;
		}

		public TCommand Build<TCommand>(System.Func<ICommand> constructor) where TCommand : ICommand
		{
			TCommand command = (TCommand)constructor();
			container.Inject(command);
			return command;
		}
	}
}
