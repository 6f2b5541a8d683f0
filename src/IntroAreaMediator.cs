/*
 * Requests the intro area through the Messenger at startup, then removes this component.
 */
using UnityEngine;

public class IntroAreaMediator : MonoBehaviour {

	public void Start()
	{
		Messenger.Broadcast(AreaMessage.START_INTRO_AREA);
		Destroy(this);
	}
}
