// Stand-in for the UI toolkit's (NGUI) atlases, fonts, panels, grid, buttons and NGUITools. Art
// is missing, so atlases and fonts are empty and buttons neither tint nor play a sound; the grid
// lays its children out in a row.
using UnityEngine;

[StandIn]
public class UIAtlas : MonoBehaviour
{
}

[StandIn]
public class UIFont : MonoBehaviour
{
	/// <summary>The font that draws in this one's place (the current language's font).</summary>
	public UIFont replacement { get; set; }
}

[StandIn]
public class UIPanel : MonoBehaviour
{
	public Vector4 clipRange;
}

[StandIn]
public class UIRoot : MonoBehaviour
{
	public int manualHeight;
}

[StandIn]
public class UIDragPanelContents : MonoBehaviour
{
}

[StandIn]
public class UIGrid : MonoBehaviour
{
	public float cellWidth;

	/// <summary>Puts the active children in a row along x, one cellWidth apart, in child
	/// order.</summary>
	public void Reposition()
	{
		int index = 0;
		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeSelf) continue;
			child.localPosition = new Vector3(cellWidth * index, 0f, 0f);
			index++;
		}
	}
}

[StandIn]
public class UIButtonColor : MonoBehaviour
{
	/// <summary>Tints the button while pressed; there is no art to tint.</summary>
	public void OnPress(bool isPressed)
	{
	}
}

[StandIn]
public class UIButtonSound : MonoBehaviour
{
	/// <summary>Plays the click sound; there is no sound art.</summary>
	public void OnClick()
	{
	}
}

public static class NGUITools
{
	/// <summary>A new child object of parent, on its layer, carrying a new widget.</summary>
	public static T AddWidget<T>(GameObject parent) where T : UIWidget
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.layer = parent.layer;
		go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}
}
