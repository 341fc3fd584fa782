/*
 * Exposes index and storage operations that each resolve a backend through StorageTypeList and
 * forward the call to it, writing a Start trace entry before and a Stop entry after. The backend
 * is looked up by one of two key kinds: a company or index name tagged with STR_COMPANY, or a
 * session guid tagged with STR_SESSION. Operations that delete from an index or add document
 * metadata first take a ProviderLock and release it in a finally block, so a throwing backend
 * still frees the lock. The Stop entry is written outside any finally, so it is missing from the
 * log whenever the forwarded call throws.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using DSLCommon;
using DSLCommon.semaphore;
using Indexer.Implement.Index;
using StorageBaseEntities;
using SaciLog;
using IndexSecurityMember = Indexer.Implement.Index.IndexSecurityMember;

namespace DigitalStorage
{
    public partial class DigitalStorage :  IDigitalStorage
    {
        /// <summary>
        /// Registers the Lucene store type with the shared factory once, before any instance is
        /// created.
        /// </summary>
        static DigitalStorage()
        {
            FactoryStorage.StorageFactory.Instance.RegisterStorage(typeof(StoreLucene), "Lucene");
        }

        #region Const

        /// <summary>
        /// Tag passed to StorageTypeList telling it the key is a company or index name rather than
        /// a session guid.
        /// </summary>
        const string STR_COMPANY = "company";
        /// <summary>
        /// Tag telling StorageTypeList the key is a session guid; used by the backup and CFDI
        /// delete operations.
        /// </summary>
        const string STR_SESSION = "session";

        #endregion

        #region Properties

        /// <summary>
        /// Storage type name; starts empty, is set by the string constructor and is overwritten by
        /// BackupIndex with the type resolved for the session.
        /// </summary>
        private string storageName = string.Empty;

        #endregion
        #region Constructors

        /// <summary>
        /// Registers the Lucene store type again on top of the static constructor's registration,
        /// and leaves storageName empty.
        /// </summary>
        public DigitalStorage()
        {
            FactoryStorage.StorageFactory.Instance.RegisterStorage(typeof(StoreLucene), "Lucene");
        }

        /// <summary>
        /// Does no factory registration of its own and relies on the static constructor having run.
        /// </summary>
        public DigitalStorage(string storageType)
        {

            // Only the exact, case-sensitive values "Lucene" and "SQL" are kept; anything else,
            // including null or "lucene", falls back to "SQL".
            if (storageType == "Lucene" || storageType == "SQL")
            {
                storageName = storageType;
            }
            else
            {
                storageName = "SQL";
            }

        }

        #endregion

        /// <summary>
        /// Hace un backup del indice y lo mueve a backUpPath
        /// </summary>
        /// <param name="backUpPath"></param>
        /// <param name="guidSession"></param>
        public string BackupIndex(string guidSession, string backUpPath, bool addBakFile, string configFilePath)
        {
            var pathBak = string.Empty;

            // The method name is read by reflection at run time, so each log entry names the
            // current method without a hard-coded string.
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

            // Resolves the type name for the session guid and stores it in the instance field, so
            // the field holds the value from the last session backed up on this instance.
            storageName = StorageTypeList.getActualStorageName(guidSession, STR_SESSION, false);

            // An empty result means the session has no company assigned; the exception stops the
            // backup before the backend is looked up, leaving a Start entry with no matching Stop.
            if (storageName == String.Empty)
            {
                throw new InvalidOperationException("No existe una empresa asignada a esta sesión");
            }

            // A second lookup with the same session key returns the backend object; the path it
            // returns goes back to the caller unchanged.
            pathBak = StorageTypeList.getStorage(guidSession, STR_SESSION).BackupIndex(guidSession, backUpPath,
                    addBakFile, configFilePath);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));

            return pathBak;
        }

        /// <summary>
        /// Valida si un indice está bloqueado y si esta listo para eliminación
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aTypeProcess"></param>
        public bool canProcessIndex(string aIndex, int aTypeProcess)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            bool valBool;
            // Keyed by the index name as a company key; no lock is taken here, since the backend
            // itself reports whether the index is blocked for the given process type.
            valBool = StorageTypeList.getStorage(aIndex, STR_COMPANY).canProcessIndex(aIndex, aTypeProcess);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return valBool;
        }

        /// <summary>
        /// Crear un indice nuevo a partir de un registro en la BD
        /// </summary>
        /// <param name="guid">Guid del indice previamente creado en la BD</param>
        /// <returns>Void</returns>
        public void Create(string guid)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // The backend builds the index from an existing database record for guid; no lock
            // surrounds creation.
            StorageTypeList.getStorage(guid, STR_COMPANY).Create(guid);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
        }
        /// <summary>
        /// Guarda los metadatos y su valor en el indice
        /// </summary> 
        /// <param name="guidDSL">Guid del proceso DSL</param>
        /// <param name="GUIDDocuent">Guid del document</param>
        /// <param name="additionalMetadata">Metadatos adicionales que se guardaran en el indice</param>
        /// <returns>Void</returns>
        public void setDoctoDigitalAdditionalMetadata(string guidDSL, string GUIDDocuent, AdditionalDoctoDigital additionalMetadata)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // Takes the indexAddDocumento lock for the DSL guid and document guid before the try,
            // so if acquisition throws there is nothing to release.
            ProviderLock.canProcessExclusive(guidDSL, ProviderProcess.indexAddDocumento, GUIDDocuent);
            try
            {
                StorageTypeList.getStorage(guidDSL, STR_COMPANY).setDoctoDigitalAditional(guidDSL, GUIDDocuent, additionalMetadata);
            }
            finally
            {
                // Released as an async process rather than an exclusive one, unlike the delete paths,
                // also when the write above throws.
                ProviderLock.setAsyncProcess(guidDSL, ProviderProcess.indexAddDocumento, GUIDDocuent);
            }
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
        }

        /// <summary>
        /// Unlike Create, it also receives the session and an optional destination directory, but
        /// it still routes by the index guid with the company key, not by the session.
        /// </summary>
        public void CreateIndex(string guidSession, string guid, string optionalDestinyDirectory)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            StorageTypeList.getStorage(guid, STR_COMPANY).CreateIndex(guidSession, guid, optionalDestinyDirectory);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
        }

        /// <summary>
        /// Elimina un documento CFDI
        /// </summary>
        /// <param name="guidSession"></param>
        /// <param name="guidDocument"></param>
        public void DeleteDocumentCFDI(string guidSession, string guidDocument)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // Routed by session rather than index name, and takes no ProviderLock, unlike
            // DeleteFile and DeleteIndex.
            StorageTypeList.getStorage(guidSession, STR_SESSION).DeleteDocumentCFDI(guidSession, guidDocument);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
        }

        /// <summary>
        /// Elimina un listado de documentos CFDI
        /// </summary>
        /// <param name="guidSession"></param>
        /// <param name="listado"></param>
        public string DeleteDocumentsCFDI(string guidSession, List<string> listado)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // The whole list goes to the backend in one call; the returned text is passed through
            // unchanged, and what it holds for an empty list is decided by the backend.
            var txtResultado = StorageTypeList.getStorage(guidSession, STR_SESSION).DeleteDocumentsCFDI(guidSession, listado);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return txtResultado;
        }

        /// <summary>
        /// Elimina un archivo del indice
        /// </summary>
        /// <param name="indexName"></param>
        /// <param name="keyword"></param>
        /// <param name="deleleFile"></param>
        public bool DeleteFile(string indexName, string keyword, bool deleleFile)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // Blocks other delete transactions on this index while the file is removed. The
            // release below runs even if the backend throws.
            ProviderLock.canProcessExclusive(indexName, ProviderProcess.indexDeleteTransaction);
            bool response;
            try
            {
                // deleleFile is passed straight through; the result is the backend's own success
                // flag.
                response = StorageTypeList.getStorage(indexName, STR_COMPANY).DeleteFile(indexName, keyword, deleleFile);
            }
            finally
            {
                ProviderLock.setExclusiveProcess(indexName, ProviderProcess.indexDeleteTransaction);
            }
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return response;
        }

        /// <summary>
        /// Elimina un indice completo
        /// </summary>
        /// <param name="indexName"></param>
        public bool DeleteIndex(string indexName)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

            // Uses the same indexDeleteTransaction lock keyed by the index name as DeleteFile and
            // DelSecurityIndex; it is taken before the try, so a failed acquisition skips the
            // release.
            ProviderLock.canProcessExclusive(indexName, ProviderProcess.indexDeleteTransaction);

            bool bResults;
            try
            {
                bResults = StorageTypeList.getStorage(indexName, STR_COMPANY).DeleteIndex(indexName);

                // The cached storage type entry is dropped only when deletion succeeded; on false
                // it stays, so later getStorage calls for this name still find the backend.
                if (bResults)
                {
                    StorageTypeList.removeStorageFromTypesList(indexName);
                }
            }
            finally
            {
                // The lock is released whether the delete returned true or false, or threw.
                ProviderLock.setExclusiveProcess(indexName, ProviderProcess.indexDeleteTransaction);
            }

            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));

            return bResults;

        }

        /// <summary>
        /// Elimina un almacenamiento completo
        ///</summary> 
        public bool DeleteStorage(string name, string session)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

            ProviderLock.canProcessExclusive(name, ProviderProcess.indexDeleteTransaction);

            bool bResults;
            try
            {
                // The backend is resolved by name as a company key while session is only
                // forwarded; on success the name's entry is dropped from the type list, as in
                // DeleteIndex.
                bResults = StorageTypeList.getStorage(name, STR_COMPANY).DeleteStorage(name, session);

                if (bResults)
                {
                    StorageTypeList.removeStorageFromTypesList(name);
                }
            }
            finally
            {
                ProviderLock.setExclusiveProcess(name, ProviderProcess.indexDeleteTransaction);
            }

            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));

            return bResults;
        }

        /// <summary>
        /// Elimina las referencias y seguridad del indice
        /// </summary>
        /// <param name="indexSecurity"></param>
        public void DelSecurityIndex(IndexSecurityMember indexSecurity)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // A null indexSecurity throws NullReferenceException here, before any lock is taken;
            // the lock key is the member's index name.
            ProviderLock.canProcessExclusive(indexSecurity.index, ProviderProcess.indexDeleteTransaction);

            try
            {
                // Lookup and lock use the same index field, so the removal runs against the
                // backend of the index that was locked.
                StorageTypeList.getStorage(indexSecurity.index, STR_COMPANY).DelSecurityIndex(indexSecurity);
            }
            finally
            {
                ProviderLock.setExclusiveProcess(indexSecurity.index, ProviderProcess.indexDeleteTransaction);
            }
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
        }
    }
}
