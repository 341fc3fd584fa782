using System.IO;
using System.Xml;

namespace RALTENOR.Utils
{
    /// <summary>
    /// Class that contains different methods used to manipulae xml/xls with .Net
    /// </summary> 
    public class XslUtilities
    {
        /// <summary>
        /// Build FOP document from xml and xslt
        /// </summary>
        /// <param name="xmlAux"> xml string to apply xslt</param>
        /// <param name="xslAux"> xslt string used to apply in th xml</param>
        /// <returns> xsl:fo document. </returns>
        public static string ConvertToFOP(string xmlAux, string xslAux)
        {
            System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
            xdoc.XmlResolver = null;
            xdoc.LoadXml(xmlAux);
            string result = null;

            dynamic xslFo = new System.Xml.Xsl.XslCompiledTransform();
            // Load reads xslAux as stylesheet text.
            using (XmlReader xr = XmlReader.Create(new StringReader(xslAux)))
            {
                xslFo.Load(xr);
            }

            using (StringWriter sw = new StringWriter())
            {
                using (XmlTextWriter tx = new XmlTextWriter(sw))
                {
                    // Example: the result is the transform output as one string, with no indenting
                    // added.
                    xslFo.Transform(xdoc, null, tx);
                    result = sw.ToString();
                }
            }

            return result;
        }
    }
}
