/*
 * Holds one process-wide XmlSchemaSet in static members. AddXsd adds a schema file for a namespace
 * the set does not hold yet, prefixing the file name with UrlLocalXSD. For a namespace already in
 * the set, checkXsd adds the file only if none of that namespace's schemas share its file name,
 * ignoring case. Additions go through one lock, and UrlLocalXSD is read at add time, so it must be
 * set before the first AddXsd.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml.Schema;
using System.Security;
using DSLCommon.ErrorHandling;
using System.Security.Permissions;

namespace UploadValidations.Validation
{
    public class SchemaContainer
    {
        /// <summary>
        /// The public setter replaces the whole set outside the lock.
        /// </summary>
        public static XmlSchemaSet XmlSchemaSet { get { return xmlSchemaSet; } set { xmlSchemaSet = value; } }

        public static String UrlLocalXSD { get; set; } = string.Empty;

        private static XmlSchemaSet xmlSchemaSet { get; set; } = new XmlSchemaSet();
        
        static object syncRootXSD = new Object();

        public static void AddXsd(String schema, String xsd)
        {
            // Checks without locking first, then again inside the lock, so two threads cannot both
            // add the same namespace.
            if (!xmlSchemaSet.Contains(schema))
            {
                // Only monothread threading
                lock (syncRootXSD)
                {
                    if (!xmlSchemaSet.Contains(schema))
                    {
                        xmlSchemaSet.Add(schema, UrlLocalXSD + xsd);
                    }
                }
            }
            else
            {
                checkXsd(schema, xsd);
            }
        }

        private static void checkXsd(String targetNameSpace, String xsd)
        {
            // Only monothread threading
            lock (syncRootXSD)
            {
                bool isValidSchema = true;

                if (xmlSchemaSet.Count > 0)
                {
                    //If exist schemas, put in the variable the name, extension and the target namespace obtenida
                    String xsdSchema = Path.GetFileName(xsd);

                    Int32 numSchemas = xmlSchemaSet.Schemas(targetNameSpace).Count;

                    foreach (XmlSchema currentSch in xmlSchemaSet.Schemas(targetNameSpace))
                    {
                        String nameSchema = Path.GetFileName(currentSch.SourceUri);
                        String tns = currentSch.TargetNamespace;

                        // if the file names match, the schema is already in the set
                        if (xsdSchema.ToLower().Equals(nameSchema.ToLower()))
                        {
                            isValidSchema = false;

                        }
                    }

                    // the schema is added to the set
                    if (isValidSchema)
                    {
                        // Here xsd is added as given, without the UrlLocalXSD prefix.
                        xmlSchemaSet.Add(targetNameSpace, xsd);
                    }
                }
            }
        }
    }
}
