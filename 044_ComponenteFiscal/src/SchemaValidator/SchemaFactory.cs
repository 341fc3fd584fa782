/*
 * Validates an XML string against the XSD configured for its root element. The root element's name
 * selects a Document entry from the configuration, and that entry's schema is added to the reader
 * settings. An optional sub-node class, created by reflection from the entry's name, may adjust
 * those settings through ApplySchema before XmlUtil runs the validation.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using ComponenteFiscal.Domain;
using ComponenteFiscal.Interfaces;
using ComponenteFiscal.SchemaValidator.Entity;
using ComponenteFiscal.Utilities;

namespace ComponenteFiscal.SchemaValidator
{
    public class SchemaFactory : IValidate
    {
        #region INTERFACES METHODS
        public void ValidateXml(Documents documentsConfig, String xml)
        {
            XmlUtil utils = new XmlUtil();

            Domain.Document document = SchemaConfig.getDocumentByName(utils.getRootElementName(xml), documentsConfig);

            ISubNode subNode = null;

            // The settings also process schemas declared inline and report warnings. When no
            // Document matches the root element, validation still runs, but with no configured
            // schema added.
            XmlReaderSettings reader = new XmlReaderSettings();
            reader.ValidationType = ValidationType.Schema;
            reader.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema;
            reader.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;

            if (document != null)
            {
                if (!String.IsNullOrWhiteSpace(document.subSchemaClass))
                {
                    subNode = Construct(document.subSchemaClass);
                }
                reader.Schemas.Add(document.schema, document.XSDfile);
            }

            if (subNode != null)
            {
                subNode.ApplySchema(xml, utils, document, reader);
            }


            utils.validateSchema(xml, reader);
        }
        #endregion

        /// <summary>
        /// The name is resolved only inside the ComponenteFiscal.SchemaValidator.Entity namespace,
        /// and with no parameters the parameterless constructor is used. For an unresolvable name
        /// Type.GetType returns null and CreateInstance throws.
        /// </summary>
        private ISubNode Construct(string subNodeType, params object[] parameters)
        {
            return (ISubNode)Activator.CreateInstance(Type.GetType("ComponenteFiscal.SchemaValidator.Entity." + subNodeType), parameters);
        }
    }
}
