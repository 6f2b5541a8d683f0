/*
 * Fulfils the banner, interstitial and video advert interfaces with no effect: no ad shows, the
 * back press is not claimed and no video is available.
 */
using UnityEngine;
using IoC;

public class TencentAdsService : IBannerAd, IPopUpAdvert, IWatchVideoAdvert
{
	public TencentAdsService()
	{

	}

	public void ShowInterstitial()
	{
		
	}

	public bool OnBackPressed()
	{
		return false;
	}
	
	public void StartAdBanner()
	{

	}
	
	public void StopAdBanner()
	{

	}

	public void PlayVideo()
	{
		
	}

	public bool IsVideoAvailable()
	{
		return false;
	}
}
