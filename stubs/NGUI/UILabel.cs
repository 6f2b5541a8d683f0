// Stand-in for the UI toolkit's widgets (NGUI): a label keeps its text, which the host's show
// command prints in place of drawing it; widgets keep their colour, depth and pivot, and nothing
// draws.
using UnityEngine;

[StandIn]
public class UIWidget : MonoBehaviour
{
	public enum Pivot
	{
		Center,
		Left
	}

	public Color color = new Color(1f, 1f, 1f);

	public int depth;

	public Pivot pivot;

	/// <summary>Sizes the widget to its art; there is no art, so it does nothing.</summary>
	public void MakePixelPerfect()
	{
	}
}

[StandIn]
public class UILabel : UIWidget
{
	public string text;

	public UIFont font;

	public Color effectColor;
}

[StandIn]
public class UISprite : UIWidget
{
	/// <summary>A property, so that a placeholder's sprite does not get a blank atlas
	/// object.</summary>
	public UIAtlas atlas { get; set; }

	public string spriteName;
}

[StandIn]
public class UITexture : UIWidget
{
	public Material material;
}
