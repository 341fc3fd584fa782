/*
 * Stores each Concepto node of a metadata XML document as its own database row.
 * insertConceptsUsingSP gets the company's connection string for the document type through
 * StorageTypeUtilities. If no connection string is found it logs an error and stops. Otherwise it
 * walks the concept nodes in document order, numbers them from 1, and passes each serialized node
 * to the shared SQLProvider.
 */
using DSLCommon.ErrorHandling;
using Migrador.Database;
using System;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Migrador.Common
{
    public class ConceptUtilities
    {
        /// <summary>
        /// Every step matches on local-name(), so the path finds
        /// Metadata/Document/Document/Comprobante/Conceptos/Concepto whatever namespace the
        /// elements carry.
        /// </summary>
        private const string RUTAN_NODO_CONCEPTO = "/*[local-name()='Metadata']/*[local-name()='Document']/*[local-name()='Document']/*[local-name()='Comprobante']/*[local-name()='Conceptos']/*[local-name()='Concepto']";

        public ConceptUtilities()
        {

        }

        public void insertConceptsUsingSP(string guidDocument , string guidCompany, string documentType,  string content, string pathFile)
        {
            SQLProvider prov = SQLProvider.Instance;
            XDocument document = XDocument.Parse(content);
            StorageTypeUtilities stu = new StorageTypeUtilities();
            string connString = stu.getStorageByType(documentType, guidCompany);

            if (connString == null || connString.Equals(""))
            {
                LoggerMessage<ConceptUtilities>.loggerError(MethodBase.GetCurrentMethod().Name, "Error no existe una cadena de conexion para la empresa : " + guidCompany, this);
                return;
            }

            var conceptos = document.XPathSelectElements(RUTAN_NODO_CONCEPTO);

            // Numbers follow document order, so a Conceptos node with three Concepto children
            // produces insert calls numbered 1, 2 and 3.
            int conceptNumber = 1;
            foreach (XElement concepto in conceptos)
            {
                // Apostrophes are escaped as &apos;, which keeps the XML equivalent.
                prov.insertConcept(guidDocument, conceptNumber, concepto.ToString().Replace("'", "&apos;"), pathFile, connString);
                conceptNumber++;
            }

        }

    }
}
