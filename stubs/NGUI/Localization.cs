// Stand-in for the UI toolkit's Localization (NGUI): the texts of the current language, read from
// the text asset Resources/Localization/<language> (one "key = value" a line). A language with no
// file reads the English one, since translations are missing art.
using System.Collections.Generic;
using UnityEngine;

[StandIn]
public class Localization : MonoBehaviour
{
	private const string FOLDER = "Localization/";
	private const string FALLBACK = "English";

	private static Localization current;

	private string language = FALLBACK;
	private Dictionary<string, string> values;

	/// <summary>The one Localization, made on first use on its own object, which is kept across
	/// scenes.</summary>
	public static Localization instance
	{
		get
		{
			if (current == null)
			{
				GameObject go = new GameObject("Localization");
				go.hideFlags = HideFlags.HideInHierarchy;
				DontDestroyOnLoad(go);
				current = go.AddComponent<Localization>();
			}
			return current;
		}
	}

	/// <summary>Setting it loads that language's texts.</summary>
	public string currentLanguage
	{
		get { return language; }
		set
		{
			language = value;
			Load();
		}
	}

	/// <summary>The text for the key in the current language, or the key itself when it has
	/// none.</summary>
	public string Get(string key)
	{
		if (values == null) Load();
		string value;
		return values.TryGetValue(key, out value) ? value : key;
	}

	private void Load()
	{
		TextAsset asset = Resources.Load(FOLDER + language, typeof(TextAsset)) as TextAsset;
		if (asset == null)
		{
			asset = Resources.Load(FOLDER + FALLBACK, typeof(TextAsset)) as TextAsset;
		}
		values = new Dictionary<string, string>();
		if (asset == null) return;
		foreach (string line in asset.text.Split('\n'))
		{
			string entry = line.Trim();
			int equals = entry.IndexOf('=');
			if (equals < 0 || entry.StartsWith("//")) continue;
			string key = entry.Substring(0, equals).Trim();
			values[key] = entry.Substring(equals + 1).Trim().Replace("\\n", "\n");
		}
	}
}
