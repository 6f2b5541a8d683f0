// Stand-in for the UI toolkit's tweens (NGUI): UITweener, TweenPosition, TweenScale, TweenRotation,
// TweenAlpha and SpringPanel. Nothing animates: a playing tween jumps to its end value once its
// duration has passed, in real time (ignoreTimeScale, the default) or in game time, stops and calls
// onFinished; a spring puts the panel at its target on its next Update.
using UnityEngine;

[StandIn]
public abstract class UITweener : MonoBehaviour
{
	public enum Method
	{
		EaseIn,
		EaseInOut
	}

	public enum Style
	{
		Once
	}

	public delegate void OnFinished(UITweener tween);

	public AnimationCurve animationCurve;

	public float duration;

	public bool ignoreTimeScale = true;

	public Method method;

	public Style style;

	public OnFinished onFinished;

	private bool reverse;

	private float startTime;

	private float startRealTime;

	/// <summary>Plays towards to (forward) or back towards from; it ends after its duration, in
	/// real or in game time.</summary>
	public void Play(bool forward)
	{
		reverse = !forward;
		startTime = Time.time;
		startRealTime = Time.realtimeSinceStartup;
		enabled = true;
	}

	/// <summary>Puts the value back at the start of the way it plays.</summary>
	public void Reset()
	{
		Apply(reverse);
	}

	/// <summary>Sets the tweened value to to (atEnd) or to from.</summary>
	protected abstract void Apply(bool atEnd);

	/// <summary>The tween of that type on go, added if it has none, set to play forward for
	/// duration with no finish handler left from an earlier play.</summary>
	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T tween = go.GetComponent<T>();
		if (tween == null)
		{
			tween = go.AddComponent<T>();
		}
		tween.duration = duration;
		tween.onFinished = null;
		tween.Play(true);
		return tween;
	}

	private void Update()
	{
		if ((ignoreTimeScale ? Time.realtimeSinceStartup - startRealTime : Time.time - startTime) < duration) return;
		Apply(!reverse);
		enabled = false;
		if (onFinished != null) onFinished(this);
	}
}

[StandIn]
public class TweenPosition : UITweener
{
	public Vector3 from;

	public Vector3 to;

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = Begin<TweenPosition>(go, duration);
		tween.from = go.transform.localPosition;
		tween.to = pos;
		return tween;
	}

	protected override void Apply(bool atEnd)
	{
		transform.localPosition = atEnd ? to : from;
	}
}

[StandIn]
public class TweenScale : UITweener
{
	public Vector3 from;

	public Vector3 to;

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale tween = Begin<TweenScale>(go, duration);
		tween.from = go.transform.localScale;
		tween.to = scale;
		return tween;
	}

	protected override void Apply(bool atEnd)
	{
		transform.localScale = atEnd ? to : from;
	}
}

[StandIn]
public class TweenRotation : UITweener
{
	public Quaternion from;

	public Quaternion to;

	public static TweenRotation Begin(GameObject go, float duration, Quaternion rot)
	{
		TweenRotation tween = Begin<TweenRotation>(go, duration);
		tween.from = go.transform.localRotation;
		tween.to = rot;
		return tween;
	}

	protected override void Apply(bool atEnd)
	{
		transform.localRotation = atEnd ? to : from;
	}
}

/// <summary>Tweens the alpha of the object's widget colour.</summary>
[StandIn]
public class TweenAlpha : UITweener
{
	public float from;

	public float to;

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha tween = Begin<TweenAlpha>(go, duration);
		tween.from = go.GetComponent<UIWidget>().color.a;
		tween.to = alpha;
		return tween;
	}

	protected override void Apply(bool atEnd)
	{
		UIWidget widget = GetComponent<UIWidget>();
		Color color = widget.color;
		color.a = atEnd ? to : from;
		widget.color = color;
	}
}

/// <summary>Springs a dragged panel to a position: here it is there on the next frame.</summary>
[StandIn]
public class SpringPanel : MonoBehaviour
{
	public Vector3 target;

	public float strength;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel spring = go.GetComponent<SpringPanel>();
		if (spring == null)
		{
			spring = go.AddComponent<SpringPanel>();
		}
		spring.target = pos;
		spring.strength = strength;
		spring.enabled = true;
		return spring;
	}

	private void Update()
	{
		transform.localPosition = target;
		enabled = false;
	}
}
