/*
 * Shows and hides a smart-size AdMob banner through AdMobPlugin; the banner view is created once
 * per process, and later instances only show or hide it.
 */
using UnityEngine;
using IoC;

public class AdMobAndroid : IInitialize, IBannerAd
{
	private static bool created = false;

	private const string ID = "YOUR_ADMOB_BANNER_ID";

	public void OnInject()
	{
		GameObject gameObject = new GameObject();
		gameObject.AddComponent<AdMobPlugin>();

		// created is static, so only the first OnInject creates the banner view; every call still
		// adds an AdMobPlugin component.
		if(!created)
		{
			created = true;
			AdMobPlugin.CreateBannerView(ID, AdMobPlugin.AdSize.SmartBanner, false);
		}
	}
	
	public void StartAdBanner()
	{
		AdMobPlugin.ShowBannerView();
	}
	
	public void StopAdBanner()
	{
		AdMobPlugin.HideBannerView();
	}
}
