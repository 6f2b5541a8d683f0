// Stand-in for the Unity engine's Application, Time, Screen, Input and Debug. The platform is an
// Android device (a test may set another); time moves in fixed frames; input is what the host
// feeds in; Debug output goes to standard error.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor,
		WindowsEditor,
		IPhonePlayer,
		Android,
		WP8Player
	}

	public enum SystemLanguage
	{
		Chinese,
		English,
		French,
		German,
		Italian,
		Japanese,
		Korean,
		Portuguese,
		Russian,
		Spanish
	}

	public static class Application
	{
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

		public static bool isEditor
		{
			get { return false; }
		}

		public static SystemLanguage systemLanguage
		{
			get { return SystemLanguage.English; }
		}

		public static int targetFrameRate { get; set; }

		public static void OpenURL(string url)
		{
			Engine.output("open url: " + url);
		}

		public static void LoadLevel(string name)
		{
			Engine.LoadLevel(name);
		}

		public static void Quit()
		{
			Engine.Quit();
		}
	}

	public static class Time
	{
		public static float deltaTime
		{
			get { return Engine.frameTime * Engine.timeScale; }
		}

		public static float time
		{
			get { return (float)Engine.time; }
		}

		public static float realtimeSinceStartup
		{
			get { return (float)Engine.realTime; }
		}

		public static float timeScale
		{
			get { return Engine.timeScale; }
			set { Engine.timeScale = value; }
		}
	}

	public static class Screen
	{
		public static int width
		{
			get { return 1136; }
		}

		public static int height
		{
			get { return 640; }
		}
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public Vector2 position { get; set; }

		public Vector2 deltaPosition { get; set; }

		public TouchPhase phase { get; set; }
	}

	/// <summary>Input as the host feeds it: the device's back key and a tap, seen by the next
	/// frame.</summary>
	public static class Input
	{
		private static readonly List<Touch> touches = new List<Touch>();
		private static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		internal static void Reset()
		{
			touches.Clear();
			keysDown.Clear();
		}

		/// <summary>Called by the engine after each frame: a key press or a tap lasts one
		/// frame.</summary>
		internal static void EndFrame()
		{
			keysDown.Clear();
			touches.Clear();
		}

		/// <summary>The host's tap at a screen position: one touch, seen by the next frame, that
		/// ends there unless it moves on.</summary>
		public static void Tap(Vector2 position, TouchPhase phase = TouchPhase.Ended)
		{
			touches.Add(new Touch { position = position, phase = phase });
		}

		/// <summary>The host's key press, seen by the next frame.</summary>
		public static void PressKey(KeyCode key)
		{
			keysDown.Add(key);
		}

		public static int touchCount
		{
			get { return touches.Count; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static Vector3 mousePosition { get; private set; }

		public static bool GetMouseButtonUp(int button)
		{
			return false;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}

		public static bool GetButton(string buttonName)
		{
			return buttonName == "Fire1" && touches.Count > 0;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.Error.WriteLine("warning: " + message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("error: " + message);
		}
	}
}
