// Stand-in for the UI toolkit's UIEventListener (NGUI): the events UICamera sends to an object
// (click, press, drag) handed on to delegates, each with the object.
using UnityEngine;

[StandIn]
public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public delegate void BoolDelegate(GameObject go, bool state);

	public delegate void VectorDelegate(GameObject go, Vector2 delta);

	public VoidDelegate onClick;

	public BoolDelegate onPress;

	public VectorDelegate onDrag;

	/// <summary>The object's listener, added if it has none.</summary>
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null)
		{
			listener = go.AddComponent<UIEventListener>();
		}
		return listener;
	}

	private void OnClick()
	{
		if (onClick != null) onClick(gameObject);
	}

	private void OnPress(bool isPressed)
	{
		if (onPress != null) onPress(gameObject, isPressed);
	}

	private void OnDrag(Vector2 delta)
	{
		if (onDrag != null) onDrag(gameObject, delta);
	}
}
