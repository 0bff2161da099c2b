using System.IO;
using System.Xml.Serialization;

namespace ClientSocketGUI.Utils
{
    /// <summary>
    /// Turns the program's lists and templates into XML text and back with XmlSerializer. The
    /// callers read and write the text as UTF-16 files.
    /// </summary>
    public static class XmlSerializeHelper
    {
        public static T Deserialize<T>(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        /// <summary>
        /// The text starts with an XML declaration naming utf-16.
        /// </summary>
        public static string Serialize<T>(T value)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
                return writer.ToString();
            }
        }
    }
}
