using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Ticks each added ITickable once a frame with the frame's time. It lives on an object of the
/// current scene, so ticking ends with the scene.
/// </summary>
public class TickEngine
{
	private readonly List<ITickable> tickables = new List<ITickable>();

	public TickEngine()
	{
		GameObject ticker = new GameObject("TickEngine");
		ticker.hideFlags = HideFlags.HideInHierarchy;
		ticker.AddComponent<Ticker>().engine = this;
	}

	public void Add(ITickable tickable)
	{
		tickables.Add(tickable);
	}

	private class Ticker : MonoBehaviour
	{
		public TickEngine engine;

		public void Update()
		{
			foreach (ITickable tickable in engine.tickables.ToArray())
			{
				tickable.Tick(Time.deltaTime);
			}
		}
	}
}
