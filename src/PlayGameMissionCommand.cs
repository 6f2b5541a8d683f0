/*
 * Mission check: broadcasts the goal id with the player's consecutive login count, and signals
 * completion once that count reaches amount.
 */
using Command;
using IoC;
using UnityEngine;

public class PlayGameMissionCommand : Command.ICommand, IMissionCommand
{
	[Inject]
	public DailyRewardModel dailyRewardModel { private get; set; }
	
	public int amount { private get; set; }
	public int goal { private get; set; }

	public void Execute()
	{
		int consecutiveLogins = dailyRewardModel.consecutiveLogins;
		Messenger.Broadcast<int, int>(Notifications.MISSION_GOAL_DATA, goal, consecutiveLogins);

		if (consecutiveLogins >= amount)
		{
			Messenger.Broadcast<int>(Notifications.MISSION_GOAL_COMPLETE, goal);
		}
	}
}
