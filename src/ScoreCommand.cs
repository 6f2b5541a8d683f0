/*
 * Mission check: broadcasts the goal id with the total scored during the mission, and signals
 * completion once it reaches amount.
 */
using Command;
using IoC;
using UnityEngine;

public class ScoreCommand : Command.ICommand, IMissionCommand
{
	[Inject]
	public ScoreModel model { private get; set; }
	
	public int amount { private get; set; }
	public int goal { private get; set; }
	
	public void Execute ()
	{
		int scoreInMission = model.totalEverScoredInMission;
		Messenger.Broadcast<int, int>(Notifications.MISSION_GOAL_DATA, goal, scoreInMission);

		if (scoreInMission >= amount)
		{
			Messenger.Broadcast<int>(Notifications.MISSION_GOAL_COMPLETE, goal);
		}
	}
}
