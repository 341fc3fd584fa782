/*
 * Stores the payments complement of a metadata XML document in three stages: the Totales node,
 * then each Pago node, then each DoctoRelacionado under that Pago. processPayments sets this
 * order, and every insert goes through the shared SQLProvider, where only a returned code of 2
 * counts as success. On the first failed insert, the helper that saw it deletes the whole document
 * through deleteMetadata and logs the error. The chain then returns false without trying the
 * remaining nodes. A payment and its related documents share one 1-based pay number, which links
 * their rows.
 */
using DSLCommon.ErrorHandling;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.XPath;
using Migrador.Database;

namespace Migrador.Common
{
    public class PaymentsUtilities
    {

        /// <summary>
        /// As with the other paths, each step matches on local-name(), so namespace prefixes don't
        /// matter. RUTA_NODO_PAGO selects the Pago children of this same Pagos node.
        /// </summary>
        private string RUTA_NODO_PAGOS = "/*[local-name()='Metadata']/*[local-name()='Document']/*[local-name()='Document']/*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='Pagos']";
        private string RUTA_NODO_PAGO = "/*[local-name()='Metadata']/*[local-name()='Document']/*[local-name()='Document']/*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='Pagos']/*[local-name()='Pago']";
        /// <summary>
        /// The path is relative to a document whose root is a single Pago, which is how
        /// insertRelatedDocument uses it.
        /// </summary>
        private string RUTA_NODO_DOCTORELACIONADO = "/*[local-name()='Pago']/*[local-name()='DoctoRelacionado']";
        private string RUTA_NODO_TOTALPAGOS = "/*[local-name()='Metadata']/*[local-name()='Document']/*[local-name()='Document']/*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='Pagos']/*[local-name()='Totales']";


        public PaymentsUtilities()
        {

        }

        public bool processPayments(string guidDocument, string guidCompany, string documentType, string content, string pathFile)
        {
            StorageTypeUtilities stu = new StorageTypeUtilities();
            XDocument document = XDocument.Parse(content);
            string connString = stu.getStorageByType(documentType, guidCompany);

            // Version is read from the Pagos element and sent with every payment row. A missing
            // attribute is only logged, and processing goes on with a null version.
            string version = document.XPathSelectElement(RUTA_NODO_PAGOS).Attribute("Version")?.Value;
            if (version == null)
            {
                LoggerMessage<PaymentsUtilities>.loggerError(MethodBase.GetCurrentMethod().Name, "No fue posible recuperar la versión del documento pago " + pathFile, this);
            }

            // Totals are inserted first. If that insert fails, the document has already been
            // deleted and no Pago rows are attempted.
            XElement totalPayments = document.XPathSelectElement(RUTA_NODO_TOTALPAGOS);
            bool resultPayments = insertTotalPayment(guidDocument, totalPayments.ToString(), pathFile, connString);
            if (!resultPayments)
            {
                LoggerMessage<PaymentsUtilities>.loggerError(MethodBase.GetCurrentMethod().Name, "Se elimina el documento " + pathFile + " de la base de datos", this);
                return false;
            }

            var payments = document.XPathSelectElements(RUTA_NODO_PAGO);

            return insertPayments(guidCompany, payments, guidDocument, version , pathFile, connString);
        }

        /// <summary>
        /// Returns true only when spInsTotalPagos reports 2. Any other code, including the 0 that
        /// SQLProvider returns after an exception, deletes the document and gives false.
        /// </summary>
        private bool insertTotalPayment(string guidDocument, string content, string pathFile, string connString)
        {
            bool result = true;
            SQLProvider sql_prov = SQLProvider.Instance;

            LoggerMessage<PaymentsUtilities>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Insertando los datos de los totales de los pagos", this);

            int cfdiTotalPayment = sql_prov.insertTotalPayment(guidDocument, content.Replace("'", "&apos;"), pathFile, connString);

            if (cfdiTotalPayment != 2)
            {
                LoggerMessage<PaymentsUtilities>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al insertar los totales para el documento de pagos " + pathFile, this);
                int deleted = sql_prov.deleteMetadata(guidDocument, pathFile, connString);

                // A delete that doesn't report 2 is logged, but the result is false either way.
                if (deleted != 2)
                {
                    LoggerMessage<PaymentsUtilities>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al eliminar el documento " + pathFile + " con el guidDocument " + guidDocument, this);
                }

                result = false;
            }

            return result;
        }

