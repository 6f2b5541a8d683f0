/*
 * Mission check: broadcasts the goal id with mystery boxes bought in this mission, then signals
 * completion once that count reaches amount.
 */
using Command;
using IoC;
using UnityEngine;

public class MysteryBoxMissionCommand : Command.ICommand, IMissionCommand
{
	[Inject]
	public MysteryBoxModel model { private get; set; }
	
	public int amount { private get; set; }
	public int goal { private get; set; }

	public void Execute()
	{
		int mysteryBoxPurchasedInMission = model.mysteryBoxPurchasedInMission;
		Messenger.Broadcast<int, int>(Notifications.MISSION_GOAL_DATA, goal, mysteryBoxPurchasedInMission);

		if (mysteryBoxPurchasedInMission >= amount)
		{
			Messenger.Broadcast<int>(Notifications.MISSION_GOAL_COMPLETE, goal);
		}
	}
}
