/*
 * Clears every pop-up from the queue model, then broadcasts the close-pop-up message.
 */
using UnityEngine;

public class RemoveAllPopUpsCommand : Command.ICommand
{
	[IoC.Inject] public PopUpQueueModel popUpQueueModel{ private get; set;}
	public  PopUpData    popUpData     { private get; set; }

	public void Execute ()
	{
		popUpQueueModel.RemoveAllPopUps ();

		Messenger.Broadcast (Messages.PopUpQueueCommands.CLOSE_POP_UP);
	}
}
