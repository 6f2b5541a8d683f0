/*
 * Saves the id/password DTO received from the backend into the user account model and logs its id;
 * the DTO property must be set before Execute.
 */
using UnityEngine;
using IoC;
using Backend.Shared.Model;

public class StoreUserAccountDetailsCommand : Command.ICommand 
{
	public StoreUserAccountDetailsCommand() 
	{
	}

	[Inject]
	public UserAccountModel userAccountModel { private get; set; }

	public UserIdPasswordDTO userIdPasswordDTO { private get; set; }

	public void Execute ()
	{
		Debug.Log("User Account : " + userIdPasswordDTO.id);
		userAccountModel.userIdPasswordDTO = userIdPasswordDTO;
	}
}