        private bool insertPayments(string guidCompany,IEnumerable<XElement> items, string guidDocument, string version , string pathFile, string connString)
        {
            bool result = true;
            SQLProvider sql_prov = SQLProvider.Instance;
            int payNumber = 1;
            // Elements whose local name is in this list lose their child nodes in the copy that is
            // stored as the payment row.
            string[] listOfNodesToRemove = new[] { "Pago" };

            LoggerMessage<PaymentsUtilities>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Insertando los datos de los pagos", this);

            foreach (XElement element in items)
            {
                // The element is reparsed into its own document, so stripping nodes leaves the
                // original intact; the original is still needed for the related documents below.
                var doc = XDocument.Parse(element.ToString());

                // Descendants includes the root, so this keeps the Pago element and its attributes
                // and removes every child, such as its DoctoRelacionado nodes, which are stored
                // separately.
                doc.Descendants().Where(m => listOfNodesToRemove.Contains(m.Name.LocalName.ToString())).Nodes().Remove();

                string content = doc.ToString().Replace("'", "&apos;");

                // payNumber ties this row to the DoctoRelacionado rows inserted next under the
                // same number.
                int pago = sql_prov.insertPayment(guidDocument, payNumber, content , version, pathFile, connString);

                if (pago != 2)
                {
                    LoggerMessage<PaymentsUtilities>.loggerError(MethodBase.GetCurrentMethod().Name, "Ocurrio un error al guardar el documento de pago " + pathFile, this);
                    result = false;

                    // The delete covers the whole document, including the totals and any payments
                    // already inserted for it.
                    int deleted = sql_prov.deleteMetadata(guidDocument, pathFile, connString);

                    if (deleted != 2)
                    {
                        LoggerMessage<PaymentsUtilities>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al eliminar el documento " + pathFile + " con el guidDocument " + guidDocument, this);
                    }

                    break;
                }

                // The original element is passed, not the stripped copy, because the related
                // documents are its children.
                bool resultDocumentsRelated = insertRelatedDocument(guidDocument, element.ToString(), payNumber, pathFile, connString);
                // insertRelatedDocument has already deleted the document when it fails, so this
                // branch only ends the loop.
                if (!resultDocumentsRelated)
                {
                    LoggerMessage<PaymentsUtilities>.loggerError(MethodBase.GetCurrentMethod().Name, "No es posible insertar todos los documentos relacionados del XML " + pathFile, this);
                    result = false;
                    break;
                }

                // The number goes up only after a payment and all its related documents succeed,
                // so two Pago nodes get 1 and 2.
                payNumber++;
            }

            return result;
        }

        /// <summary>
        /// Each DoctoRelacionado is wrapped in the embedded XmlMetadata.xml template by
        /// XMLUtil.createXMLDocument, as the template root's last child, before it is inserted.
        /// </summary>
        private bool insertRelatedDocument(string guidDocument, string XMLBody, int payNumber, string pathFile, string connString)
        {
            bool result = true;
            SQLProvider sql_prov = SQLProvider.Instance;
            XDocument document = XDocument.Parse(XMLBody);

            LoggerMessage<PaymentsUtilities>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Insertando los datos de los documentos relacionados en el pago " + payNumber, this);

            var docsRelated = document.XPathSelectElements(RUTA_NODO_DOCTORELACIONADO);

            // A Pago with no DoctoRelacionado children skips the loop and returns true.
            foreach (XElement element in docsRelated)
            {
                string docContent = element.ToString();
                string fixXml = XMLUtil.createXMLDocument(docContent);

                int dochRelated = sql_prov.insertDocRel(guidDocument, fixXml.Replace("'", "&apos;"), payNumber, pathFile, connString);

                // As with payments, only 2 counts as success. The first failure deletes the
                // document and stops, so later related documents are not sent.
                if (dochRelated != 2)
                {
                    LoggerMessage<PaymentsUtilities>.loggerError(MethodBase.GetCurrentMethod().Name, "Ocurrio un error al guardar los documentos relacionados del XML " + pathFile, this);
                    result = false;

                    int deleted = sql_prov.deleteMetadata(guidDocument, pathFile, connString);

                    if (deleted != 2)
                    {
                        LoggerMessage<PaymentsUtilities>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al eliminar el documento " + pathFile + " con el guidDocument " + guidDocument, this);
                    }

                    break;
                }
            }

            return result;
        }


    }
}
