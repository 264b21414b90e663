// Stand-in for the maker's library (EZMetrology): reads and writes an object as XML. Types marked [DataContract] go
// through the DataContractSerializer (which honours their member attributes), all others through the XmlSerializer.
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace EZMetrology.EZAnything.Data
{
	public static class Serialization
	{
		public static T LoadFromXml<T>(Stream stream)
		{
			if (stream == null) throw new ArgumentNullException(nameof(stream));
			if (IsDataContract(typeof(T)))
			{
				using var reader = XmlReader.Create(stream, new XmlReaderSettings { CloseInput = false });
				return (T)new DataContractSerializer(typeof(T)).ReadObject(reader);
			}
			return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
		}

		public static void SaveAsXml<T>(T value, Stream stream)
		{
			if (stream == null) throw new ArgumentNullException(nameof(stream));
			using var writer = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true, CloseOutput = false });
			if (IsDataContract(typeof(T)))
				new DataContractSerializer(typeof(T)).WriteObject(writer, value);
			else
				new XmlSerializer(typeof(T)).Serialize(writer, value);
		}

		static bool IsDataContract(Type type) => type.GetCustomAttribute<DataContractAttribute>() != null;
	}
}
