// Stand-in for the UI toolkit's widgets (NGUI): a label keeps its text, which the host's show
// command prints in place of drawing it.
using UnityEngine;

[StandIn]
public class UIWidget : MonoBehaviour
{
}

[StandIn]
public class UILabel : UIWidget
{
	public string text;
}
