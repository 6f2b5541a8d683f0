/*
 * Plays rewarded AdColony videos for the Amazon build. OnInject sets the finish callback and
 * configures AdColony for one zone. PlayVideo shows a video if the zone has one and otherwise
 * broadcasts NO_AVAILABLE_VIDEOS. When a video finishes, menu music restarts in the main menu, and
 * WATCH_VIDEO_COMPLETE is broadcast only if the ad was shown.
 */
using UnityEngine;
using IoC;
using Serialization;

public class WatchVideoAmazon : IInitialize, IWatchVideoAdvert
{
	private const string ADCOLONY_STORE_ID = "version:1.0,store:amazon";
	private const string ADCOLONY_APP_ID = "YOUR_ADCOLONY_APP_ID";
	private const string ADCOLONY_ZONE_ID = "YOUR_ADCOLONY_ZONE_ID";

	[Inject] public SceneModel sceneModel { private get; set; }

	public void OnInject()
	{
		AdColony.OnVideoFinished = OnVideoFinished;
		AdColony.Configure(ADCOLONY_STORE_ID, ADCOLONY_APP_ID, ADCOLONY_ZONE_ID);
		
		Messenger.AddListener("SCENE_CHANGE", Clear);
	}

	public bool IsVideoAvailable()
	{
		return AdColony.IsVideoAvailable(ADCOLONY_ZONE_ID);
	}

	public void PlayVideo()
	{
		PlayAdcolonyVideo();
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
			Messenger.Broadcast("NO_AVAILABLE_VIDEOS");
		}
	}
	

	private void OnVideoFinished(bool ad_was_shown)
	{
		TurnMusicBackOn();
		if(ad_was_shown)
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
		// Cleared on scene change so a finished video no longer reaches this instance.
		AdColony.OnVideoFinished = null;
	}
}
