// Stand-in for the Vungle video ad plugin for Android: a video is always available, and playing
// one prints it and reports its end through VungleAndroidManager.
using System;
using UnityEngine;

public static class VungleAndroid
{
	public static void init(string appId)
	{
		Engine.output("vungle: initialized " + appId);
	}

	public static bool isVideoAvailable()
	{
		return true;
	}

	public static void playAd(bool rewarded, string tag)
	{
		Engine.output("vungle: video watched");
		VungleAndroidManager.AdEnded();
	}
}

public static class VungleAndroidManager
{
	public static event Action onAdEndEvent;

	internal static void AdEnded()
	{
		if (onAdEndEvent != null) onAdEndEvent();
	}
}
