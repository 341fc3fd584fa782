/*
 * Parses an uploaded fiscal XML document, repairs a few common defects and validates it against
 * XSD schemas, collecting problems in messageResult and raising isErrorWarning. The constructor
 * runs the whole sequence. It decodes the bytes, gives the root Comprobante element a namespace
 * chosen from the version when it has none, re-serializes the result and calls ValidateXMLXSD.
 * Validation reloads the bytes as an XDocument, removes the Addenda and trims tax and document
 * type attributes. It then registers schema files in the shared SchemaContainer, from
 * xsi:schemaLocation or a version default, and runs ValidationSchema. Most failures are logged and
 * turned into messages instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UtilsExtensions;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Reflection;
using UploadValidations.Utilities;
using UploadValidations.Entities;
using UploadValidations.Helper;
using TorvoTo.ConfigurationServices;
using DSLCommon.ErrorHandling;
using DSLCommon;

namespace UploadValidations.Validation
{
    public class ValidationShema
    {
        /// <summary>
        /// Stays null until the first message is added; ValidateXMLXSD sets it to a list before
        /// returning, so it is non-null after construction completes.
        /// </summary>
        public List<ValidationMessageResult> messageResult;
        public bool isErrorWarning = false;
        private string version;

        /// <summary>
        /// The working DOM, changed in place by the namespace repair and by getXMLFixed.
        /// </summary>
        private XmlDocument docFixed = new XmlDocument();

        /// <summary>
        /// Static and shared across instances; setXSDValidation replaces it on each call.
        /// </summary>
        private static TorvoTo.ConfigurationServices.ConfigurationClient config = new ConfigurationClient();
        private string docType = "";
        public ValidationShema()
        {

        }

        /// <summary>
        /// The order is required: version and docType must be set before the namespace repair reads
        /// them, and validation must run on the repaired bytes.
        /// </summary>
        public ValidationShema(Byte[] byteComprobant, string versionComprobante, string dType)
        {
            version = versionComprobante;
            docType = dType;
            // A parse failure in LoadXml is not caught here and escapes the constructor.
            docFixed.LoadXml(getXMLStringByBytes(byteComprobant));
            validateNemespacesAndFix();
            // Re-encodes the repaired DOM so that validation sees any namespace that was added.
            Byte[] fixedSchema = System.Text.Encoding.UTF8.GetBytes(docFixed.OuterXml);
            try
            {
                ValidateXMLXSD(fixedSchema);
            }
            catch (Exception ex)
            {
                // Any exception escaping ValidateXMLXSD, in practice from its retry, is logged and
                // reported with a fixed message about two versions of one XSD; the original text
                // goes only to the log.
                LoggerMessage<ValidationShema>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);

                if (messageResult == null)
                {
                    messageResult = new List<ValidationMessageResult>();
                }

                isErrorWarning = true;
                messageResult.Add(new ValidationMessageResult(TypeValidationResult.Error, "El comprobante hace referencia a dos versiones distintas de un mismo XSD"));
            }
        }

        public DSLCommon.ValidateXMLResponse ValidateXMLXSD(Byte[] byteComprobant)
        {
            DSLCommon.ValidateXMLResponse retVal = new DSLCommon.ValidateXMLResponse();

            try
            {
                // Uses the schema set shared through SchemaContainer, so schemas registered by
                // earlier documents stay in it.
                retVal = initValidateXsd(byteComprobant, SchemaContainer.XmlSchemaSet);
            }
            catch (XmlSchemaException ex)
            {
                LoggerMessage<ValidationShema>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                // Discards the shared set for every later caller and retries once on an empty one;
                // an exception from the retry is not caught here.
                SchemaContainer.XmlSchemaSet = new XmlSchemaSet();
                retVal = initValidateXsd(byteComprobant, SchemaContainer.XmlSchemaSet);
            }                        
            catch (Exception exGeneral)
            {
                // Any other exception is recorded by its message, and retVal stays the default
                // response.
                LoggerMessage<ValidationShema>.loggerCritical(MethodBase.GetCurrentMethod().Name, exGeneral.Message, this);
                if (messageResult == null)
                {
                    messageResult = new List<ValidationMessageResult>();
                }

                isErrorWarning = true;
                messageResult.Add(new ValidationMessageResult(TypeValidationResult.Error, exGeneral.Message));
            }

            // Guarantees the list exists before the schema result is appended.
            if (messageResult == null)
            {
                messageResult = new List<ValidationMessageResult>();
            }

            // The validator's own error, if any, is added after any message from a caught
            // exception.
            if (retVal.HasError)
            {
                isErrorWarning = true;
                messageResult.Add(new ValidationMessageResult(TypeValidationResult.Error, retVal.ErrorMessage));
            }            

            return retVal;
        }

        /// <summary>
        /// Fixes run before registration and validation, and schemas are registered before the
        /// ValidationSchema is built over the set.
        /// </summary>
        private DSLCommon.ValidateXMLResponse initValidateXsd(Byte[] byteComprobant, XmlSchemaSet xmlSchema)
        {
            DSLCommon.ValidateXMLResponse retVal = new DSLCommon.ValidateXMLResponse();
            using (MemoryStream stream = new MemoryStream(byteComprobant))
            {
                XDocument xdoc = XDocument.Load(stream);
                xdoc = getXMLFixed(xdoc);
                setXSDValidation(xdoc);
                ValidationSchema validateSchema = new ValidationSchema(xdoc, xmlSchema);
                retVal = validateSchema.validate();
            }
            return retVal;
        }
        

        private void setXSDValidation(XDocument data)
        {
            // Reassigns the static client, so every instance uses the one created last.
            config = new ConfigurationClient();
            string PathXSD = (string)config.GetValue("DigitalStorage", "AppSettings", "PathXSD");

            bool schemaLocationExist = false;
            // Collects every xsi:schemaLocation value in the document.
            List<string> schemalocations = DocumentHelper.Instance.getMultipleValueAttribute(data, "xsi:schemaLocation");
            if (schemalocations != null && schemalocations.Count > 0)
            {
                foreach(string schemaLocation in schemalocations)
                {
                    if (schemaLocation != null)
                    {
                        // CRLF is replaced first so that it becomes one space; lone CR, LF and
                        // tabs follow.
                        string schemaLocationFixed = schemaLocation.Replace("\r\n", " ");
                        schemaLocationFixed = schemaLocationFixed.Replace("\r", " ");
                        schemaLocationFixed = schemaLocationFixed.Replace("\n", " ");
                        schemaLocationFixed = schemaLocationFixed.Replace("\t", " ");

                        // Consecutive spaces yield empty tokens; those and namespace tokens fail
                        // the .xsd test and are skipped.
                        string[] values = schemaLocationFixed.Split(' ');
                        foreach (string val in values)
                        {
                            if (val.EndsWith(".xsd"))
                            {
                                // Set even when the file is missing, which skips the version
                                // fallback below.
                                schemaLocationExist = true;
                                // The greedy pattern strips everything up to the last /, \ or :,
                                // so "dir/sub/file.xsd" becomes "file.xsd". PathXSD is joined by
                                // plain concatenation, so it must end with its own separator.
                                string fileSchema = PathXSD + System.Text.RegularExpressions.Regex.Replace(val, @"(.*[/\\:])", "");

                                if (File.Exists(fileSchema))
                                {
                                    // The namespace is read from the schema file itself, not from
                                    // the document.
                                    string targetNamespace = DocumentHelper.Instance.getAttribute(fileSchema, "schema", "targetNamespace", true);
                                    SchemaContainer.AddXsd(targetNamespace, fileSchema);
                                }
                            }
                        }
                    }                    
                }
                
            }            

            // Fallback by version when no .xsd location was named; any version not listed
            // registers nothing.
            if (!schemaLocationExist)
            {
                switch (version)
                {
                    case "4.0":
                        SchemaContainer.AddXsd("http://www.sat.gob.mx/cfd/4", PathXSD + "cfdv40.xsd");
                        break;
                    case "3.3":
                        SchemaContainer.AddXsd("http://www.sat.gob.mx/cfd/3", PathXSD + "cfdv33.xsd");
                        break;
                    case "3.0":
                        SchemaContainer.AddXsd("http://www.sat.gob.mx/cfd/3", PathXSD + "cfdv3.xsd");
                        break;
                    case "3.2":
                        SchemaContainer.AddXsd("http://www.sat.gob.mx/cfd/3", PathXSD + "cfdv32.xsd");
                        break;
                    case "2.0":
                        SchemaContainer.AddXsd("http://www.sat.gob.mx/cfd/2", PathXSD + "cfdv2.xsd");
                        break;
                    case "2.2":
                        SchemaContainer.AddXsd("http://www.sat.gob.mx/cfd/2", PathXSD + "cfdv22.xsd");
                        break;
                }
            }
        }

        /// <summary>
        /// Trims only the lowercase impuesto and tipoDeComprobante attributes, changes the given
        /// document in place and returns it.
        /// </summary>
        public static XmlDocument fixCFDEnums(XmlDocument xmlDocument)
        {
            //Impuestos
            /////fix Traslados
            XmlNodeList trasladosNodeList = xmlDocument.SelectNodes("/*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado']/@impuesto");
            foreach (XmlNode traslado in trasladosNodeList)
            {
                traslado.Value = traslado.Value.Trim();
            }

            //Impuestos
            /////fix Retenciones
            XmlNodeList retencionesNodeList = xmlDocument.SelectNodes("/*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Retenciones']/*[local-name()='Retencion']/@impuesto");
            foreach (XmlNode retencion in retencionesNodeList)
            {
                retencion.Value = retencion.Value.Trim();
            }

            //Datos Generales
            /////fix tipoDeComprobante
            XmlNodeList tipoDeComprobanteNodeList = xmlDocument.SelectNodes("/*[local-name()='Comprobante']/@tipoDeComprobante");
            foreach (XmlNode tipoDeComprobante in tipoDeComprobanteNodeList)
            {
                tipoDeComprobante.Value = tipoDeComprobante.Value.Trim();
            }

            return xmlDocument;
        }

        public String getXMLFixed()
        {
            // Searches the whole document in any namespace and removes only the first Addenda
            // found.
            XmlNodeList tama = docFixed.GetElementsByTagName("Addenda", "*");
            if (tama != null && tama.Count > 0)
            {
                tama[0].ParentNode.RemoveChild(tama[0]);
            }

            ////message for enums fixed CFD
            docFixed = fixCFDEnums(docFixed);

            return docFixed.OuterXml;
        }

        public bool validateNemespacesAndFix()
        {
            bool nameSpaceExist = false;
            switch (version)
            {
                case "4.0":
                    if (validateNamespaceElementFix("Comprobante", "http://www.sat.gob.mx/cfd/4"))
                    {
                        // Reparses because adding an xmlns attribute to the DOM does not move the
                        // existing element into that namespace, while parsing the text does. As a
                        // side effect the Addenda is removed and the attributes are trimmed.
                        docFixed.LoadXml(getXMLFixed());
                        if (messageResult == null)
                        {
                            messageResult = new List<ValidationMessageResult>();
                        }

                        messageResult.Add(new ValidationMessageResult(TypeValidationResult.Error, "No se encontró el namespace del nodo Comprobante"));
                        isErrorWarning = true;
                        nameSpaceExist = true;
                    }
                    break;
                case "3.3":
                case "3.0":
                case "3.2":
                    if (validateNamespaceElementFix("Comprobante", "http://www.sat.gob.mx/cfd/3"))
                    {
                        docFixed.LoadXml(getXMLFixed());
                        if (messageResult == null)
                        {
                            messageResult = new List<ValidationMessageResult>();
                        }

                        messageResult.Add(new ValidationMessageResult(TypeValidationResult.Error, "No se encontró el namespace del nodo Comprobante"));
                        isErrorWarning = true;
                        nameSpaceExist = true;
                    }
                    break;
                case "2.0":
                case "2.2":
                    // 2.x documents whose type is "Retenciones" keep their namespace unchanged.
                    if (!docType.Equals("Retenciones"))
                    {
                        if (validateNamespaceElementFix("Comprobante", "http://www.sat.gob.mx/cfd/2"))
                        {
                            docFixed.LoadXml(getXMLFixed());
                            if (messageResult == null)
                            {
                                messageResult = new List<ValidationMessageResult>();
                            }

                            messageResult.Add(new ValidationMessageResult(TypeValidationResult.Error, "No se encontró el namespace del nodo Comprobante"));
                            isErrorWarning = true;
                            nameSpaceExist = true;
                        }
                    }
                    break;
            }
            // True only when the namespace was missing and was added.
            return nameSpaceExist;
        }        

        private bool validateNamespaceElementFix(string elementName, string setNamespace)
        {
            string prefix;
            XmlNodeList nodes = docFixed.GetElementsByTagName(elementName, "*");
            // nodes[0] is null when no Comprobante element exists, and the method then returns
            // false.
            XmlElement element = (XmlElement)nodes[0];
            prefix = element != null ? element.Prefix : null;
            if (element != null && element.NamespaceURI == "")
            {
                // Produces "xmlns" for an unprefixed element and "xmlns:" plus the prefix
                // otherwise.
                XmlAttribute xmlns = docFixed.CreateAttribute("xmlns" + (!string.IsNullOrEmpty(prefix) ? ":" : "") + prefix);
                xmlns.Value = setNamespace;
                nodes[0].Attributes.InsertBefore(xmlns, nodes[0].Attributes[0]);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// UTF-8 is the default, but this StreamReader overload still switches encodings when a
        /// byte order mark is present.
        /// </summary>
        public static string getXMLStringByBytes(Byte[] byteComprobant)
        {
            using (MemoryStream stream = new MemoryStream(byteComprobant))
            {
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }
        /// <summary>
        /// Only an Addenda directly under the root Comprobante is removed. Exceptions are logged
        /// and swallowed, so the document is returned as far as it was fixed.
        /// </summary>
        private XDocument getXMLFixed(XDocument xdoc)
        {
            string addendaXML = "/*[local-name()='Comprobante']/*[local-name()='Addenda']";

            try
            {

                if (xdoc.XPathSelectElement(addendaXML) != null)
                {
                    xdoc.XPathSelectElement(addendaXML).Remove();
                }

                xdoc = this.fixCFDEnums(xdoc);
            }
            catch (Exception ex)
            {
                LoggerMessage<ValidationShema>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }            
            return xdoc;
        }

        /// <summary>
        /// Each pass changes the same document in place; none depends on another.
        /// </summary>
        private XDocument fixCFDEnums(XDocument xdoc)
        {
            xdoc = removeSpaceTransfer(xdoc);
            xdoc = removeSpaceRet(xdoc);
            xdoc = removeSpaceDocumentType(xdoc);
            return xdoc;
        }

        /// <summary>
        /// Handles both attribute spellings, and when both are present only the lowercase one is
        /// trimmed.
        /// </summary>
        private XDocument removeSpaceTransfer(XDocument xdoc)
        {
            string xQueryElements = "/*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado']";
            IEnumerable<XElement> transferElements = xdoc.XPathSelectElements(xQueryElements).Where(x => x.Attribute("impuesto") != null || x.Attribute("Impuesto") != null);
            foreach (var element in transferElements)
            {
                if (element.Attribute("impuesto") != null)
                {
                    element.Attribute("impuesto").Value = element.Attribute("impuesto").Value.Trim();
                }
                else if (element.Attribute("Impuesto") != null)
                {
                    element.Attribute("Impuesto").Value = element.Attribute("Impuesto").Value.Trim();
                }
            }
            return xdoc;
        }

        /// <summary>
        /// Only the root element is touched; the lowercase spelling wins when both are present.
        /// </summary>
        private XDocument removeSpaceDocumentType(XDocument xdoc)
        {
            string xQueryElements = "/*[local-name()='Comprobante']";

            XElement element = xdoc.XPathSelectElement(xQueryElements);

            if (element != null && element.Attribute("tipoDeComprobante") != null)
            {
                element.Attribute("tipoDeComprobante").Value = element.Attribute("tipoDeComprobante").Value.Trim();
            }
            else if (element != null && element.Attribute("TipoDeComprobante") != null)
            {
                element.Attribute("TipoDeComprobante").Value = element.Attribute("TipoDeComprobante").Value.Trim();
            }
            return xdoc;
        }


        /// <summary>
        /// Same rule as the Traslado pass, applied to Retencion elements.
        /// </summary>
        private XDocument removeSpaceRet(XDocument xdoc)
        {
            string xQueryElements = "/*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Retenciones']/*[local-name()='Retencion']";
            IEnumerable<XElement> retElements = xdoc.XPathSelectElements(xQueryElements).Where(x => x.Attribute("impuesto") != null || x.Attribute("Impuesto") != null);
            foreach (var element in retElements)
            {
                if (element.Attribute("impuesto") != null)
                {
                    element.Attribute("impuesto").Value = element.Attribute("impuesto").Value.Trim();
                }
                else if (element.Attribute("Impuesto") != null)
                {
                    element.Attribute("Impuesto").Value = element.Attribute("Impuesto").Value.Trim();
                }
            }
            return xdoc;
        }

    }
}
