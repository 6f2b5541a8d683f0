// Stand-in for the LWF movie player (a renderer of Flash-made animations). The movies' art is
// missing, so a loaded movie is blank: it plays no frames and raises its "EndMovie" event on its
// first update.
using System.Collections.Generic;
using UnityEngine;

namespace LWF
{
	public class Movie
	{
	}

	public class Button
	{
	}

	public delegate void EventHandler(Movie movie, Button button);

	public class LWFObject : MonoBehaviour
	{
		private readonly Dictionary<string, EventHandler> handlers = new Dictionary<string, EventHandler>();
		private bool loaded;
		private bool ended;

		public bool Load(string path, string texturePrefix)
		{
			loaded = true;
			ended = false;
			return true;
		}

		public void AddEventHandler(string eventName, EventHandler handler)
		{
			EventHandler current;
			handlers.TryGetValue(eventName, out current);
			handlers[eventName] = current + handler;
		}

		public void FitForWidth(float width)
		{
		}

		public virtual void Update()
		{
			if (!loaded || ended) return;
			ended = true;
			EventHandler end;
			if (handlers.TryGetValue("EndMovie", out end)) end(new Movie(), null);
		}
	}
}
