using System.Collections;
using UnityEngine;

/// <summary>
/// Title scene context. Unlike the menu context, it injects nothing and saves nothing on pause.
/// </summary>
public class TitleSceneContext : UnityContext<TitleMain>
{

   public GameObject uiCamera;

	protected override void Awake() {
		UICamera.genericEventHandler = this.gameObject;
		base.Awake();
	}

    public void Start()
	{
		this.StartCoroutine(AllowClick());
	}

	// prevent clicks within the first 0.1s because we might be
	// inside a menu scene switch
	private IEnumerator AllowClick()
 	{
		// The UI camera's mask stays as set in the scene until this wait has passed.
		yield return new WaitForSeconds(0.1f);
		UICamera cam = uiCamera.GetComponent<UICamera>();
	   	cam.eventReceiverMask = (LayerMask) 1;
 	}

	public void OnApplicationPause(bool pauseStatus) {
		Messenger.Broadcast("APPLICATION_PAUSE", pauseStatus);
	}

    public void OnApplicationQuit() {
		Messenger.Broadcast("APPLICATION_QUIT");
	}
}
