/*
 * Pairs an XML node list with a root tag name.
 */
using System.Xml;

namespace UploadValidations.Entities
{
    public class XMLNodesInformation
    {
        public System.Xml.XmlNodeList elemList = null;
        public string lRootTagName = "";
    }
}
