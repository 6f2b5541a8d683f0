/*
 * Defines executable commands, a factory that builds them either through a parameterless
 * constructor or a supplied function, and commands that accept injected dependencies.
 */
namespace Command
{
	public interface ICommand
	{
		void Execute();
	}

	public interface ICommandFactory
	{
		TCommand Build<TCommand>() where TCommand : ICommand, new();
		TCommand Build<TCommand>(System.Func<ICommand> constructor) where TCommand : ICommand;
	}

	public interface IInjectableCommand : ICommand
	{
		void Inject<T>(T dependency);
	}
}
