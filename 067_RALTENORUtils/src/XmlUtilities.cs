using System.IO;
using System.Text;
using System.Xml;
using System;
using System.Linq;

namespace RALTENOR.Utils
{
    /// <summary>
    /// Class that contains different methods used to manipulae xml with .Net
    /// </summary> 
    public class XmlUtilities
    {
        #region Methods

        public static string getFormattedXml(string xml)
        {
            if (!string.IsNullOrWhiteSpace(xml))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // Resolver is cleared so no external DTD or entity is fetched while parsing.
                doc.LoadXml(xml);

                StringBuilder sb = new StringBuilder();
                StringWriter sw = new StringWriter(sb);
                XmlTextWriter xtw = new XmlTextWriter(sw);

                xtw.Formatting = Formatting.Indented; //System.Xml.Formatting

                doc.Save(xtw);

                // StringWriter is UTF-16, so the written declaration says utf-16, which
                // removeInvalidCharacters rewrites to utf-8.
                return sw.ToString();
            }
            return "";
        }

        public static bool verifySingleElement(XmlElement[] any, string xmlElementName)
        {
            bool resp = false;
            // True only for exactly one element with the same qualified name, prefix included.
            if (any != null && any.Count() == 1)
            {
                resp = any[0].Name == xmlElementName;
            }
            return resp;
        }

        public static MemoryStream getStreamFromXMLString(string xml)
        {
            Byte[] buffer = Encoding.UTF8.GetBytes(xml);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            MemoryStream stream = new MemoryStream();
            using (MemoryStream streamAux = new MemoryStream(buffer))
            {
                doc.Load(streamAux);
            }
            // The returned stream is positioned at its start; the caller owns and disposes it.
            doc.Save(stream);
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Return the value of attribute sent from xml string
        /// </summary>
        /// <param name="xml"> xml to parse.</param>
        /// <param name="attribute"> Attribute name to find. </param>
        /// <returns> Attribute Value. </returns>
        public static string getAttributeValue(string xml, string attribute)
        {
            string hostName = "";
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xml);

                XmlElement root = doc.DocumentElement;
                // Only attributes of the root element are looked at; parse errors also give an
                // empty string.
                if (root.Attributes[attribute] != null)
                {
                    hostName = root.Attributes[attribute].Value;
                }

            }
            catch (Exception e)
            {
            }

            return hostName;

        }

        #endregion Methods
    }
}
