/*
 * A contract for showing achievements and leaderboards, reporting achievement progress and scores,
 * and checking sign-in.
 */
using UnityEngine;

public interface IAchievementLeaderboard {	
	void ShowAchievements ();
	void SetAchievement (string achievementId, double progress);
	void ShowLeaderboard ();
	void SetLeaderboardScore (int score);
	bool GetSignedIn ();
}
