/*
 * Turns objects into XML text and back with XmlSerializer, and gzips or ungzips byte arrays. Each
 * SerializeObject overload ends in the one taking a Type: the generic one passes the declared T,
 * the object one the runtime type. Compress and Decompress undo each other and work on any bytes.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace DSLCommon
{
    /// <summary>XML (de)serialization of the storage's documents and metadata, in UTF-8.</summary>
    public static class Serializer
    {
        public static string SerializeObject<T>(T value)
        {
            return SerializeObject(value, typeof(T));
        }

        public static string SerializeObject(object value)
        {
            // A null value throws here, because its type is read from the instance.
            return SerializeObject(value, value.GetType());
        }

        public static string SerializeObject(object value, Type type)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            using (MemoryStream stream = new MemoryStream())
            {
                // UTF8Encoding(false) writes no byte-order mark, so the text decoded below does
                // not begin with a U+FEFF character.
                using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = false }))
                {
                    // The writer is closed before the stream is read, which flushes its buffered
                    // output; reading any earlier could give partial XML.
                    serializer.Serialize(writer, value);
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        public static T DeserializeObject<T>(string xml)
        {
            return (T)DeserializeObject(xml, typeof(T));
        }

        public static object DeserializeObject(string xml, Type type)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            using (StringReader reader = new StringReader(xml))
            {
                return serializer.Deserialize(reader);
            }
        }

        /// <summary>The root element of an XML text.</summary>
        public static XmlElement GetXMLElement(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            return document.DocumentElement;
        }

        public static byte[] Compress(byte[] data)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
                {
                    // Disposing the GZipStream before ToArray writes the last block and the gzip
                    // footer; otherwise the output would be truncated.
                    zip.Write(data, 0, data.Length);
                }
                return output.ToArray();
            }
        }

        public static byte[] Decompress(byte[] data)
        {
            using (GZipStream zip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (MemoryStream output = new MemoryStream())
            {
                zip.CopyTo(output);
                return output.ToArray();
            }
        }
    }
}
