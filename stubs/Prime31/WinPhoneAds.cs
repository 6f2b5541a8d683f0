// Stand-in for Prime31's Windows Phone ad plugins: the Windows ad control proxy and AdMob.
// Banners are printed as they are created and removed; the ad control raises no error.
using System;
using UnityEngine;

namespace Prime31.WinPhoneAdProxy
{
	public enum WinPhoneAdHorizontalAlignment
	{
		Left
	}

	public enum WinPhoneAdVerticalAlignment
	{
		Bottom
	}

	public class WinPhoneAdConfig
	{
		public string adUnitId;
		public string applicationId;
		public float height;
		public float width;
		public RectOffset margins;
		public WinPhoneAdHorizontalAlignment horizontalAlignment;
		public WinPhoneAdVerticalAlignment verticalAlignment;
		public bool isAutoRefreshEnabled;
	}

	public static class WinPhoneAd
	{
		public static event Action<string, Exception, string> adErrorOccurredEvent;

		public static void createAdControl(WinPhoneAdConfig config)
		{
			Engine.output("windows phone ad: banner " + config.adUnitId + " shown");
		}

		public static void removeAd()
		{
			Engine.output("windows phone ad: banner removed");
		}
	}
}

namespace Prime31.WinPhoneAdMob
{
	public enum AdFormat
	{
		Banner
	}

	public enum AdHorizontalAlignment
	{
		Left
	}

	public enum AdVerticalAlignment
	{
		Bottom
	}

	public static class WinPhoneAdMob
	{
		public static void createBanner(string id, AdFormat format, AdHorizontalAlignment horizontal, AdVerticalAlignment vertical, bool option)
		{
			Engine.output("windows phone admob: banner " + id + " shown");
		}

		public static void removeBanner()
		{
			Engine.output("windows phone admob: banner removed");
		}
	}
}
