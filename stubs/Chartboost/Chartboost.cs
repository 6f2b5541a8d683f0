// Stand-in for the Chartboost SDK: an interstitial is shown at once, printed, and closed when
// its view is over, through the same events the SDK raises; the back key finds no advert open.
using System;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");

		private readonly string name;

		private CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	[StandIn]
	public class Chartboost : MonoBehaviour
	{
		public static event Action<CBLocation> didDisplayInterstitial;
		public static event Action<CBLocation> didCloseInterstitial;
		public static event Action<CBLocation> didClickInterstitial;
		public static event Action<CBLocation> didDismissInterstitial;

		private static bool cached;

		public static void cacheInterstitial(CBLocation location)
		{
			cached = true;
		}

		public static bool hasInterstitial(CBLocation location)
		{
			return cached;
		}

		public static void showInterstitial(CBLocation location)
		{
			cached = false;
			Engine.output("chartboost: interstitial at " + location + " watched");
			if (didDisplayInterstitial != null) didDisplayInterstitial(location);
			if (didCloseInterstitial != null) didCloseInterstitial(location);
		}
	}

	public static class CBExternal
	{
		/// <summary>True when an open advert took the back key.</summary>
		public static bool onBackPressed()
		{
			return false;
		}
	}
}
