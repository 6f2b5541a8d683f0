using System.Collections.Generic;
using IoC;

/// <summary>
/// The player's place in the mission sets. The set position and the three goal flags persist; the
/// sets completed and waiting for their level-up reward, and the goals' progress, last for the
/// session.
/// </summary>
public class MissionModel
{
	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	/// <summary>
	/// Why the mission data was last set: at start-up or for a new mission set.
	/// </summary>
	public MissionDataChange missionDataChange;

	private List<MissionSetComplete> completedMissions = new List<MissionSetComplete>();

	/// <summary>
	/// Latest progress reported for goals 0 to 2.
	/// </summary>
	private int[] currentMissionData = new int[3];

	public MissionModel(){}

	/// <summary>
	/// Zero-based index of the current set in MissionData; equal to the set count once all are done.
	/// </summary>
	public int missionSetPosition
	{
		get
		{
			return permanentDataService.missionSetPosition;
		}
		set
		{
			permanentDataService.missionSetPosition = value;
		}
	}

	public bool GetMissionGoalComplete(int goal)
	{
		return permanentDataService.GetMissionGoalComplete(goal);
	}

	public void SetMissionGoalComplete(int goal, bool complete)
	{
		permanentDataService.SetMissionGoalComplete(goal, complete);
	}

	public void SetCurrentMissionData(int goal, int score)
	{
		currentMissionData[goal] = score;
	}

	public int GetCurrentMissionData(int goal)
	{
		return currentMissionData[goal];
	}

	/// <summary>
	/// Oldest first, so the level-up rewards are given in the order the sets were completed.
	/// </summary>
	public List<MissionSetComplete> GetCompletedMissions()
	{
		return completedMissions;
	}

	public void AddCompletedMissionSet(MissionSetComplete missionSetComplete)
	{
		completedMissions.Add(missionSetComplete);
	}

	public void RemoveCompletedMissionSet(MissionSetComplete missionSetComplete)
	{
		completedMissions.Remove(missionSetComplete);
	}

	/// <summary>
	/// The amount each reward names: 250 coins or 1 ruby.
	/// </summary>
	public int GetRewardValue(MissionReward reward)
	{
		switch(reward)
		{
			case MissionReward.Coins250:
				return 250;
			case MissionReward.Ruby1:
				return 1;
			default:
				return 0;
		}
	}
}
