/// <summary>
/// After injection, subscribes the difficulty increase to SIEGE_AREA_COMPLETE, so each completed
/// siege area raises the difficulty by one after a delay.
/// </summary>
public class DifficultyController : IoC.IInitialize {
	
	public DifficultyController()
	{
	}
	
	[IoC.Inject]
	public Command.ICommandFactory commandFactory{private get; set;}
	
	public void OnInject()
	{
		BuildCommands();
	}
	
	private void BuildCommands()
	{
		Command.ICommand increaseDifficultyCommand = commandFactory.Build<IncreaseDifficultyCommand>();
		Messenger.AddListener("SIEGE_AREA_COMPLETE", increaseDifficultyCommand.Execute);
	}
}
