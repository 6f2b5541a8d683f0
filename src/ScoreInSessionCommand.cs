/*
 * Mission check: broadcasts the goal id with the current session's score, and signals completion
 * once it reaches amount.
 */
using Command;
using IoC;
using UnityEngine;

public class ScoreInSessionCommand : Command.ICommand, IMissionCommand
{
	[Inject]
	public ScoreModel model { private get; set; }
	
	public int amount { private get; set; }
	public int goal { private get; set; }

	public void Execute()
	{
		int scoreInSession = model.scoreInSession;
		Messenger.Broadcast<int, int>(Notifications.MISSION_GOAL_DATA, goal, scoreInSession);

		if (scoreInSession >= amount)
		{
			Messenger.Broadcast<int>(Notifications.MISSION_GOAL_COMPLETE, goal);
		}
	}
}
