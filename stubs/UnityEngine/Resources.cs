// Stand-in for the Unity engine's Resources: the game's resources in their plainest form, read
// from the Resources folder beside the program. Prefabs are placeholders listed in one manifest,
// Resources/prefabs.json: each prefab path names the components its object carries, with the
// field values a job needs (a GameObject field names a child of the prefab or a prefab path, a
// Transform inside a value is a marker at a local position), its position and its child objects.
// Text assets are files (Resources/PATH.txt). A path with neither loads as null, as in Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class Resources
	{
		private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		private static JsonObject manifest;

		private static readonly JsonSerializerOptions options = new JsonSerializerOptions
		{
			IncludeFields = true,
			Converters = { new JsonStringEnumConverter(), new MarkerConverter() }
		};

		/// <summary>A Transform inside a field's value, such as a bomb's path end, is a marker
		/// given by its local position: {"x": 0, "y": 0, "z": 0}.</summary>
		private class MarkerConverter : JsonConverter<Transform>
		{
			public override Transform Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
			{
				return new Transform { localPosition = JsonSerializer.Deserialize<Vector3>(ref reader, options) };
			}

			public override void Write(Utf8JsonWriter writer, Transform value, JsonSerializerOptions options)
			{
				throw new NotSupportedException();
			}
		}

		public static string folder
		{
			get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
		}

		internal static void Reset()
		{
			loaded.Clear();
		}

		public static Object Load(string path)
		{
			if (!loaded.ContainsKey(path))
			{
				loaded[path] = (Object)Prefab(path) ?? Text(path);
			}
			return loaded[path];
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object asset = Load(path);
			if (asset == null || systemTypeInstance.IsInstanceOfType(asset)) return asset;
			GameObject prefab = asset as GameObject;
			if (prefab != null && typeof(Component).IsAssignableFrom(systemTypeInstance))
			{
				return prefab.GetComponent(systemTypeInstance);
			}
			return null;
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			return new AsyncOperation();
		}

		private static TextAsset Text(string path)
		{
			string file = Path.Combine(folder, path + ".txt");
			return File.Exists(file) ? new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) } : null;
		}

		private static GameObject Prefab(string path)
		{
			if (manifest == null)
			{
				string file = Path.Combine(folder, "prefabs.json");
				manifest = File.Exists(file) ? JsonNode.Parse(File.ReadAllText(file)).AsObject() : new JsonObject();
			}
			JsonNode entry = manifest[path];
			return entry == null ? null : Build(Path.GetFileName(path), entry.AsObject(), null);
		}

		/// <summary>A blank part of a prefab placeholder, made for one of its unset fields.</summary>
		internal static GameObject AssetPart(string name, Transform parent)
		{
			GameObject go = new GameObject(name, true);
			go.placeholder = true;
			go.transform.parent = parent;
			return go;
		}

		/// <summary>An entry is {"components": {"Type": {"field": value}}, "children": {"name":
		/// entry}, "position": {"x": 0, "y": 0, "z": 0}, "active": false}; every part may be left
		/// out.</summary>
		private static GameObject Build(string name, JsonObject entry, Transform parent)
		{
			GameObject go = AssetPart(name, parent);
			if (entry["active"] != null) go.activeSelfValue = entry["active"].GetValue<bool>();
			if (entry["position"] != null) go.transform.localPosition = entry["position"].Deserialize<Vector3>(options);
			if (entry["children"] is JsonObject children)
			{
				foreach (KeyValuePair<string, JsonNode> child in children)
				{
					Build(child.Key, child.Value.AsObject(), go.transform);
				}
			}
			if (entry["components"] is JsonObject components)
			{
				foreach (KeyValuePair<string, JsonNode> component in components)
				{
					Type type = FindType(component.Key);
					Component c = (Component)Activator.CreateInstance(type, true);
					c.gameObject = go;
					c.name = name;
					go.components.Add(c);
					SetValues(c, component.Value.AsObject());
					if (!Engine.AddedOnRequest(type)) Engine.FillFields(c);
				}
			}
			return go;
		}

		private static void SetValues(Component c, JsonObject values)
		{
			foreach (KeyValuePair<string, JsonNode> value in values)
			{
				FieldInfo f = c.GetType().GetField(value.Key, BindingFlags.Public | BindingFlags.Instance);
				if (f != null && f.FieldType == typeof(GameObject))
				{
					string reference = value.Value.GetValue<string>();
					Transform child = c.transform.children.Find(t => t.gameObject.name == reference);
					f.SetValue(c, child != null ? child.gameObject : Load(reference));
					continue;
				}
				if (f != null)
				{
					f.SetValue(c, value.Value.Deserialize(f.FieldType, options));
					continue;
				}
				PropertyInfo p = c.GetType().GetProperty(value.Key, BindingFlags.Public | BindingFlags.Instance);
				p.SetValue(c, value.Value.Deserialize(p.PropertyType, options));
			}
		}

		private static Type FindType(string name)
		{
			foreach (Type t in typeof(Resources).Assembly.GetTypes())
			{
				if (t.FullName == name || (t.Name == name && t.DeclaringType == null)) return t;
			}
			throw new ArgumentException("Resources/prefabs.json names an unknown component " + name);
		}
	}
}
