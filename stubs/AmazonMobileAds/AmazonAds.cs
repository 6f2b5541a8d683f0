// Stand-in for the Amazon Mobile Ads component: the object it is added to becomes the current
// one; a requested interstitial is ready at once, and banners and interstitials are printed.
using UnityEngine;

[StandIn]
public class AmazonAds : MonoBehaviour
{
	public static AmazonAds current;

	public string AppKey;
	public bool TestMode;
	private bool interstitialReady;

	private void Awake()
	{
		current = this;
	}

	public void RequestInterstitials()
	{
		interstitialReady = true;
	}

	public bool IsInterstitialReady()
	{
		return interstitialReady;
	}

	public void ShowInterstitials()
	{
		interstitialReady = false;
		Engine.output("amazon ads: interstitial watched");
	}

	public void CreateBanner()
	{
		Engine.output("amazon ads: banner shown");
	}

	public void DestroyBanner()
	{
		Engine.output("amazon ads: banner removed");
	}
}
