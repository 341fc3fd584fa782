/*
 * Wraps XML fragments in the XmlMetadata.xml template embedded in the assembly, adding each
 * fragment as the last child of the template root. The static constructor caches the template text
 * for the string overload. The void overload loads the template again and saves the result through
 * FileUtil.saveXML.
 */
using System.Xml.Linq;

namespace Migrador.Common
{
    public class XMLUtil
    {
        private static string _XMLTEMPLATE;

        static XMLUtil()
        {
            _XMLTEMPLATE = FileUtil.loadFile("XmlMetadata.xml");
        }
        public static void createXMLDocument(string guidCompany, string guidDocument, string content)
        {
            string XMLTEMPLATE = FileUtil.loadFile("XmlMetadata.xml");

            XElement _xmlMetadataTEMPLATE = XElement.Parse(XMLTEMPLATE);

            XElement fromCFDI = XElement.Parse(content, LoadOptions.None);

            _xmlMetadataTEMPLATE.Add(fromCFDI);

            FileUtil.saveXML(guidCompany, _xmlMetadataTEMPLATE, guidDocument);
        }

        public static string createXMLDocument(string content)
        {
            // Parsing the cached text on each call builds a fresh tree, so adding a fragment never
            // changes what later calls start from.
            XElement _xmlMetadataTEMPLATE = XElement.Parse(_XMLTEMPLATE);

            XElement fromCFDI = XElement.Parse(content, LoadOptions.None);

            _xmlMetadataTEMPLATE.Add(fromCFDI);

            return _xmlMetadataTEMPLATE.ToString();
        }
    }
}
