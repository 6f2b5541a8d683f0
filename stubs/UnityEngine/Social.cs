// Stand-in for the Unity engine's Social API (the platform's sign-in, achievements and
// leaderboards): sign-in signs in, reports succeed, and the platform's own screens are printed.
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);

		bool authenticated { get; }
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	public static class GameCenterPlatform
	{
		public static void ShowDefaultAchievementCompletionBanner(bool value)
		{
		}
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Social
	{
		private class LocalUser : ILocalUser
		{
			public bool authenticated { get; private set; }

			public void Authenticate(Action<bool> callback)
			{
				authenticated = true;
				// Sign-in always succeeds at once in this stub, unlike Unity, where the platform
				// decides and the callback can report false.
				callback(true);
			}
		}

		public static ILocalUser localUser { get; set; } = new LocalUser();

		public static void ShowAchievementsUI()
		{
			Engine.output("social: achievements shown");
		}

		public static void ShowLeaderboardUI()
		{
			Engine.output("social: leaderboard shown");
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Engine.output("social: achievement " + achievementID + " at " + progress);
			callback(true);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Engine.output("social: score " + score + " on " + board);
			callback(true);
		}
	}
}
