/*
 * Plays rewarded videos on Google builds from Vungle, Unity Ads or AdColony, trying them in the
 * priority order held in advertModel. PlayVideo resets attempt, and WorkOutOrder picks the
 * provider whose priority equals the next attempt; each Play method falls back to WorkOutOrder
 * when its provider has nothing ready. Every finish callback restarts menu music in the main menu;
 * the AdColony and Unity callbacks broadcast WATCH_VIDEO_COMPLETE only for a completed showing,
 * and the Vungle callback broadcasts it on any ad end.
 */
using UnityEngine;
using IoC;
using Serialization;
using Backend.Shared.Model;
using Models.Adverts;
using UnityEngine.Advertisements;

public class WatchVideoGoogle : IInitialize, IWatchVideoAdvert
{
	[Inject] public SceneModel sceneModel { private get; set; }
	[Inject] public AdvertModel advertModel { private get; set; }

	private const string ADCOLONY_STORE_ID = "version:1.0,store:google";
	private const string ADCOLONY_APP_ID = "YOUR_ADCOLONY_APP_ID";
	private const string ADCOLONY_ZONE_ID = "YOUR_ADCOLONY_ZONE_ID";
	
	private const string VUNGLE_ANDROID_ID = "YOUR_VUNGLE_APP_ID";
	
	private const string UNITY_AD_ID = "YOUR_UNITY_ADS_GAME_ID";

	/// <summary>
	/// The number of providers tried in this PlayVideo call, starting at 1, matched against
	/// VideoAdvert.priority.
	/// </summary>
	private int attempt;

	public void OnInject()
	{
		AdColony.OnVideoFinished = OnVideoFinished;
		AdColony.Configure(ADCOLONY_STORE_ID, ADCOLONY_APP_ID, ADCOLONY_ZONE_ID);
		
		if(Advertisement.isSupported)
		{ 
			Advertisement.Initialize(UNITY_AD_ID, false);
		}
		VungleAndroidManager.onAdEndEvent += VungleMoviePlayed;
		VungleAndroid.init(VUNGLE_ANDROID_ID);
		Messenger.AddListener("SCENE_CHANGE", Clear);
	}

	public bool IsVideoAvailable()
	{
		// True if any one provider has a video ready, whether or not it appears in the priority
		// list.
		return VungleAndroid.isVideoAvailable() || Advertisement.isReady () || AdColony.IsVideoAvailable(ADCOLONY_ZONE_ID);
	}

	public void PlayVideo()
	{
		attempt = 0;

		foreach(VideoAdvert vad in advertModel.videoAdvertOrder.videoAdverts)
		{
			Debug.Log("provider " + vad.provider + ", priority " + vad.priority);
		}

		WorkOutOrder();
	}

	void WorkOutOrder()
	{
		bool foundProvider = false;
		attempt ++;
		VideoAdvertOrder advertOrder = advertModel.videoAdvertOrder;
		// Example: with Unity=1, Vungle=2 and AdColony=3, attempt 1 tries Unity; if Unity is not
		// ready, attempt 2 tries Vungle, and so on. At attempt 4 no entry matches, so
		// NO_AVAILABLE_VIDEOS is broadcast. The break stops at the first entry whose priority
		// matches.
		foreach(VideoAdvert vad in advertOrder.videoAdverts)
		{
			if(vad.priority == attempt)
			{
				if(vad.provider == advertModel.Unity)
				{
					Debug.Log("Unity " + vad.priority);
					// foundProvider is set before the play call, so when a nested fallback ends in
					// NO_AVAILABLE_VIDEOS, this outer call does not broadcast it a second time.
					foundProvider = true;
					PlayUnityAdverts();
				}
				if(vad.provider == advertModel.Vungle)
				{
					Debug.Log("Vungle " + vad.priority);
					foundProvider = true;
					PlayVungleVideo();
				}
				if(vad.provider == advertModel.AdColony)
				{
					Debug.Log("AdColony " + vad.priority);
					foundProvider = true;
					PlayAdcolonyVideo();
				}
				break;
			}
		}
		if(!foundProvider)
		{
			Debug.Log("NO_AVAILABLE_VIDEOS");
			Messenger.Broadcast("NO_AVAILABLE_VIDEOS");
		}
	}

	void PlayUnityAdverts()
	{
		if(Advertisement.isReady())
		{
			ShowOptions so = new ShowOptions();
			// Pauses the game while the Unity ad is on screen.
			so.pause = true;
			so.resultCallback = UnityVideoPlayed;
			Advertisement.Show(null, so);
		}
		else
		{
			WorkOutOrder();
		}
	}
	
	private void PlayAdcolonyVideo()
	{
		if(AdColony.IsVideoAvailable(ADCOLONY_ZONE_ID))
		{
			Debug.Log("adcolony advert!");
			AdColony.ShowVideoAd(ADCOLONY_ZONE_ID);
		}
		else
		{
			WorkOutOrder();
		}
	}
	
	private void PlayVungleVideo()
	{
		if(VungleAndroid.isVideoAvailable())
		{
			VungleAndroid.playAd(false, string.Empty);
		}
		else
		{
			WorkOutOrder();
		}
	}
	
	private void VungleMoviePlayed()
	{
		TurnMusicBackOn();
		Messenger.Broadcast("WATCH_VIDEO_COMPLETE");
	}
	
	private void OnVideoFinished(bool ad_was_shown)
	{
		TurnMusicBackOn();
		if(ad_was_shown)
		{
			Messenger.Broadcast("WATCH_VIDEO_COMPLETE");
		}
	}

	private void UnityVideoPlayed(ShowResult showResult)
	{
		TurnMusicBackOn();
		if(showResult == ShowResult.Finished)
		{
			Messenger.Broadcast("WATCH_VIDEO_COMPLETE");
		}
	}
	
	private void TurnMusicBackOn()
	{
		if(sceneModel.currentScene == GameScenes.MainMenu)
		{
			Messenger.Broadcast("PLAY_MENU_MUSIC");
		}
	}
	
	private void Clear()
	{
		AdColony.OnVideoFinished = null;
		// Dropping both callbacks on scene change stops finished videos from reaching this
		// instance.
		VungleAndroidManager.onAdEndEvent -= VungleMoviePlayed;
	}
}
