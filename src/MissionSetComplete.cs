/// <summary>
/// Reports a finished mission set: its reward, the reward value and the set's position.
/// </summary>
public struct MissionSetComplete
{
	public MissionReward reward;
	public int rewardValue;
	public int missionSetPosition;
}
