using UnityEngine;

/// <summary>
/// One floating label of the in-game pop-up pool (scores, combos, countdowns): a label on the
/// pop-up panel, placed in screen space or over a point of the run.
/// </summary>
public class InGamePopUpLabel
{
	private const int DEPTH_ABOVE = 10;
	private const int DEPTH_BELOW = 1;

	public UILabel label { get; private set; }

	public InGamePopUpLabel(GameObject popUpPanel)
	{
		GameObject labelObject = new GameObject("PopUpLabel");
		labelObject.transform.parent = popUpPanel.transform;
		label = labelObject.AddComponent<UILabel>();
		label.pivot = UIWidget.Pivot.Center;
	}

	public string text
	{
		set { label.text = value; }
	}

	public void SetActive(bool active)
	{
		label.gameObject.SetActive(active);
	}

	public void SetColor(PopUpTextColor colour)
	{
		switch (colour)
		{
			case PopUpTextColor.Yellow:
				label.color = new Color(1f, 1f, 0f);
				break;
			case PopUpTextColor.Red:
				label.color = new Color(1f, 0f, 0f);
				break;
			case PopUpTextColor.Green:
				label.color = new Color(0f, 1f, 0f);
				break;
			default:
				label.color = new Color(1f, 1f, 1f);
				break;
		}
	}

	public void SetFont(UIFont font)
	{
		label.font = font;
	}

	/// <summary>
	/// A screen position (from the top left, y downwards negative) is used as it is; a position in
	/// the run is taken height units above the point and projected by the main camera.
	/// </summary>
	public void SetPosition(Vector3 position, float height, bool inWorld)
	{
		if (inWorld)
		{
			Vector3 screenPoint = Camera.main.WorldToScreenPoint(new Vector3(position.x, position.y + height, position.z));
			position = new Vector3(screenPoint.x, screenPoint.y - Screen.height, 0f);
		}
		label.transform.localPosition = position;
	}

	public void SetScale(float scale, float pixelSize)
	{
		float size = scale / pixelSize;
		label.transform.localScale = new Vector3(size, size, size);
	}

	public void SetTextPriority(PopUpTextPriority priority)
	{
		label.depth = priority == PopUpTextPriority.Above ? DEPTH_ABOVE : DEPTH_BELOW;
	}
}
