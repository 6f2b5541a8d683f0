using System.Collections;
using Command;
using IoC;
using UnityEngine;

/// <summary>
/// Shows the hand over the current area swiping once along the given points, each move taking the
/// given time, then puts it back in its pool; Hide puts it back at once.
/// </summary>
public class FingerPointerCommand : ICommand
{
	[Inject]
	public ScreenModel screenModel { private get; set; }

	[Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	/// <summary>
	/// Points of the current area, as the actors stand in it.
	/// </summary>
	public Vector3[] positions { private get; set; }

	public float time { private get; set; }

	private GameObject hand;

	public void Execute()
	{
		Hide();
		hand = ObjectPoolModel.instance.GetObjectForType("Hand", false);
		hand.transform.parent = screenModel.popUpPanel.transform;
		hand.transform.localPosition = ScreenPosition(positions[0]);
		Coroutiner.StartCoroutine(Swipe(hand, positions, time));
	}

	private IEnumerator Swipe(GameObject swipingHand, Vector3[] points, float seconds)
	{
		for (int i = 1; i < points.Length && swipingHand == hand; i++)
		{
			TweenPosition.Begin(hand, seconds, ScreenPosition(points[i]));
			yield return new WaitForSeconds(seconds);
		}
		if (swipingHand == hand)
		{
			Hide();
		}
	}

	public void Hide()
	{
		if (hand != null)
		{
			ObjectPoolModel.instance.PoolObject(hand);
			hand = null;
		}
	}

	/// <summary>
	/// On the pop-up panel, whose origin is the top edge of the screen, as the targets are placed.
	/// </summary>
	private Vector3 ScreenPosition(Vector3 areaPosition)
	{
		Vector3 screenPosition = Camera.main.WorldToScreenPoint(generateAreaModel.currentArea.position + areaPosition);
		return new Vector3(screenPosition.x, -Screen.height + screenPosition.y, 0);
	}
}
