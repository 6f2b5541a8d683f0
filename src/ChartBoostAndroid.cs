/*
 * Shows Chartboost interstitials at the default location and keeps the purchase screen in step
 * with them. OnInject subscribes to Chartboost events: display broadcasts DISPLAY_PURCHASE_SCREEN,
 * while close, click or dismiss broadcast HIDE_PURCHASE_SCREEN and cache a new ad if none is held.
 * displayingAdvert lets OnBackPressed claim the back button while an ad is up. The handlers are
 * removed on scene change.
 */
using UnityEngine;
using IoC;
using ChartboostSDK;

public class ChartBoostAndroid : IInitialize, IPopUpAdvert
{
	public const string LOCATION = "MainMenu";
	private static bool hasInit = false;
	private bool displayingAdvert;
	
	public void OnInject()
	{
		Messenger.AddListener<bool>("APPLICATION_PAUSE", InitFromPause);
		Messenger.AddListener("SCENE_CHANGE", CleanUp);
		
		Chartboost.didDisplayInterstitial += ShowInterstitial;
		Chartboost.didCloseInterstitial += CloseInterstitial;
		Chartboost.didClickInterstitial += CloseInterstitial;
		Chartboost.didDismissInterstitial += CloseInterstitial;
		
		// hasInit is static, so the Chartboost object is made once here even though every instance
		// subscribes to the events.
		if(!hasInit)
		{
			Init();
			hasInit = true;
		}
	}
	
	private void InitFromPause(bool pauseStatus)
	{
		if(!pauseStatus)
			Init();
	}
	
	private void Init()
	{
		new GameObject(){name = "ChartBoost"}.AddComponent<Chartboost>();
	}
	
	public void ShowInterstitial()
	{
		displayingAdvert = true;
		Chartboost.showInterstitial(CBLocation.Default);
	}
	
	/// <summary>
	/// This overload takes a CBLocation to match the didDisplayInterstitial event; the public
	/// ShowInterstitial() is what requests the ad.
	/// </summary>
	private void ShowInterstitial(CBLocation location)
	{
		Messenger.Broadcast("DISPLAY_PURCHASE_SCREEN");
	}
	
	private void CloseInterstitial(CBLocation location)
	{
		displayingAdvert = false;
		Messenger.Broadcast("HIDE_PURCHASE_SCREEN");
		
		if(!Chartboost.hasInterstitial(CBLocation.Default))
			Chartboost.cacheInterstitial(CBLocation.Default);
	}

	public bool OnBackPressed()
	{
		// While an ad is showing, the press goes to Chartboost and is reported as handled;
		// otherwise Chartboost's own answer is returned.
		if(displayingAdvert)
		{
			ChartboostSDK.CBExternal.onBackPressed();
			return true;
		}
		else
		{
			return ChartboostSDK.CBExternal.onBackPressed();
		}
	}
	
	private void CleanUp()
	{
		Chartboost.didDisplayInterstitial -= ShowInterstitial;
		Chartboost.didCloseInterstitial -= CloseInterstitial;
		Chartboost.didClickInterstitial -= CloseInterstitial;
		Chartboost.didDismissInterstitial -= CloseInterstitial;
	}
}
