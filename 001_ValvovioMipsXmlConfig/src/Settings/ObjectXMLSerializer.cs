/*
 * Loads and saves T as UTF-8 XML through one XmlSerializer per T, built once when the class for
 * that T is first used; Save replaces any existing file.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Valvovio.Mips.Xml.Config.Settings
{
	/// <summary> Reads and writes an object as an XML document </summary>
	public static class ObjectXMLSerializer<T> where T : class
	{
		private static readonly XmlSerializer serializer = new XmlSerializer(typeof(T));

		public static T Load(string path)
		{
			using(StreamReader reader = new StreamReader(path, Encoding.UTF8))
			{
				return (T)serializer.Deserialize(reader);
			}
		}

		public static void Save(T obj, string path)
		{
			using(StreamWriter writer = new StreamWriter(path, false, Encoding.UTF8))
			{
				serializer.Serialize(writer, obj);
			}
		}
	}
}
