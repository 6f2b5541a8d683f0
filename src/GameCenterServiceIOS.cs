/*
 * Connects achievements and the leaderboard to Game Center through Unity's Social API. The
 * constructor starts authentication and turns on the default achievement completion banner.
 * Reports are skipped in the editor, and each result callback only logs success or failure. Scores
 * go to the highscores board.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;


public class GameCenterServiceIOS : IAchievementLeaderboard
{
	private const string LEADERBOARD = "highscores";

	public GameCenterServiceIOS()
	{
		Social.localUser.Authenticate(ProcessAuthentication);

		//CREATE A STANDARD ACHIEVEMENT POPUP
		GameCenterPlatform.ShowDefaultAchievementCompletionBanner (true);
	}

	public void ShowAchievements()
	{
		Debug.Log("ShowAchievements");
		Social.ShowAchievementsUI();
	}

	public void ShowLeaderboard()
	{
		Debug.Log("ShowLeaderboard");

		Social.ShowLeaderboardUI();
	}

	public void SetAchievement(string achievementId, double progress)
	{
		if (!Application.isEditor)
		{
			// The achievement id and progress are passed on unchanged; Unity's ReportProgress
			// reads progress as a percentage from 0 to 100.
			Social.ReportProgress(achievementId, progress, AchievementReported);
		}
	}

	public void SetLeaderboardScore(int score)
	{
		Debug.Log("set score " + score);

		if (!Application.isEditor)
		{
			Social.ReportScore(score, LEADERBOARD, ScoreReported);
		}
	}

	private void ProcessAuthentication(bool success)
	{
		if (success) {
			Debug.Log("Authenticated, checking achievements");
		}
		else
		{
			Debug.Log("Failed to authenticate");
		}
	}

	private void AchievementReported(bool success)
	{
		if (success)
		{
			Debug.Log("Successfully reported achievement progress");
		}
		else
		{
			Debug.Log("Failed to report achievement");
		}
	}

	private void ScoreReported(bool success)
	{
		if (success)
		{
			Debug.Log ("Score added");
		}
		else
		{
			Debug.Log("Score failed");	
		}
	}

	public bool GetSignedIn()
	{
		// Returns false whatever the authentication result was.
		return false;
	}
}
