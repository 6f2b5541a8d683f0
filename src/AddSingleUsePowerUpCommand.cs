/*
 * Grants one single-use power-up of the type set in singleUse before Execute. A mystery box is not
 * counted; it is announced by broadcast instead.
 */
using UnityEngine;

public class AddSingleUsePowerUpCommand : Command.ICommand
{
	[IoC.Inject] public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }

	public PowerUpSingleUse singleUse { private get; set; }

	public void Execute ()
	{
		if (singleUse == PowerUpSingleUse.MysteryBox) 
		{
			Messenger.Broadcast(Messages.SingleUsePowerUpCommands.POWER_UP_MYSTERY_BOX);
		} 
		else 
		{
			powerUpSingleUseModel.IncreaseSingleUseAmount (singleUse, 1);
		}
	}
}
