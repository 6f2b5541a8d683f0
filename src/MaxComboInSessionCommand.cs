/*
 * Mission check: broadcasts the goal id with the session's max-combo count, then signals
 * completion when that count reaches amount.
 */
using Command;
using IoC;
using UnityEngine;

public class MaxComboInSessionCommand : Command.ICommand, IMissionCommand
{
	[Inject]
	public ComboModel model { private get; set; }
	
	public int amount { private get; set; }
	public int goal { private get; set; }

	public void Execute()
	{
		int totalAmountOfMaxCombosInGameSession = model.totalAmountOfMaxCombosInGameSession;
		Messenger.Broadcast<int, int>(Notifications.MISSION_GOAL_DATA, goal, totalAmountOfMaxCombosInGameSession);

		// For example, amount 3 completes once three max combos have happened this session.
		if (totalAmountOfMaxCombosInGameSession >= amount)
		{
			Messenger.Broadcast<int>(Notifications.MISSION_GOAL_COMPLETE, goal);
		}
	}
}
