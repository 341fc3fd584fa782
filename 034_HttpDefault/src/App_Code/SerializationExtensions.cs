/*
 * Extension methods that convert any object to a DataContract XML string and back.
 */
using System.Web;
using System.Runtime.Serialization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace HttpDefault.App_Code
{
    public static class SerializationExtensions
    {
        public static string Serialize<T>(this T obj)
        {
            // The serializer is built from the runtime type, so a derived instance is written as
            // its own type. A null obj throws here.
            DataContractSerializer ser = new DataContractSerializer(obj.GetType());
            using (System.IO.StringWriter stringWriter = new System.IO.StringWriter())
            {
                using (XmlWriter xmlWriter = new System.Xml.XmlTextWriter(stringWriter))
                {
                    ser.WriteObject(xmlWriter, obj);
                    return stringWriter.ToString();
                }
            }
        }

        public static T Deserialize<T>(this string serialized)
        {
            DataContractSerializer ser = new DataContractSerializer(typeof(T));
            using (System.IO.StringReader stringReader = new System.IO.StringReader(serialized))
            {
                using (XmlTextReader xmlReader = new System.Xml.XmlTextReader(stringReader))
                {
                    // DTDs are rejected and no resolver is set, so document type declarations and
                    // external references in the input are not processed.
                    xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                    xmlReader.XmlResolver = null;
                    return (T)ser.ReadObject(xmlReader);
                }
            }
        }
    }
}
