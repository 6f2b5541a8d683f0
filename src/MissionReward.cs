/// <summary>
/// Rewards for a mission set: None, Coins250 or Ruby1, with None as the default.
/// </summary>
public enum MissionReward
{
	None,
	Coins250,
	Ruby1
}
