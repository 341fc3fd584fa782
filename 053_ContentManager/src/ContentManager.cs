using DSLCommon.ErrorHandling;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using System.Reflection;

namespace ContentManager
{
    /// <summary>
    /// Representa el context del servicio de almacenamiento de documentos
    /// </summary>
    public class ContentManager : IContentManager
    {
      
         /// <summary>
         /// Elimina un documento de la base de datos
         /// </summary>
         /// <param name="guidCompany">Representa el codigo de la compañia</param>
         /// <param name="guidDoc">Representa el codigo del documento</param>
         /// <param name="documentType">Representa el tipo de documento</param>
         /// <param name="keepFile">Si true, solo cambia el estado a is_deleted. Si false, borra el record</param>
         /// <returns>True si se elimino correctamente, de lo contrario False</returns>
        public bool deleteContentDoc(string guidCompany, string guidDoc, string documentType, bool keepFile)
        {
            // Only the empty string is rejected here; a null identifier never reaches this branch
            // because calling Equals on it throws first.
            if (guidCompany.Equals("")) {
                LoggerMessage<ContentManager>.loggerError
                  (MethodBase.GetCurrentMethod().Name, "No viene especificado un GUID de la empresa", this);
                return false;
            }
            if (guidDoc.Equals("")) {
                LoggerMessage<ContentManager>.loggerError
                   (MethodBase.GetCurrentMethod().Name, "No viene especificado un GUID del documento", this);
                return false;
            }
            // Each call opens a database context scoped to the company identifier, so the document
            // identifier is looked up only within that company.
            Database.ContentDatabase contentDB = new Database.ContentDatabase(guidCompany);
            // The keepFile flag is passed through unchanged; whether the record is kept or removed
            // is decided by the database layer.
            return contentDB.deleteDocument(guidDoc, documentType, keepFile);
        }

        /// <summary>
        /// Recupera un conjunto de documentos
        /// </summary>
        /// <param name="guidCompany">Representa el codigo de la coompañia</param>
        /// <param name="guidDocs">Representa la lista de documentos buscados</param>
        /// <returns>Si no existe error, retorna la lista de documentos, de lo contrario nulo</returns>
        public IEnumerable<Entities.ContentDocument> getContentDocs(string guidCompany, List<Entities.DocumentSearch> guidDocs)
        {
            if (guidCompany.Equals(""))
            {
                LoggerMessage<ContentManager>.loggerError
                  (MethodBase.GetCurrentMethod().Name, "No viene especificado un GUID de la empresa", this);
                return null;
            }
            // An empty search list is logged and answered with null, the same result a failed
            // check gives, not with an empty list.
            if (guidDocs.Count == 0)
            {
                LoggerMessage<ContentManager>.loggerError
                   (MethodBase.GetCurrentMethod().Name, "No vienen especificados los documentos a recuperar", this);
                return null;
            }
            // The cap is inclusive: 100 documents pass, and 101 or more are refused with null.
            if (!(guidDocs.Count() < 101))
            {
                LoggerMessage<ContentManager>.loggerError
                  (MethodBase.GetCurrentMethod().Name, "Se ha excedido el numero maximo de documentos que se pueden obtener", this);
                return null;
            }
            // Every requested document is read from the same company context, so one request
            // cannot span companies.
            Database.ContentDatabase contentDB = new Database.ContentDatabase(guidCompany);
            return contentDB.getContentsDocuments(guidDocs);
        }

        /// <summary>
        /// Escribe un documento en la Base de datos
        /// </summary>
        /// <param name="guidCompany">Representa el codigo de la compañia</param>
        /// <param name="guidDoc">Representa el codigo del documento</param>
        /// <param name="filename">Representa el nombre del documento a guardar</param>
        /// <param name="content">Representa el contenido del documento</param>
        /// <param name="documentType">Representa el tipo de documento</param>
        /// <param name="documentDate">Representa la fecha del documento</param>
        public bool writeContentDoc(string guidCompany, string guidDoc, string filename, Stream content, string documentType, string documentDate)
        {
            if (guidCompany.Equals(""))
            {
                LoggerMessage<ContentManager>.loggerError
                  (MethodBase.GetCurrentMethod().Name, "No viene especificado un GUID de la empresa", this);
                return false;
            }
            if (guidDoc.Equals(""))
            {
                LoggerMessage<ContentManager>.loggerError
                   (MethodBase.GetCurrentMethod().Name, "No viene especificado un GUID del documento", this);
                return false;
            }
            // Filename, document type and date are not checked here; only the identifiers and the
            // content stream are required.
            if (content == null)
            {
                LoggerMessage<ContentManager>.loggerError
                   (MethodBase.GetCurrentMethod().Name, "El contenido del documento es nulo", this);
                return false;
            }
            Database.ContentDatabase contentDB = new Database.ContentDatabase(guidCompany);
            return contentDB.writeContentDoc(guidDoc, content, filename, documentType, documentDate);
        }

        /// <summary>
        /// método que escribe un conjunto de documentos
        /// </summary>
        /// <param name="guidCompany">Representa el codigo de la empresa</param>
        /// <param name="documents">Representa la lista de documentos</param>
        public void writeContentDocs(string guidCompany, List<Entities.ContentDocument> documents)
        {
            // This method returns nothing, so a refused request is only visible in the log.
            if (guidCompany.Equals(""))
            {
                LoggerMessage<ContentManager>.loggerError
                   (MethodBase.GetCurrentMethod().Name, "No viene especificado un GUID de la empresa", this);
                return;
            }
            if (documents.Count == 0) {
                LoggerMessage<ContentManager>.loggerError
                   (MethodBase.GetCurrentMethod().Name, "Se debe especificar los documentos a guardar", this);
                return;
            }
            // This limit is exclusive: at most 99 documents pass, one fewer than the read path
            // allows.
            if (!(documents.Count() < 100))
            {
                LoggerMessage<ContentManager>.loggerError
                  (MethodBase.GetCurrentMethod().Name, "Se ha excedido el numero maximo de documentos que se pueden procesar", this);
                return;
            }
            Database.ContentDatabase contentDB = new Database.ContentDatabase(guidCompany);
            // Each document is written independently and the result of each write is discarded, so
            // a failure does not stop the remaining documents.
            foreach (var document in documents)
            {
                // The document identifier is not validated per item, unlike the single write
                // method.
                contentDB.writeContentDoc(document.guidDocument, document.content,
                    document.filename, document.documentType.ToString(), document.documentDate);
            }       
        }
       
    }
}
