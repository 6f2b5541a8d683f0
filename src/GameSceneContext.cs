using IoC;
using UnityEngine;

/// <summary>
/// Unity-side entry for the game scene; it creates GameMain through the generic base.
/// </summary>
public class GameSceneContext : UnityContext<GameMain>
{
	[Inject]
	public IStoreDataService storeData {private get; set; }

	[Inject]
	public SceneModel sceneModel {private get; set; }

	protected override void Awake()
	{
		UICamera.genericEventHandler = this.gameObject;
		base.Awake();
		MonoInjection.Inject(this);
		sceneModel.currentScene = GameScenes.Game;
	}

	public void OnApplicationPause(bool pauseStatus) {
		// On pause the store is saved first, so data is on disk in case the app is killed while in
		// the background.
		if(!pauseStatus) {
			Messenger.Broadcast("APPLICATION_PAUSE_RESUME");
		} else {
			storeData.Save();
		}
		Messenger.Broadcast("APPLICATION_PAUSE", pauseStatus);
	}

	public void OnApplicationQuit() {
		storeData.Quit();
		Messenger.Broadcast("APPLICATION_QUIT");
	}
}
