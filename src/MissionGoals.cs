/// <summary>
/// One mission set: three goals, and the reward for completing all three.
/// </summary>
[System.Serializable]
public class MissionGoals
{
	public MissionGoal firstGoal;
	public MissionGoal secondGoal;
	public MissionGoal thridGoal;
	public MissionReward missionReward;
}
