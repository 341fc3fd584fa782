/*
 * Adds to the caller's XmlReaderSettings the schema of each complement found in the document, so a
 * later read with those same settings checks those complements too.
 */
using System.IO;
using System.Xml;
using ComponenteFiscal.Domain;
using ComponenteFiscal.Interfaces;
using ComponenteFiscal.Utilities;

namespace ComponenteFiscal.SchemaValidator.Entity
{
    /// <summary>
    /// Subnodo "Complemento": cada complemento del documento (p. ej. tfd:TimbreFiscalDigital) se valida con el
    /// esquema &lt;nombre local&gt;.xsd que está junto al XSD del documento.
    /// </summary>
    class Complemento : ISubNode
    {
        public void ApplySchema(string xml, XmlUtil utils, Document document, XmlReaderSettings reader)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            string folder = Path.GetDirectoryName(document.XSDfile);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                // Only the root's direct children named Complemento, in the document's own
                // namespace, are scanned; deeper nodes or other namespaces are skipped.
                if (node.LocalName != "Complemento" || node.NamespaceURI != document.schema)
                {
                    continue;
                }
                foreach (XmlNode complement in node.ChildNodes)
                {
                    string xsd = Path.Combine(folder, complement.LocalName + ".xsd");
                    // Text and comment nodes are skipped, and a namespace already in the set is
                    // not added twice; a complement with no matching XSD file beside the
                    // document's is left without a schema instead of failing.
                    if (complement is XmlElement && !reader.Schemas.Contains(complement.NamespaceURI) && File.Exists(xsd))
                    {
                        reader.Schemas.Add(complement.NamespaceURI, xsd);
                    }
                }
            }
        }
    }
}
