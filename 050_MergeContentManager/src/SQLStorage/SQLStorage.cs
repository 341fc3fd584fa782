using ContentManager;
using ContentManager.Entities;
using MergeContentManager.Factory;
using MergeContentManager.SQLStorage.Database;
using MergeContentManager.SQLStorage.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DSLCommon.ErrorHandling;
using DSLCommon.SQLStorage;

namespace MergeContentManager.SQLStorage
{
    /// <summary>
    /// Created anew for each call by the factory, but the content manager is static and shared by
    /// all instances and threads.
    /// </summary>
    public class SQLStorage : IMergeContentFactory
    {
        //Puntero para el enlace al C#
        private static IContentManager contentStorage = null;

        /// <summary>
        /// Constructor estático para la carga global de variables
        /// </summary>
        static SQLStorage()
        {
            //Asignacion de puntero al C#
            contentStorage = new ContentManager.ContentManager();
        }

        /// <summary>
        /// Metodo que realiza el movimiento de un tabla a otra del Documento
        /// </summary>
        public bool moveContentDoc(string guidDestination, string guidOrigen, string guidProcess)
        {
            //Cargamos lista de documentos 
            List<MergeDocument> listDocumentMove = this.getDocuments(guidProcess);
            if (listDocumentMove == null)
            {
                return false;
            }

            // Declared outside the loop but reassigned on every pass, so no value carries over
            // from the previous document.
            ContentDocument newDoc = null, contentDoc = null;
            DocumentSearch infoDocOrig = null, infoDocDest = null;
            bool result = true;

            //Recorremos la lista de documentos a tratar
            foreach (MergeDocument mergeDoc in listDocumentMove)
            {
                //Creacion de la lista información del documento a localizar
                List<DocumentSearch> listInfoSearch = new List<DocumentSearch>();

                //Instanciación del objeto de búsqueda
                infoDocOrig = new DocumentSearch();
                infoDocDest = new DocumentSearch();

                //Cargamos la informacion del documento origen en la lista de búsquedas
                infoDocOrig.guidDocument = mergeDoc.guidDocumentOrig;
                // Storage match ignores case; any value other than "documentmetadata", including
                // an empty string from a null column, is treated as other metadata.
                infoDocOrig.dbDocumentType = mergeDoc.storage.ToLower().Equals("documentmetadata") ? DBDocumentType.DocumentoMetadata : DBDocumentType.OtroMetadata;
                listInfoSearch.Add(infoDocOrig);

                //Busqueda del documento
                newDoc = contentStorage.getContentDocs(mergeDoc.guidSource, listInfoSearch).FirstOrDefault();

                //Cargamos la informacion del documento destino en la lista de búsquedas
                infoDocDest.guidDocument = mergeDoc.guidDocument;
                // Same mapping as the source lookup, so source and destination are always searched
                // in the same kind of store.
                infoDocDest.dbDocumentType = mergeDoc.storage.ToLower().Equals("documentmetadata") ? DBDocumentType.DocumentoMetadata : DBDocumentType.OtroMetadata;
                // The list is emptied first, so this destination search sends only the destination
                // entry; FirstOrDefault keeps only the first result returned.
                listInfoSearch.Clear();
                listInfoSearch.Add(infoDocDest);

                //Busqueda del documento
                contentDoc = contentStorage.getContentDocs(mergeDoc.guidDestination, listInfoSearch).FirstOrDefault();
             
                //Si existe documento para borrar
                if (contentDoc != null)
                {
                    // A failed delete is logged and makes the merge report failure; the write below
                    // still runs, so the destination may end up with both copies or a failed insert.
                    if (!contentStorage.deleteContentDoc(mergeDoc.guidDestination, mergeDoc.guidDocument, contentDoc.documentType, false))
                    {
                        //Guardamos LOG del error
                        LoggerMessage<SQLStorage>.loggerError(System.Reflection.MethodBase.GetCurrentMethod().Name, "Error al eliminar el documento en la base de datos destino", this);
                        result = false;
                    }
                }

                //Si el documento es eliminado correctamente o no existe en el destino que lo inserte
                if (newDoc != null)
                {
                    // Written under the destination document guid, not the source one, so the copy
                    // takes the identity the merge list assigns.
                    if (!contentStorage.writeContentDoc(mergeDoc.guidDestination, mergeDoc.guidDocument, newDoc.filename, newDoc.content, newDoc.documentType, newDoc.documentDate))
                    {
                        //Guardamos LOG del error
                        LoggerMessage<SQLStorage>.loggerError(System.Reflection.MethodBase.GetCurrentMethod().Name, "Error al insertar el documento en la base de datos destino", this);
                        result = false;
                    }
                }
            }

            // False when the document list could not be read or a document could not be deleted or
            // written in the destination; an empty document list returns true.
            return result;
        }

        /// <summary>
        /// Metodo que carga los documentos a tratar
        /// </summary>
        private List<MergeDocument> getDocuments(string guidProcess)
        {
            // Connection string is read by name on every call, so a configuration change is seen
            // by the next merge.
            SQLProvider sqlBase = SQLProvider.Instance;
            string connString = SqlConnector.getConnectionString("DB_Directory");
            return sqlBase.getMergeDocument(guidProcess, connString);
        }
    }
}
