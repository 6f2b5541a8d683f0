using System.Collections;
using UnityEngine;

/// <summary>
/// Runs a coroutine for code that is not a MonoBehaviour (commands, factories, services), on an
/// object of its own that goes when the coroutine ends or the scene changes.
/// </summary>
public static class Coroutiner
{
	public static Coroutine StartCoroutine(IEnumerator routine)
	{
		GameObject host = new GameObject("Coroutiner");
		host.hideFlags = HideFlags.HideInHierarchy;
		return host.AddComponent<CoroutinerInstance>().Run(routine);
	}

	private class CoroutinerInstance : MonoBehaviour
	{
		public Coroutine Run(IEnumerator routine)
		{
			return StartCoroutine(DestroyWhenDone(routine));
		}

		private IEnumerator DestroyWhenDone(IEnumerator routine)
		{
			yield return StartCoroutine(routine);
			Destroy(gameObject);
		}
	}
}
