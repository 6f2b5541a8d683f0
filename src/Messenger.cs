using System;
using System.Collections.Generic;

/// <summary>
/// The game's message bus. Listeners are kept by message name, one delegate chain per name, and
/// every listener of a name takes the same arguments (up to three). A name is in eventTable only
/// while it has listeners. Cleanup drops them all, which each scene root does on start.
/// </summary>
public static class Messenger
{
	public static Dictionary<string, Delegate> eventTable = new Dictionary<string, Delegate>();

	public static void AddListener(string eventType, Callback handler)
	{
		Add(eventType, handler);
	}

	public static void AddListener<T>(string eventType, Callback<T> handler)
	{
		Add(eventType, handler);
	}

	public static void AddListener<T, U>(string eventType, Callback<T, U> handler)
	{
		Add(eventType, handler);
	}

	public static void AddListener<T, U, V>(string eventType, Callback<T, U, V> handler)
	{
		Add(eventType, handler);
	}

	public static void RemoveListener(string eventType, Callback handler)
	{
		Remove(eventType, handler);
	}

	public static void RemoveListener<T>(string eventType, Callback<T> handler)
	{
		Remove(eventType, handler);
	}

	public static void RemoveListener<T, U>(string eventType, Callback<T, U> handler)
	{
		Remove(eventType, handler);
	}

	public static void RemoveListener<T, U, V>(string eventType, Callback<T, U, V> handler)
	{
		Remove(eventType, handler);
	}

	public static void Broadcast(string eventType)
	{
		Callback callback = Listeners<Callback>(eventType);
		if (callback != null) callback();
	}

	public static void Broadcast<T>(string eventType, T arg1)
	{
		Callback<T> callback = Listeners<Callback<T>>(eventType);
		if (callback != null) callback(arg1);
	}

	public static void Broadcast<T, U>(string eventType, T arg1, U arg2)
	{
		Callback<T, U> callback = Listeners<Callback<T, U>>(eventType);
		if (callback != null) callback(arg1, arg2);
	}

	public static void Broadcast<T, U, V>(string eventType, T arg1, U arg2, V arg3)
	{
		Callback<T, U, V> callback = Listeners<Callback<T, U, V>>(eventType);
		if (callback != null) callback(arg1, arg2, arg3);
	}

	public static void Cleanup()
	{
		eventTable.Clear();
	}

	/// <summary>
	/// A listener whose arguments differ from those already listening is a fault, so it throws.
	/// </summary>
	private static void Add(string eventType, Delegate handler)
	{
		Delegate current;
		if (eventTable.TryGetValue(eventType, out current) && current.GetType() != handler.GetType())
		{
			throw new InvalidOperationException("Listener for " + eventType + " takes " + handler.GetType().Name + ", the others take " + current.GetType().Name);
		}
		eventTable[eventType] = Delegate.Combine(current, handler);
	}

	/// <summary>
	/// Removing from a name that has no listeners throws, as does removing one with other
	/// arguments; the name leaves the table with its last listener.
	/// </summary>
	private static void Remove(string eventType, Delegate handler)
	{
		Delegate current;
		if (!eventTable.TryGetValue(eventType, out current))
		{
			throw new InvalidOperationException("Removing a listener for " + eventType + ", which has none");
		}
		if (current.GetType() != handler.GetType())
		{
			throw new InvalidOperationException("Removing a listener for " + eventType + " that takes " + handler.GetType().Name + ", the others take " + current.GetType().Name);
		}
		Delegate rest = Delegate.Remove(current, handler);
		if (rest == null)
		{
			eventTable.Remove(eventType);
		}
		else
		{
			eventTable[eventType] = rest;
		}
	}

	/// <summary>
	/// Broadcasting with other arguments than the listeners take is a fault, so it throws.
	/// </summary>
	private static D Listeners<D>(string eventType) where D : class
	{
		Delegate current;
		if (!eventTable.TryGetValue(eventType, out current)) return null;
		D listeners = current as D;
		if (listeners == null)
		{
			throw new InvalidOperationException("Broadcasting " + eventType + " as " + typeof(D).Name + ", its listeners take " + current.GetType().Name);
		}
		return listeners;
	}
}
