using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Xsl;
using ComponenteFiscal.Domain;

namespace ComponenteFiscal.Utilities
{
    class XmlUtil
    {
        /// <summary>Nombre local del elemento raíz del XML.</summary>
        public string getRootElementName(string xml)
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                reader.MoveToContent();
                return reader.LocalName;
            }
        }

        /// <summary>Quita los caracteres que XML no admite.</summary>
        public static string removeInvalidCharacters(string text)
        {
            return text == null ? null : new string(text.Where(XmlConvert.IsXmlChar).ToArray());
        }

        /// <summary>Cadena original: el XML transformado con el XSLT de su versión.</summary>
        public string getCadenaOriginal(string xml, string xsltPath)
        {
            XslCompiledTransform xslt = new XslCompiledTransform();
            xslt.Load(xsltPath);
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            using (StringWriter writer = new StringWriter())
            {
                xslt.Transform(reader, null, writer);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Lee el XML con la validación de settings; los errores y advertencias de esquema se juntan en una InternalException.
        /// </summary>
        public void validateSchema(string xml, XmlReaderSettings settings)
        {
            List<string> messages = new List<string>();
            settings.ValidationEventHandler += (sender, e) =>
                messages.Add(string.Format("{0} ({1},{2}): {3}", e.Severity, e.Exception.LineNumber, e.Exception.LinePosition, e.Message));
            using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
            {
                while (reader.Read())
                {
                }
            }
            if (messages.Count > 0)
            {
                throw new InternalException("El XML no cumple con el esquema: " + string.Join(" | ", messages), (int)ExceptionType.DataError);
            }
        }
    }
}
