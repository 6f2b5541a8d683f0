// Stand-in for Prime31's AbstractManager, the base of the objects that native plugins send their
// answers to by object and method name (UnitySendMessage). initialize makes the manager's object,
// named after its type, which outlives scene changes.
using System;
using UnityEngine;

namespace Prime31
{
	public class AbstractManager : MonoBehaviour
	{
		public static void initialize(Type type)
		{
			GameObject manager = new GameObject(type.Name);
			manager.AddComponent(type);
			DontDestroyOnLoad(manager);
		}

		/// <summary>The native side's UnitySendMessage: calls the method on the manager's object,
		/// making the object again if a restart of the engine dropped it.</summary>
		public static void UnitySendMessage(Type type, string methodName, string message)
		{
			GameObject manager = Engine.Find(type.Name);
			if (manager == null)
			{
				initialize(type);
				manager = Engine.Find(type.Name);
			}
			manager.SendMessage(methodName, message, SendMessageOptions.DontRequireReceiver);
		}
	}
}
