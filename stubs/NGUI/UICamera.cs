// Stand-in for the UI toolkit's UICamera (NGUI): the camera that turns touches into UI events.
// A tap from the host is a click: currentTouch.current is the tapped object, and Notify sends the
// event to it and to the generic event handler, the object that hears every UI event.
using UnityEngine;

[StandIn]
public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public GameObject current;
	}

	public static GameObject genericEventHandler;

	public static MouseOrTouch currentTouch;

	/// <summary>The layers whose objects receive events. Only kept: the host's taps name the
	/// object they touch.</summary>
	public LayerMask eventReceiverMask;

	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go != null)
		{
			go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
		}
		if (genericEventHandler != null && genericEventHandler != go)
		{
			genericEventHandler.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
		}
	}
}
