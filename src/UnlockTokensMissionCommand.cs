using Command;
using IoC;
using UnityEngine;

/// <summary>
/// Mission check: broadcasts the goal id with the number of tokens of the configured kind the
/// player holds now, and signals completion once that number reaches amount.
/// </summary>
public class UnlockTokensMissionCommand : Command.ICommand, IMissionCommand
{
	[Inject]
	public UnlockTokenModel unlockTokenModel { private get; set; }

	public UnlockToken unlockToken { private get; set; }

	public int amount { private get; set; }
	public int goal { private get; set; }

	public void Execute()
	{
		
		int tokenAmount = unlockTokenModel.GetUnlockTokens(unlockToken);
		Messenger.Broadcast<int, int>(Notifications.MISSION_GOAL_DATA, goal, tokenAmount);
		
		if (tokenAmount >= amount)
		{
			Messenger.Broadcast<int>(Notifications.MISSION_GOAL_COMPLETE, goal);
		}

	}
}
