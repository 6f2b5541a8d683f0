/*
 * On injection, builds one DisplayPlayWithYourFriendsCommand and runs its Execute every time
 * POWERUP_SCREEN is broadcast.
 */
using IoC;

public class PlayWithYourFriendsController : IInitialize
{
  [IoC.Inject] public Command.ICommandFactory commandFactory{ private get; set; } 

	public PlayWithYourFriendsController()
	{
	}
	
	public void OnInject()
	{
		BuildCommands();
	}
	
	private void BuildCommands()
	{
		Command.ICommand command;
		
		command = commandFactory.Build<DisplayPlayWithYourFriendsCommand>();
		Messenger.AddListener("POWERUP_SCREEN", command.Execute);

	}
}
