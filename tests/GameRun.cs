using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// A run of the program as the host starts it, with its own PlayerPrefs file and the lines
	/// the engine and the stand-ins print kept for the test.
	/// </summary>
	public abstract class GameRun : IDisposable
	{
		protected readonly List<string> printed = new List<string>();
		private readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");

		protected GameRun()
		{
			Environment.SetEnvironmentVariable("PLAYER_PREFS_FILE", prefs);
			Engine.output = printed.Add;
			// The current scene is kept in a static, which only a restart of the program clears.
			new SceneModel().currentScene = default(GameScenes);
		}

		protected string prefsFile
		{
			get { return prefs; }
		}

		/// <summary>Starts as a new program: the last run's scene is left, which detaches its
		/// services from the plugins' static events, and the shared sale tables are empty. A test
		/// that emptied the message table has left services on the Tencent plugin's events out of
		/// that reach, and a new program has none there either.</summary>
		protected void Start()
		{
			Messenger.Broadcast("SCENE_CHANGE");
			foreach (FieldInfo table in typeof(SaleEventsModel).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
			{
				((IDictionary)table.GetValue(null)).Clear();
			}
			foreach (FieldInfo handlers in typeof(TencentPluginManager).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
			{
				if (typeof(Delegate).IsAssignableFrom(handlers.FieldType)) handlers.SetValue(null, null);
			}
			GameHost.Start();
		}

		protected void Do(params string[] commands)
		{
			foreach (string command in commands)
			{
				GameHost.Execute(command);
			}
		}

		protected T Build<T>()
		{
			return MonoInjection.container.Build<T>();
		}

		protected static string Label(string name)
		{
			return Engine.Find(name).GetComponent<UILabel>().text;
		}

		protected static bool Shown(string name)
		{
			return Engine.Find(name) != null;
		}

		public virtual void Dispose()
		{
			Engine.output = Console.WriteLine;
			File.Delete(prefs);
		}
	}
}
