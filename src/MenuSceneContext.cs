/*
 * Unity component for the menu scene. It hosts MenuMain, injects its own services, and relays
 * application pause and quit to the data store and to Messenger.
 */
using System.Collections;
using IoC;
using UnityEngine;

public class MenuSceneContext : UnityContext<MenuMain>
{
	public GameObject uiCamera;

	[Inject]
	public IStoreDataService storeData {private get; set; }

	[Inject]
	public SceneModel sceneModel {private get; set; }

	protected override void Awake()
	{
		UICamera.genericEventHandler = this.gameObject;
		base.Awake();
		// Injection follows base.Awake, and sceneModel is used on the next line, so it must be set
		// by then.
		MonoInjection.Inject(this);
		sceneModel.currentScene = GameScenes.MainMenu;
	}

	public void Start()
	{
		this.StartCoroutine(AllowClick());
	}

	// prevent clicks within the first 0.1s because we might be
	// inside a menu scene switch
	private IEnumerator AllowClick()
 	{
		yield return new WaitForSeconds(0.1f);
		UICamera cam = uiCamera.GetComponent<UICamera>();
	   	// A mask of 1 enables only layer 0 for UI events.
	   	cam.eventReceiverMask = (LayerMask) 1;
 	}

	/// <summary>
	/// On pause, the store is saved before listeners hear APPLICATION_PAUSE; on resume,
	/// APPLICATION_PAUSE_RESUME is sent before it.
	/// </summary>
	public void OnApplicationPause(bool pauseStatus) {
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
