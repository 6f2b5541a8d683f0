/*
 * Hands the popUpData set on this command to the injected PopUpQueueModel, so popUpData must be
 * set before Execute.
 */
using IoC;

public class AddPopupToQueueCommand : Command.ICommand 
{
  [IoC.Inject] public PopUpQueueModel popUpQueueModel {private get; set;} 

	public PopUpData popUpData {private get; set;}

	public AddPopupToQueueCommand()
	{
	}
	
	public void Execute()
	{
		popUpQueueModel.AddPopUp(popUpData);
	}

}
