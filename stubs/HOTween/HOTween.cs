// Stand-in for the HOTween tween library (Holoville.HOTween). Nothing animates: a tween sets its
// properties to their end values and calls its OnComplete callback on the next frame, through a
// hidden runner object that then goes away.
using System.Collections.Generic;
using System.Reflection;
using Holoville.HOTween.Core;
using UnityEngine;

namespace Holoville.HOTween
{
	public enum EaseType
	{
		Linear
	}

	/// <summary>A started tween.</summary>
	public class Tweener
	{
	}

	/// <summary>What a tween sets, how it eases and what it calls when it completes.</summary>
	public class TweenParms
	{
		internal readonly List<KeyValuePair<string, Vector3>> props = new List<KeyValuePair<string, Vector3>>();
		internal TweenDelegate.TweenCallback onComplete;

		/// <summary>Tweens the target's property of that name to endValue; a rotation takes it as
		/// Euler angles.</summary>
		public TweenParms Prop(string propertyName, Vector3 endValue)
		{
			props.Add(new KeyValuePair<string, Vector3>(propertyName, endValue));
			return this;
		}

		public TweenParms Ease(EaseType easeType)
		{
			return this;
		}

		public TweenParms OnComplete(TweenDelegate.TweenCallback function)
		{
			onComplete = function;
			return this;
		}
	}

	public static class HOTween
	{
		/// <summary>Readies the library; each tween runs on its own object, so there is nothing to
		/// set up.</summary>
		public static void Init(bool permanentInstance)
		{
		}

		public static Tweener To(object target, float duration, TweenParms parms)
		{
			GameObject go = new GameObject("HOTween");
			go.hideFlags = HideFlags.HideInHierarchy;
			Runner runner = go.AddComponent<Runner>();
			runner.target = target;
			runner.parms = parms;
			return new Tweener();
		}

		/// <summary>Completes one tween on its first Update, unless its target was destroyed,
		/// and then destroys itself.</summary>
		private class Runner : MonoBehaviour
		{
			internal object target;
			internal TweenParms parms;

			private void Update()
			{
				Destroy(gameObject);
				UnityEngine.Object unityTarget = target as UnityEngine.Object;
				if (!ReferenceEquals(unityTarget, null) && unityTarget == null) return;
				foreach (KeyValuePair<string, Vector3> prop in parms.props)
				{
					PropertyInfo property = target.GetType().GetProperty(prop.Key);
					Vector3 value = prop.Value;
					property.SetValue(target, property.PropertyType == typeof(Quaternion) ? (object)Quaternion.Euler(value.x, value.y, value.z) : value);
				}
				if (parms.onComplete != null) parms.onComplete();
			}
		}
	}
}

namespace Holoville.HOTween.Core
{
	public class TweenDelegate
	{
		public delegate void TweenCallback();
	}
}

namespace Holoville.HOTween.Plugins
{
}
