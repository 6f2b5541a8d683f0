// Stand-in for the Unity engine's GameObject: a named node with components, active state,
// layer, component lookup and SendMessage. Objects that a scene builder or a prefab placeholder
// creates are placeholders: GetComponent for an engine or UI-toolkit type adds a blank one.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool dontDestroyOnLoad;
		internal bool isAsset;
		internal bool placeholder;
		private Transform transformValue;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, false)
		{
		}

		internal GameObject(string name, bool asset)
		{
			this.name = name;
			isAsset = asset;
			transformValue = new Transform();
			transformValue.gameObject = this;
			components.Add(transformValue);
			if (!asset)
			{
				Engine.Register(this);
			}
		}

		public Transform transform
		{
			get { return transformValue; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public int layer { get; set; }

		public string tag { get; set; }

		public bool activeSelf
		{
			get { return activeSelfValue; }
		}

		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || isAsset || !activeSelfValue) return false;
				Transform parent = transformValue.parent;
				return parent == null || parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (activeSelfValue == value) return;
			bool wasActive = activeInHierarchy;
			activeSelfValue = value;
			bool isActive = activeInHierarchy;
			if (!wasActive && isActive)
			{
				Engine.Activated(this);
			}
			else if (wasActive && !isActive)
			{
				Engine.Deactivated(this);
			}
		}

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)Engine.AddComponent(this, typeof(T), null);
		}

		public Component AddComponent(Type componentType)
		{
			return Engine.AddComponent(this, componentType, null);
		}

		public T GetComponent<T>()
		{
			object found = GetComponent(typeof(T));
			return found == null ? default(T) : (T)found;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
			{
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			}
			// Unity's GetComponent returns null when the object has no such component. Here, a
			// prefab or scene placeholder instead adds a new component of the requested type and
			// returns it, but only for types that Engine.AddedOnRequest accepts.
			if (placeholder && Engine.AddedOnRequest(type))
			{
				return Engine.AddComponent(this, type, null);
			}
			return null;
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> result = new List<T>();
			Collect(this, includeInactive, result);
			return result.ToArray();
		}

		private static void Collect<T>(GameObject go, bool includeInactive, List<T> result)
		{
			if (!includeInactive && !go.activeSelfValue) return;
			foreach (Component c in go.components)
			{
				if (c is T t && !c.destroyed) result.Add(t);
			}
			foreach (Transform child in go.transform.children)
			{
				Collect(child.gameObject, includeInactive, result);
			}
		}

		/// <summary>
		/// Calls the named method on every enabled script of this object, as Unity does; a method
		/// with one parameter gets the value.
		/// </summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.destroyed) continue;
				received |= Engine.Call(mb, methodName, value);
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
			}
		}
	}
}
