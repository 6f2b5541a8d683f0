/*
 * Fulfils the achievement and leaderboard interface with no effect: every method does nothing and
 * GetSignedIn reports false.
 */
using UnityEngine;
using IoC;

public class TencentAchievements : IAchievementLeaderboard
{

	public TencentAchievements(){}
	
	public void ShowAchievements()
	{
		
	}
	
	public void SetAchievement(string achievementId, double progress)
	{

	}
	
	public void ShowLeaderboard()
	{
		
	}

	public void SetLeaderboardScore(int score)
	{
		
	}

	public bool GetSignedIn()
	{
		return false;
	}
}
