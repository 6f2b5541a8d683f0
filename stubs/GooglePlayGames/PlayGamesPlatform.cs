// Stand-in for the Google Play Games plugin: activating it makes its user the engine's social
// user, and signing in signs in. The multiplayer types are named by the plugin's delegates only.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public static class PlayGamesPlatform
	{
		public static void Activate()
		{
			Social.localUser = new PlayGamesLocalUser();
		}
	}

	public class PlayGamesLocalUser : ILocalUser
	{
		public bool authenticated { get; private set; }

		public void Authenticate(Action<bool> callback)
		{
			Engine.output("google play games: signed in");
			authenticated = true;
			callback(true);
		}
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}

	public class TurnBasedMatch
	{
	}
}
