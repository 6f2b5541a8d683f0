// Stand-in for the JsonFx library's reader and writer: JSON of an object's public properties and
// fields, handed on to the framework's System.Text.Json.
using System.Text.Json;

namespace Pathfinding.Serialization.JsonFx
{
	public class JsonReader
	{
		private static readonly JsonSerializerOptions options = new JsonSerializerOptions
		{
			IncludeFields = true,
			PropertyNameCaseInsensitive = true
		};

		public static T Deserialize<T>(string value)
		{
			return JsonSerializer.Deserialize<T>(value, options);
		}
	}

	public class JsonWriter
	{
		private static readonly JsonSerializerOptions options = new JsonSerializerOptions
		{
			IncludeFields = true
		};

		public static string Serialize(object data)
		{
			return JsonSerializer.Serialize(data, data.GetType(), options);
		}
	}
}
