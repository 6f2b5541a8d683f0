/*
 * Broadcasts a backend request to generate an account only when no id/password DTO is stored;
 * otherwise it just logs the existing id.
 */
using UnityEngine;
using IoC;

public class RequestUserAccountCommand : Command.ICommand 
{
	public RequestUserAccountCommand()
	{
	}

	[Inject]
	public UserAccountModel userAccountModel { private get; set; }

	public void Execute ()
	{
		if (userAccountModel.userIdPasswordDTO == null)
		{
			Messenger.Broadcast(MessengerEvents.BACKEND_GENERATE_USER_ACCOUNT);
		}
		else
		{
			Debug.Log("Account already exists: " + userAccountModel.id);
		}
	}
}
