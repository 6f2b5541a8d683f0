/*
 * Connects achievements and the leaderboard to Google Play Games. The first OnInject activates the
 * platform and signs in only if the saved achievementsPreviousLogin flag says the user signed in
 * before. Auth starts sign-in and stores an action to run once it succeeds; ProcessAuthentication
 * then reloads player prefs, sets the static signedIn and auth flags, saves the login flag and
 * broadcasts SHOW_ACHIEVEMENT_ICON. After the achievements UI opens, a coroutine polls the sign-in
 * state.
 */
using UnityEngine;
using System.Collections;
using IoC;
using GooglePlayGames;
public class GooglePlayAndroid : IInitialize, IAchievementLeaderboard
{
	[Inject] public IPermanentDataService permanentDataService { private get; set; }
	[Inject] public Services.PermanentData.IPlayerPrefs playerPrefs { private get; set; }

	private const string LEADERBOARD = "YOUR_LEADERBOARD_ID";
	private static bool active = false;
	private static bool auth;

	/// <summary>
	/// Holds one pending action; a second Auth call before sign-in completes replaces the first.
	/// </summary>
	private System.Action afterAuth;

	public void OnInject()
	{
		if(!active)
		{
			PlayGamesPlatform.Activate();
			LoginUser();
			active = true;
		}
	}

	void LoginUser()
	{
		if(permanentDataService.achievementsPreviousLogin && !signedIn)
		{
			Auth();
		}
}

	IEnumerator CheckIfUserIsLoggedIn()
	{
		// Checks every half second: while the user stays authenticated the coroutine schedules
		// itself again, and once not, it clears both flags and the saved login and broadcasts the
		// Google Plus icon message.
		yield return new WaitForSeconds(0.5f);
		if(!((PlayGamesLocalUser)Social.localUser).authenticated)
		{
			signedIn = false;
			auth = false;
			permanentDataService.achievementsPreviousLogin = false;
			Messenger.Broadcast("SHOW_GOOGLE_PLUS_ICON ");
		}
		else
		{
			Coroutiner.StartCoroutine(CheckIfUserIsLoggedIn());
		}
	}

	public bool GetSignedIn()
	{
		return signedIn;
	}
	
	/// <summary>
	/// Returns true only when already authenticated, so the caller shows its UI at once; otherwise
	/// it starts sign-in, returns false, and ProcessAuthentication runs the given action on
	/// success.
	/// </summary>
	bool Auth(System.Action action = null)
	{
		if (!auth ){
			afterAuth = action;
			Social.localUser.Authenticate(ProcessAuthentication);
			return false;
		}
		else
		{
			return true;
		}
	}

	public void ShowAchievements()
	{
		// When not signed in, sign-in starts with no pending action, so the achievements UI does
		// not open afterwards.
		if(!signedIn)
		{
			Auth();
		}
		else if(Auth(Social.ShowAchievementsUI))
		{
			Social.ShowAchievementsUI();
			Coroutiner.StartCoroutine(CheckIfUserIsLoggedIn());
		}
	}

	public void ShowLeaderboard()
	{
		
		if (Auth(Social.ShowLeaderboardUI)){
			Social.ShowLeaderboardUI();
		}
	}

	public void SetAchievement(string achievementId, double progress)
	{
		// Achievement ids are converted to their Google Play form before reporting.
		string achievement = AchievementTypes.ConvertAchievementTypeForGooglePlay(achievementId);
		if (!Application.isEditor)
		{
			Social.ReportProgress(achievement, progress, AchievementReported);
		}
	}

	public void SetLeaderboardScore(int score)
	{
		if (!Application.isEditor)
			Social.ReportScore(score, LEADERBOARD, ScoreReported);
	}
	
	/// <summary>
	/// Static, so the sign-in state is shared by all instances.
	/// </summary>
	private static bool signedIn;
	private void ProcessAuthentication(bool success)
	{
		if (success) {
			playerPrefs.Load();
			signedIn = true;
			auth = true;
			permanentDataService.achievementsPreviousLogin = true;
			Messenger.Broadcast("SHOW_ACHIEVEMENT_ICON");

			if(afterAuth != null)
			{
				afterAuth.Invoke();
			}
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
}
