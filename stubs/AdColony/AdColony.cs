// Stand-in for the AdColony video ad SDK: a zone always has a video, and showing it prints the
// zone and reports a video that was watched to the end.
using System;
using UnityEngine;

public static class AdColony
{
	/// <summary>Called when a video closes, with whether it was shown.</summary>
	public static Action<bool> OnVideoFinished;

	public static void Configure(string store, string appId, string zoneId)
	{
		Engine.output("adcolony: configured " + appId + " for " + store);
	}

	public static bool IsVideoAvailable(string zoneId)
	{
		return true;
	}

	public static void ShowVideoAd(string zoneId)
	{
		Engine.output("adcolony: video " + zoneId + " watched");
		if (OnVideoFinished != null) OnVideoFinished(true);
	}
}
