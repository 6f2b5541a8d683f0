using System.Collections.Generic;

/// <summary>
/// The mission sets in order, as set on the QuestSetMissions prefab's MissionMediator.
/// </summary>
[System.Serializable]
public class MissionSetList
{
	public List<MissionGoals> missionGoals;
}
