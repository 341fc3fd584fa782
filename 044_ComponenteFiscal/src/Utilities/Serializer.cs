/*
 * Converts objects to and from XML text with XmlSerializer. Serializing writes UTF-8 bytes to
 * memory and decodes them back into a string.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ComponenteFiscal.Utilities
{
    static class Serializer
    {
        public static string SerializeObject<T>(T obj)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // UTF8Encoding(false) leaves out the byte order mark, so the returned string does
                // not begin with U+FEFF.
                using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    new XmlSerializer(typeof(T)).Serialize(writer, obj);
                }
                // The bytes are read only after the writer's using block has closed, which flushes
                // any output still buffered.
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        public static T DeserializeObject<T>(string xml)
        {
            using (StringReader reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
