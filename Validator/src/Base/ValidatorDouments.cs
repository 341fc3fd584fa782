using DSLCommon;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Schema;

namespace Validator.Base
{
    /// <summary>
    /// Validation of a document's XML against the SAT schemas that its schemaLocation names, read
    /// from the local folder of the schemas (PathXSD) by their file names; what they import is read
    /// from that folder too. A schema missing from the folder, an element no schema describes or a
    /// schema error fails the document with the messages; XML that can't be read fails with 12021.
    /// </summary>
    public class ValidatorDouments
    {
        protected ValidateXMLResponse res = new ValidateXMLResponse();
        protected List<string> errors = new List<string>();

        public List<string> getErrors()
        {
            return errors;
        }

        /// <summary>The document's XML against its schemas; document is the deserialized document it was written from.</summary>
        public virtual ValidateXMLResponse ValidaComprobante(object document, string xml, string pathXSD)
        {
            return ValidaDocument(xml, pathXSD);
        }

        protected ValidateXMLResponse ValidaDocument(string xml, string pathXSD)
        {
            res = new ValidateXMLResponse();
            errors = new List<string>();
            try
            {
                XmlDocument docFixed = new XmlDocument() { XmlResolver = null };
                docFixed.LoadXml(xml);

                XmlReaderSettings settings = new XmlReaderSettings() { ValidationType = ValidationType.Schema };
                settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
                settings.ValidationEventHandler += (sender, e) => errors.Add(e.Message);
                settings.Schemas.XmlResolver = new LocalSchemaResolver(pathXSD);
                setXSDValidation(settings, docFixed, pathXSD);

                using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
                {
                    while (reader.Read()) ;
                }
                if (errors.Count > 0)
                {
                    res.AddError(string.Join(", ", errors));
                }
            }
            catch (Exception ex)
            {
                errors.Add(ex.Message);
                res.AddError("12021");
            }
            return res;
        }

        private void setXSDValidation(XmlReaderSettings settings, XmlDocument docFixed, string pathXSD)
        {
            IEnumerable<string> files = docFixed.SelectNodes("//@*[local-name()='schemaLocation']").Cast<XmlNode>()
                .SelectMany(a => Regex.Split(a.Value, @"\s+")).Where(v => v.EndsWith(".xsd", StringComparison.OrdinalIgnoreCase))
                .Select(v => Path.GetFileName(v.Replace('\\', '/').Split('/').Last())).Distinct(StringComparer.OrdinalIgnoreCase);
            foreach (string xsdName in files)
            {
                string localxsd = Path.Combine(pathXSD ?? string.Empty, xsdName);
                if (File.Exists(localxsd))
                {
                    settings.Schemas.Add(null, localxsd);
                }
                else
                {
                    errors.Add("Validación incompleta - El archivo " + xsdName + " no existe en la carpeta local");
                }
            }
        }

        /// <summary>Reads every schema a schema imports or includes from the local folder, by its file name.</summary>
        private class LocalSchemaResolver : XmlUrlResolver
        {
            private readonly string folder;

            public LocalSchemaResolver(string folder)
            {
                this.folder = folder ?? string.Empty;
            }

            public override Uri ResolveUri(Uri baseUri, string relativeUri)
            {
                return new Uri(Path.GetFullPath(Path.Combine(folder, Path.GetFileName(relativeUri.Replace('\\', '/').Split('/').Last()))));
            }
        }
    }
}
