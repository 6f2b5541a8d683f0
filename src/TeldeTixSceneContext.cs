/*
 * Unity component hosting the loading root. It sets UICamera's generic event handler before
 * base.Awake and only forwards pause and quit events to Messenger.
 */
using UnityEngine;

public class TeldeTixSceneContext : UnityContext<TeldeTixLoadingMain>
{
	protected override void Awake() {
		UICamera.genericEventHandler = this.gameObject;
		base.Awake();
	}

	public void OnApplicationPause(bool pauseStatus) {
		Messenger.Broadcast("APPLICATION_PAUSE", pauseStatus);
	}

    public void OnApplicationQuit() {
		Messenger.Broadcast("APPLICATION_QUIT");
	}
}
