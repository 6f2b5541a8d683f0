/*
 * Mission check: reports progress 1 if every weekly challenge token has been collected and 0
 * otherwise, and signals completion only in the first case.
 */
using Command;
using IoC;
using UnityEngine;

public class WeeklyChallengeCompleteMissionCommand : Command.ICommand, IMissionCommand
{
	[Inject]
	public WeeklyChallengeModel weeklyChallengeModel { private get; set; }
	
	public int amount { private get; set; }
	public int goal { private get; set; }

	public void Execute()
	{
		bool complete = weeklyChallengeModel.CollectedAllTokens();
		int total = complete ? 1 : 0;
		Messenger.Broadcast<int, int>(Notifications.MISSION_GOAL_DATA, goal, total);

		// The goal completes on the collected-all result alone; amount is never compared here.
		if (complete)
		{
			Messenger.Broadcast<int>(Notifications.MISSION_GOAL_COMPLETE, goal);
		}
	}
}
