/*
 * Turns objects into XML text and back with XmlSerializer, and cleans XML strings before signing.
 * The serialize methods write through an XmlTextWriter into a MemoryStream as UTF-8 and decode the
 * bytes back to a string. SerializeSignatureObject and SerializeEnvelopeObject choose a
 * prefix-to-namespace set from the object's type name and share SerializeSignObj. prepareFormat
 * calls removeInvalidCharacters to flatten line breaks and normalise the declaration before
 * parsing, then strips that declaration from the result. Serialize methods turn failures into an
 * empty string, while the deserialize methods let exceptions propagate.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Text.RegularExpressions;

namespace RALTENOR.Utils
{
    public class SerializerXml
    {
        #region FIELDS

        /// <summary>
        /// U+FEFF, the byte order mark character; Encoding.UTF8 writes it as a preamble that
        /// survives decoding as a leading character, so it is removed from serialized and cleaned
        /// text.
        /// </summary>
        private const string blobCharacter = "\uFEFF";

        #endregion FIELDS

        #region METHODS
        /// <summary>
        /// byte[] to string
        /// </summary>
        /// <param name="characters"></param>
        /// <returns></returns>
        private static String UTF8ByteArrayToString(Byte[] characters)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            String constructedString = encoding.GetString(characters);
            return (constructedString);
        }

        /// <summary>
        /// string to byte[]
        /// </summary>
        /// <param name="pXmlString"></param>
        /// <returns></returns>
        private static Byte[] StringToUTF8ByteArray(String pXmlString)
        {
            return new UTF8Encoding().GetBytes(pXmlString);
        }

        /// <summary>Serializing objects to an UTF-8 xml string, without the byte order mark.
        /// An empty string is returned when the serialization fails.
        /// </summary>
        /// <typeparam name="T">Object type to serialize</typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string SerializeObject<T>(T obj)
        {
            try
            {
                string xml = null;
                using (var stream = new MemoryStream())
                {
                    // The runtime type is used, not T, so an object held as a base type is
                    // serialized with its own members; a null obj throws here and ends in the
                    // empty-string result.
                    var serializer = new XmlSerializer(obj.GetType());
                    using (var writer = new XmlTextWriter(stream, Encoding.UTF8))
                    {
                        serializer.Serialize(writer, obj);
                        // The bytes begin with the UTF-8 preamble, which decodes to a leading
                        // U+FEFF that the return line removes.
                        xml = UTF8ByteArrayToString(((MemoryStream)writer.BaseStream).ToArray());
                    }
                }
                return xml.Replace(blobCharacter, string.Empty);
            }
            catch (Exception ex)
            {
                // Any failure, including a type XmlSerializer cannot map, gives an empty string
                // instead of an exception, so callers must test for it.
                return string.Empty;
            }
        }

        public static string SerializeSignatureObject<T>(T obj)
        {
            try
            {
                XmlSerializerNamespaces nsCollection = new XmlSerializerNamespaces();
                // These are substring matches on the full type name, checked in order, so a type
                // whose name contains both SignedInfo and Timestamp takes the first branch.
                if (obj.GetType().FullName.Contains("SignedInfo"))
                {
                    // An empty prefix makes the XML-DSig namespace the default one, so its
                    // elements are written without a prefix.
                    nsCollection.Add("", "http://www.w3.org/2000/09/xmldsig#");
                }
                else if (obj.GetType().FullName.Contains("Timestamp"))
                {
                    nsCollection.Add("u", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd");
                }
                else
                {
                    // Any other type gets the u, a and s prefixes declared together on its root
                    // element.
                    nsCollection.Add("u", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd");
                    nsCollection.Add("a", "http://www.w3.org/2005/08/addressing");
                    nsCollection.Add("s", "http://www.w3.org/2003/05/soap-envelope");
                }
                return SerializeSignObj<T>(obj, nsCollection);
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Same branching as SerializeSignatureObject; only the last branch differs, declaring s, a
        /// and the b and c data-contract namespaces instead of u.
        /// </summary>
        public static string SerializeEnvelopeObject<T>(T obj)
        {
            try
            {
                XmlSerializerNamespaces nsCollection = new XmlSerializerNamespaces();
                if (obj.GetType().FullName.Contains("SignedInfo"))
                {
                    nsCollection.Add("", "http://www.w3.org/2000/09/xmldsig#");
                }
                else if (obj.GetType().FullName.Contains("Timestamp"))
                {
                    nsCollection.Add("u", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd");
                }
                else
                {
                    nsCollection.Add("s", "http://www.w3.org/2003/05/soap-envelope");
                    nsCollection.Add("a", "http://www.w3.org/2005/08/addressing");
                    nsCollection.Add("b", "http://schemas.datacontract.org/2004/07/RALTENOR.ValidateUpload.Schema");
                    nsCollection.Add("c", "http://schemas.datacontract.org/2004/07/RALTENOR.Licensing.Schema");
                }
                return SerializeSignObj<T>(obj, nsCollection);
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Unlike SerializeObject, this uses typeof(T), so the static type decides the mapping, and
        /// the decoded text is returned as is with any leading U+FEFF kept; exceptions reach the
        /// public callers, which turn them into an empty string.
        /// </summary>
        private static string SerializeSignObj<T>(T obj, XmlSerializerNamespaces xmlns)
        {
            MemoryStream stream = new MemoryStream();
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
            serializer.Serialize(writer, obj, xmlns);
            return UTF8ByteArrayToString(((MemoryStream)writer.BaseStream).ToArray());
        }

        /// <summary>
        /// Deserializing xml string, the object o Type is  returned
        /// </summary>
        /// <typeparam name="T">Object type to deserialize</typeparam>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static T DeserializeObject<T>(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // The string is re-encoded as UTF-8 bytes so XmlSerializer can read it from a stream;
            // null or malformed XML throws, since nothing here catches.
            MemoryStream stream = new MemoryStream(StringToUTF8ByteArray(xml));
            XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
            return (T)serializer.Deserialize(stream);
        }

        /// <summary>
        /// Deserializing xml string, the object o Type is  returned
        /// </summary>
        /// <typeparam name="T">Object type to deserialize</typeparam>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static T DeserializeObject<T>(MemoryStream xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // Reading starts at the stream's current position, so a stream that was just written
            // must be rewound first or the deserializer gets no or partial XML.
            MemoryStream stream = new MemoryStream(StringToUTF8ByteArray((new StreamReader(xml).ReadToEnd())));
            XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
            return (T)serializer.Deserialize(stream);
        }

        /// <summary>
        /// Deserializing xml String from stream
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static string DeserializeObject(Stream stream)
        {
            // The argument must be a MemoryStream at runtime, otherwise the cast throws
            // InvalidCastException; text is read from the current position.
            return new StreamReader((MemoryStream)stream).ReadToEnd();
        }

        /// <summary>
        /// Deserializing xml String from byte array
        /// </summary>
        /// <param name="byteStream"></param>
        /// <returns></returns>
        public static string DeserializeObject(Byte[] byteStream)
        {
            using (MemoryStream stream = new MemoryStream(byteStream))
            {
                // StreamReader takes the encoding from a byte order mark if one is present,
                // otherwise UTF-8, and leaves the mark out of the text.
                return new StreamReader(stream).ReadToEnd();
            }
        }

        /// <summary>
        /// Normalize xml string for C14 signature method 
        /// </summary>
        /// <param name="strToSign"> Xml to normalize</param>
        /// <returns> Normalized Xml</returns>
        public static string prepareFormat(string strToSign)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            // Line breaks are removed before parsing, so text nodes lose them too; a null
            // XmlResolver stops the parser from fetching external resources such as a DTD.
            doc.LoadXml(removeInvalidCharacters(strToSign));
            doc.PreserveWhitespace = false;
            strToSign = doc.InnerXml;
            // InnerXml keeps the declaration, and only this exact spelling is removed;
            // removeInvalidCharacters rewrites a utf-16 declaration into this form first so it
            // matches.
            strToSign = strToSign.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
            // XmlDocument writes empty elements as "<a />"; this drops the space before the slash
            // wherever that sequence appears in the text.
            strToSign = strToSign.Replace(" />", "/>");

            return strToSign;
        }

        /// <summary>fixing not normal enconding issues 
        /// this is manual work around using try and errors
        /// </summary>
        /// <param name="xmlComprobante"></param>
        /// <returns></returns>
        public static string removeInvalidCharacters(string xmlComprobante)
        {
            xmlComprobante = xmlComprobante.Replace("\r\n", "");
            xmlComprobante = xmlComprobante.Replace("\r", "");
            xmlComprobante = xmlComprobante.Replace("\n", "");
            xmlComprobante = xmlComprobante.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?>").Trim();
            // This removes U+FEFF anywhere in the text, not only at the start.
            xmlComprobante = xmlComprobante.Replace(blobCharacter, "");
            xmlComprobante = xmlComprobante.Replace("\r\n", "");
            return xmlComprobante;
        }

        /// <summary>
        /// Rewrites each attribute written as attribute, then character, then a quoted value
        /// holding no ?, =, &amp; or #. The new value is datetime when given, else the parsed old
        /// value, formatted with the sortable "s" pattern (no offset) or, when specialCase is true,
        /// as yyyy-MM-ddTHH:mm:sszzz.
        /// </summary>
        public static string dateTimeFix(string attribute, string xmlComprobante, string character, bool specialCase, DateTime? datetime = null)
        {
            // attribute and character go into the pattern unescaped, so any regex metacharacters
            // in them act as pattern syntax.
            Regex pattern = new Regex(attribute + character + "\"(?<captured>[^\\?=\\&\\#]*)\"", RegexOptions.Compiled);
            var matchList = pattern.Matches(xmlComprobante);
            if (matchList.Count > 0)
            {
                foreach (Match m in matchList)
                {
                    var originalDateValue = m.ToString();
                    var trimValue = m.Groups[1].Value;
                    DateTime aux;
                    try
                    {
                        // When the exact parse succeeds and no datetime is given, the value is
                        // already in offset form and is skipped; a failed parse falls through to
                        // the rewrite.
                        aux = DateTime.ParseExact(trimValue, "yyyy-MM-ddTHH:mm:sszzz", null);
                        if (!datetime.HasValue)
                            continue;
                    }
                    catch (Exception e)
                    {
                    }
                    // DateTime.Parse throws for a value that is not a date, and that exception
                    // leaves the method.
                    var trimDateValue = (!datetime.HasValue) ? DateTime.Parse(trimValue) : datetime.Value;
                    string newString = (!specialCase) ? attribute + character + "\"" + string.Format("{0:s}", trimDateValue) + "\"" :
                        attribute + character + "\"" + trimDateValue.ToString("yyyy-MM-ddTHH:mm:sszzz") + "\"";
                    // Replace changes every occurrence of the matched text, so identical attribute
                    // strings elsewhere are rewritten in the same pass.
                    xmlComprobante = xmlComprobante.Replace(originalDateValue, newString);
                }
            }
            return xmlComprobante;
        }
        #endregion METHODS
    }
}
