/*
 * Shows a bottom-left banner on Windows Phone, starting with the Windows ad control and switching
 * to AdMob when that control reports an error. The switch is kept in the static advertType, so
 * later starts and stops on any instance target AdMob. StartAdBanner shows a banner at most once
 * per instance, while StopAdBanner removes whichever banner type is current.
 */
using UnityEngine;
using IoC;
using Prime31.WinPhoneAdProxy;
using Prime31.WinPhoneAdMob;

public class BannerAdvertWindowsPhone : IInitialize, IBannerAd
{
	/// <summary>
	/// Set by the first StartAdBanner and not cleared here, so later starts on the same instance do
	/// nothing.
	/// </summary>
	private bool advert;

	enum AdType
	{
		Windows,
		AdMob
	}
	
	private static AdType advertType = AdType.Windows;

	private const string AD_MOB_ID = "YOUR_ADMOB_BANNER_ID";

	private static WinPhoneAdConfig config;
	
	public void OnInject()
	{
		Debug.Log("BannerAdvertWindowsPhone OnInject");
		WinPhoneAd.adErrorOccurredEvent += WinAdsEmptyUseAdmob;
		Messenger.AddListener("SCENE_CHANGE", Clean);
	}
	
	private void Clean()
	{
		// Unhooked on scene change so this instance stops switching providers after it leaves the
		// scene.
		WinPhoneAd.adErrorOccurredEvent -= WinAdsEmptyUseAdmob;
	}

	public void StartAdBanner() 
	{
		if(!advert)
		{
			advert = true;
			
			if(advertType == AdType.Windows)
				DisplayWindowsAdvert();
			else if(advertType == AdType.AdMob)
				DisplayAdmob();
		}
	}
	
	public void StopAdBanner() 
	{
		if(advertType == AdType.Windows)
			HideWindowsAdvert();
		else if(advertType == AdType.AdMob)
			HideAdMob();
	}

	private void DisplayWindowsAdvert() 
	{
		GenerateWinAppConfig();
		WinPhoneAd.createAdControl(config);
	}

	private void GenerateWinAppConfig()
	{
		// config is static and built lazily once, then reused by every Windows ad control.
		if(config == null)
		{
			config = new WinPhoneAdConfig();
			config.adUnitId = "YOUR_WINPHONE_AD_UNIT_ID";
			config.applicationId = "YOUR_WINPHONE_AD_APPLICATION_ID";		
			config.height = 80f;
			config.width = 480f;
			config.margins = new RectOffset(0, 0, 0, 0);
			config.horizontalAlignment = WinPhoneAdHorizontalAlignment.Left;
			config.verticalAlignment = WinPhoneAdVerticalAlignment.Bottom;
			config.isAutoRefreshEnabled = true;
		}
	}

	private void HideWindowsAdvert()
	{
		WinPhoneAd.removeAd();
	}

	/// <summary>
	/// Any error from the Windows control removes it and shows AdMob instead; the event arguments
	/// are ignored.
	/// </summary>
	private void WinAdsEmptyUseAdmob(string arg1, System.Exception arg2, string arg3)
	{
		HideWindowsAdvert();
		advertType = AdType.AdMob;
		DisplayAdmob();
	}

	private void DisplayAdmob() 
	{
		Debug.Log ("Display admob");
		WinPhoneAdMob.createBanner(AD_MOB_ID, AdFormat.Banner, AdHorizontalAlignment.Left, AdVerticalAlignment.Bottom, false);
	}
	
	private void HideAdMob()
	{
		WinPhoneAdMob.removeBanner();
	}
}
