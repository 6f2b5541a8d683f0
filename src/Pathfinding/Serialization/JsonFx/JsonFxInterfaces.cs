/*
 * Declares pluggable serialization contracts: readers deserialize text into a requested type and
 * writers serialize objects, each tagged by content type. Providers pick a reader by content-type
 * header, or a writer by file extension or by accept and content-type headers, with a default
 * writer as a fallback. IJsonSerializable lets a type read and write its own JSON, and
 * WriteDelegate writes one value of type T.
 */
namespace Pathfinding.Serialization.JsonFx
{
	public interface IDataReader
	{
		string ContentType { get; }

		object Deserialize(System.IO.TextReader input, System.Type data);
	}

	public interface IDataReaderProvider
	{
		IDataReader Find(string contentTypeHeader);
	}

	public interface IDataWriter
	{
		System.Text.Encoding ContentEncoding { get; }

		string ContentType { get; }

		string FileExtension { get; }

		void Serialize(System.IO.TextWriter output, object data);
	}

	public interface IDataWriterProvider
	{
		IDataWriter DefaultDataWriter { get; }

		IDataWriter Find(string extension);

		IDataWriter Find(string acceptHeader, string contentTypeHeader);
	}

	public interface IJsonSerializable
	{
		void ReadJson(JsonReader reader);
		void WriteJson(JsonWriter writer);
	}

	public delegate void WriteDelegate<T>(JsonWriter writer, T value);
}
