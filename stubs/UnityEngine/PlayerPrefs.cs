// Stand-in for the Unity engine's PlayerPrefs: ints, floats and strings by key, kept in a file so
// that they survive a restart. The file's path is the setting PLAYER_PREFS_FILE (by default
// playerprefs.json in the working folder); it is written on Save and when the program quits.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		private static Store store;

		public static string path
		{
			get { return Environment.GetEnvironmentVariable("PLAYER_PREFS_FILE") ?? "playerprefs.json"; }
		}

		private static Store Data
		{
			get
			{
				if (store == null) Load();
				return store;
			}
		}

		internal static void Load()
		{
			store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
		}

		public static void Save()
		{
			File.WriteAllText(path, JsonSerializer.Serialize(Data));
		}

		public static void DeleteKey(string key)
		{
			Data.ints.Remove(key);
			Data.floats.Remove(key);
			Data.strings.Remove(key);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Data.ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			DeleteKey(key);
			Data.ints[key] = value;
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			return Data.floats.TryGetValue(key, out float value) ? value : defaultValue;
		}

		public static void SetFloat(string key, float value)
		{
			DeleteKey(key);
			Data.floats[key] = value;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Data.strings.TryGetValue(key, out string value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			DeleteKey(key);
			Data.strings[key] = value;
		}
	}
}
