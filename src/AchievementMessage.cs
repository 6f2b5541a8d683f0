/// <summary>
/// String keys for achievement requests sent through the Messenger; each value equals its name.
/// </summary>
public class AchievementMessage
{
	public const string SHOW_ACHIEVEMENTS = "SHOW_ACHIEVEMENTS";
	public const string AWARD_ACHIEVEMENT = "AWARD_ACHIEVEMENT";
	public const string SHOW_ACHIEVEMENT_LEADERBOARD = "SHOW_ACHIEVEMENT_LEADERBOARD";
}
