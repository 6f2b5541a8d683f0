/*
 * Mission check on power-ups collected in the current session, either for one type or summed over
 * every type. It broadcasts progress for the goal and signals completion once the count reaches
 * amount. A MysteryBox type is never tracked here.
 */
using System;
using Command;
using UnityEngine;
using IoC;

public class PowerUpCollectedInSessionMissionCommand : Command.ICommand, IMissionCommand
{
	[Inject]
	public PowerUpModel model { private get; set; }
	
	public int amount { private get; set; }
	public int goal { private get; set; }

	public InGamePowerUpType powerUpType { private get; set; }

	public void Execute()
	{
		// Exits without broadcasting any progress, so such a goal never completes through this
		// command.
		if (powerUpType == InGamePowerUpType.MysteryBox)
		{
			return;
		}

		int powerUpAmount = PowerUpAmount();

		Messenger.Broadcast<int, int>(Notifications.MISSION_GOAL_DATA, goal, powerUpAmount);

		if (powerUpAmount >= amount)
		{
			Messenger.Broadcast<int>(Notifications.MISSION_GOAL_COMPLETE, goal);
		}
	}

	private int PowerUpAmount()
	{
		int amount = 0;
		if (powerUpType == InGamePowerUpType.Any)
		{
			amount = TotalPowerUpsCollectedInMission();
		}
		else
		{
			amount = model.GetPowerUpCollectedInSession(powerUpType);
		}

		return amount;
	}

	/// <summary>
	/// Enum.GetValues returns every defined value, including Any and MysteryBox, so the sum adds
	/// whatever the model reports for those as well.
	/// </summary>
	private int TotalPowerUpsCollectedInMission()
	{
		int amount = 0;

		var allTypes = Enum.GetValues(typeof(InGamePowerUpType));
		foreach (InGamePowerUpType type in allTypes)
		{
			amount += model.GetPowerUpCollectedInSession(type);
		}
		return amount;
	}
}
