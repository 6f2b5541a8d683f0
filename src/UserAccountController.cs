/*
 * Connects account commands to messages once injection completes. OnInject builds the commands
 * through the factory and routes STORE_USER_ACCOUNT_DATA through a handler that sets the DTO and
 * executes. SET_USER_ACCOUNT_DATA calls its command directly, and the account request runs once at
 * the end.
 */
using UnityEngine;
using IoC;
using Backend.Shared.Model;

public class UserAccountController : IInitialize
{
	private StoreUserAccountDetailsCommand storeUserAccountDetailsCommand;

	public UserAccountController()
	{
	}

	[Inject]
	public Command.ICommandFactory commandFactory { private get; set; }

	public void OnInject()
	{
		BuildCommands();
	}

	private void BuildCommands()
	{
		storeUserAccountDetailsCommand = commandFactory.Build<StoreUserAccountDetailsCommand>();
		Messenger.AddListener<UserIdPasswordDTO> (MessengerEvents.STORE_USER_ACCOUNT_DATA, StoreUserAccountDetailsCommand);

		Command.ICommand setUserAccountDataCommand = commandFactory.Build<SetUserAccountDataCommand>();
		Messenger.AddListener(MessengerEvents.SET_USER_ACCOUNT_DATA, setUserAccountDataCommand.Execute);

		// Runs last, so both listeners above are already registered if a reply comes back through
		// the messenger.
		RequestUserAccountCommand requestUserAccountCommand = commandFactory.Build<RequestUserAccountCommand>();
		// After building with IoC Request a user Account if required
		requestUserAccountCommand.Execute ();
	}

	private void StoreUserAccountDetailsCommand(UserIdPasswordDTO userIdPasswordDTO)
	{
		storeUserAccountDetailsCommand.userIdPasswordDTO = userIdPasswordDTO;
		storeUserAccountDetailsCommand.Execute ();
	}
}
