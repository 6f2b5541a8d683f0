/*
 * Mission check: broadcasts the goal id with coins spent during the mission, and signals
 * completion once that total reaches amount.
 */
using Command;
using IoC;
using UnityEngine;

public class SpendCoinsCommand : Command.ICommand, IMissionCommand
{
	[Inject]
	public CoinsModel coinModel { private get; set; }
	
	public int amount { private get; set; }
	public int goal { private get; set; }

	public void Execute()
	{
		int coinsSpentInMission = coinModel.playerCoinsSpentInMission;
		Messenger.Broadcast<int, int>(Notifications.MISSION_GOAL_DATA, goal, coinsSpentInMission);

		if (coinsSpentInMission >= amount)
		{
			Messenger.Broadcast<int>(Notifications.MISSION_GOAL_COMPLETE, goal);
		}
	}
}
