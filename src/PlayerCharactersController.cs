/// <summary>
/// Runs the character setup once, at injection time, so the character registry is filled before
/// the player model or any screen reads it.
/// </summary>
public class PlayerCharactersController : IoC.IInitialize
{
  [IoC.Inject] public Command.ICommandFactory commandFactory{ private get; set; } 

	public PlayerCharactersController()
	{
	}
	
	public void OnInject()
	{
		BuildCommands();
	}
	
	/// <summary>
	/// The command is built through the factory so its injected model and data service are set
	/// before Execute runs.
	/// </summary>
	private void BuildCommands()
	{
		Command.ICommand command;
		
		command = commandFactory.Build<SetUpPlayerCharactersCommand>();
		command.Execute();
	}
}
