// Stand-in for the AdMob banner plugin's component: the banner is printed as it is created,
// shown and hidden.
using UnityEngine;

[StandIn]
public class AdMobPlugin : MonoBehaviour
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public static void CreateBannerView(string id, AdSize size, bool atTop)
	{
		Engine.output("admob: banner " + id + " created");
	}

	public static void ShowBannerView()
	{
		Engine.output("admob: banner shown");
	}

	public static void HideBannerView()
	{
		Engine.output("admob: banner hidden");
	}
}
