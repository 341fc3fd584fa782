/*
 * Validates an XML string against XSD files held in a local folder and records each failure in
 * errors. For every schemaLocation attribute in the document, setXSDValidation maps each
 * referenced .xsd to a local file by its file name and adds it to the reader settings.
 * ValidaDocument then reads the whole document through a validating XmlReader. Accumulated errors
 * are joined into a single entry on res, and an exception adds "12021".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using appset = AllaZa.TOOLS.Settings;
using log = AllaZa.TOOLS.Log;
using excep = AllaZa.TOOLS.Exceptions;
using appext = AllaZa.DBContext.BLExtensions;
using System.Text.RegularExpressions;
using cfdi = AllaZa.Validator.SchemaUnve.cfdi;
using TorvoTo.ConfigurationServices;
using System.Reflection;
using DSLCommon;
using DSLCommon.ErrorHandling;
using Validator.Base;

namespace AllaZa.Validator.Implement
{
    public class ValidateDocumentSchema : ValidatorDouments
    {
        #region miembros
        /// <summary>
        /// Errors of the latest ValidaDocument call. Each call starts with an empty list.
        /// </summary>
        public List<string> errors;
        #endregion

        #region constructor de clase
        public ValidateDocumentSchema()
        {
            errors = new List<string>();
        }
        #endregion

        public List<string> getErrors()
        {
            return errors;
        }

        public ValidateXMLResponse ValidaDocument(string xml)
        {
            // Each call starts with an empty list. Sharing one instance across concurrent calls
            // would mix their errors.
            errors.Clear();
            MemoryStream xmlFile = new MemoryStream();
            XmlDocument docFixed = new XmlDocument();
            // With no resolver, LoadXml does not fetch external entities or DTDs.
            docFixed.XmlResolver = null;
            
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.Schema;
                settings.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema;
                settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
                // With a handler attached, schema errors and warnings go to the handler instead of
                // being thrown, so one document can report several problems.
                settings.ValidationEventHandler += new ValidationEventHandler(configDocument_ValidationEventHandler);

                // Malformed XML throws here and ends in the catch with code "12021".
                docFixed.LoadXml(xml);

                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(xml);
                xmlFile.Write(bytes, 0, bytes.Length);
                xmlFile.Seek(0, SeekOrigin.Begin);
                
                // Schemas must be in settings before XmlReader.Create below, or the reader
                // validates without them.
                setXSDValidation(settings, docFixed);
                
                StringReader sr = new StringReader(xml);
                // The empty loop reads every node, and validation happens only as nodes are read.
                XmlReader reader = XmlReader.Create(sr, settings);
                while (reader.Read()) ;

                if ((from n in errors select n).Count() > 0)
                {
                    res.AddError(string.Join(", ", errors.ToArray()));
                }
            }
            catch (Exception ex)
            {
                errors.Add(ex.Message);
                res.AddError("12021");
                LoggerMessage<ValidateDocumentSchema>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return res;
        }

        /// <summary>
        /// Se realiza la agregacion del schematLocation para la valdiacion signando por cada uno de los archivos correspondientes de las valdiaciones de Pagos
        /// </summary>
        private void setXSDValidation(XmlReaderSettings settings, XmlDocument docFixed)
        {
            ConfigurationClient _config = new ConfigurationClient();
            string SCLocalPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            XmlNodeList attrs = null;
            // Matches schemaLocation attributes in any namespace and on any element, such as
            // xsi:schemaLocation on the root or on complement nodes.
            attrs = docFixed.SelectNodes("//@*[local-name()='schemaLocation']");
            if (attrs != null && attrs.Count > 0)
            {
                foreach (XmlNode value in attrs)
                {
                    if (value != null)
                    {
                        // Tabs and line breaks become spaces before splitting. Empty tokens from
                        // repeated spaces are ignored because they do not end in ".xsd".
                        string attrValue = value.Value.Replace("\r\n", " ");
                        attrValue = attrValue.Replace("\r", " ");
                        attrValue = attrValue.Replace("\n", " ");
                        attrValue = attrValue.Replace("\t", " ");
                        string[] schemalocations = attrValue.Split(' ');
                        foreach (string element in schemalocations)
                        {
                            if (element.EndsWith(".xsd"))
                            {
                                // The greedy pattern removes everything up to the last slash, so
                                // "ns a/b/file.xsd" yields "file.xsd". Namespace tokens are
                                // skipped by the .xsd test.
                                string xsdName = Path.GetFileName(Regex.Replace(element, @"(.*/)", ""));
                                // Plain concatenation, so PathXSD must end with a directory
                                // separator.
                                string localxsd = SCLocalPath + xsdName;

                                if (File.Exists(localxsd))
                                {
                                    XmlDocument xsdfile = new XmlDocument();
                                    xsdfile.Load(localxsd);
                                    // The schema element is looked up by the literal tag
                                    // "xs:schema". An XSD using another prefix makes this null,
                                    // and the next line throws into ValidaDocument's catch.
                                    XmlNode node = xsdfile.GetElementsByTagName("xs:schema")[0];
                                    string targetNamespace = node.Attributes["targetNamespace"].Value;
                                    // A namespace already added is skipped, so repeated references
                                    // to the same schema add it only once.
                                    if (!settings.Schemas.Contains(targetNamespace))
                                        settings.Schemas.Add(targetNamespace, localxsd);
                                }
                                else
                                {
                                    // A missing local XSD is recorded as an error, and validation
                                    // continues without that schema.
                                    errors.Add("Validación incompleta - El archivo " + xsdName + " no existe en la carpeta local");
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
