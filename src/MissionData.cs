using System.Collections.Generic;

/// <summary>
/// The mission sets, loaded once from the QuestSetMissions prefab. Static, so they outlive a scene
/// change and the prefab is not loaded again.
/// </summary>
public static class MissionData
{
	private static List<MissionGoals> missionGoals;

	/// <summary>
	/// Null until the sets have been loaded.
	/// </summary>
	public static List<MissionGoals> GetMissionGoals()
	{
		return missionGoals;
	}

	public static void SetMissionData(List<MissionGoals> missionGoalsList)
	{
		missionGoals = missionGoalsList;
	}
}
