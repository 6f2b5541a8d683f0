/*
 * Wraps the Amazon ads component for banners and interstitials. Init builds a GameObject carrying
 * AmazonAds and AdRotator once per process, guarded by the static hasInit, and is called again
 * when the app resumes from pause. Interstitials show only when one is cached, and each show
 * requests the next one.
 */
using UnityEngine;
using IoC;
using Serialization;

public class AmazonAdsService : IInitialize, IBannerAd, IPopUpAdvert
{
	[Inject]
	public SceneModel sceneModel { private get; set; }
	private const string API_KEY = "YOUR_AMAZON_ADS_APP_KEY";
	private static bool hasInit = false;
	
	public void OnInject()
	{
		Messenger.AddListener<bool>("APPLICATION_PAUSE", InitFromPause);
		Messenger.AddListener("SCENE_CHANGE", CleanUp);
		Init();
	}

	private void InitFromPause(bool pauseStatus)
	{
		// A pauseStatus of false means the app is resuming; Init returns at once if setup has
		// already run.
		if(!pauseStatus)
			Init();
	}
	
	private void Init()
	{
		if(!hasInit)
		{	
			hasInit = true;
			GameObject adObject = new GameObject();
			adObject.name = "AmazonAds";
			adObject.AddComponent<AmazonAds>();
			AmazonAds.current.AppKey = API_KEY;
			AmazonAds.current.TestMode = false;
		
			adObject.AddComponent<AdRotator>();
			// The ad object survives scene loads, so one setup serves the whole session.
			GameObject.DontDestroyOnLoad(adObject);
	
			
			// This call will cache the first interstitial ad for later
			AmazonAds.current.RequestInterstitials();
		}
	}
	
	public void ShowInterstitial()
	{
		if (AmazonAds.current.IsInterstitialReady())
		{
			AmazonAds.current.ShowInterstitials();
			
			// Cache an ad for next time
			AmazonAds.current.RequestInterstitials();
		}
	}

	public bool OnBackPressed()
	{
		// Never claims the back press.
		return false;
	}
	
	public void StartAdBanner()
	{
		AmazonAds.current.CreateBanner();
	}
	
	public void StopAdBanner()
	{
		AmazonAds.current.DestroyBanner();
	}
	
	private void CleanUp()
	{
	}
}
