// Stand-in for Prime31's Twitter plugin for Android: the login dialog signs in, answering
// through TwitterManager as the native plugin does; what is posted or requested is printed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public static class TwitterAndroid
	{
		private static bool loggedIn;

		public static void init(string consumerKey, string consumerSecret, string callbackUrlScheme)
		{
		}

		public static bool isLoggedIn()
		{
			return loggedIn;
		}

		public static void showLoginDialog(bool inBrowser)
		{
			loggedIn = true;
			Engine.output("twitter: signed in");
			AbstractManager.UnitySendMessage(typeof(TwitterManager), "loginSucceeded", "player");
		}

		public static void postStatusUpdate(string status)
		{
			Engine.output("twitter: post \"" + status + "\"");
		}

		public static void performRequest(string methodType, string path, Dictionary<string, string> parameters)
		{
			Engine.output("twitter: " + methodType + " " + path);
		}
	}

	/// <summary>Receives the Twitter plugin's answers by method name.</summary>
	public class TwitterManager : AbstractManager
	{
		public static event Action<string> loginSucceededEvent;

		public static event Action<string> loginFailedEvent;

		public void loginSucceeded(string username)
		{
			if (loginSucceededEvent != null) loginSucceededEvent(username);
		}
	}
}
