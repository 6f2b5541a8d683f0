using Event = UIEventListener;

public class BuyCutlassInGameController : IoC.IInitialize {
    public BuyCutlassInGameController()
    {
    }
            
    /// <summary>
    /// Gets or sets the command factory.
    /// </summary>
    /// <value>The command factory.</value>
	[IoC.Inject]
	public Command.ICommandFactory commandFactory { private get; set; }

	/// <summary>
	/// Raises the inject event.
	/// </summary>
	public void OnInject()
	{
		BuildCommands();
	}			

	/// <summary>
	/// Builds the commands.
	/// </summary>
	private void BuildCommands()
	{
        // One command instance is built and shared by every CHEST_SPLAT message.
        Command.ICommand applicationPauseCommand = commandFactory.Build<BuyCutlassInGameChestSplatCommand>();
        Messenger.AddListener("CHEST_SPLAT", applicationPauseCommand.Execute);
	}
}
