/*
 * Pulses an object forever: shrinks it to 95% over 0.75 seconds, grows it back, then restarts from
 * the second tween's finish callback.
 */
using UnityEngine;

public static class PopingButtonUtil
{
	public static void Pop(GameObject obj)
	{
		float speed = 0.75f;
		Vector3 scale = new Vector3(0.95f, 0.95f, 1);
		TweenScale.Begin(obj, speed, scale).onFinished = delegate(UITweener tween) {
			TweenScale.Begin(obj, speed, Vector3.one).onFinished = delegate(UITweener tween2) 
			{
				PopingButtonUtil.Pop(obj);
			};
		};
	}
}
