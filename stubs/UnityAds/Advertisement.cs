// Stand-in for the Unity Ads SDK's Advertisement and ShowOptions (its enums are among the game's
// files): a video is always ready, and showing one prints it and reports it finished.
using System;

namespace UnityEngine.Advertisements
{
	public class ShowOptions
	{
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isSupported
		{
			get { return true; }
		}

		public static void Initialize(string appId, bool testMode)
		{
			Engine.output("unity ads: initialized " + appId);
		}

		public static bool isReady()
		{
			return true;
		}

		public static void Show(string zoneId, ShowOptions options)
		{
			Engine.output("unity ads: video watched");
			if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
		}
	}
}
