using Indexer.Implement.Index;
using SaciLog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DigitalStorage
{
    /// <summary>
    /// Clase para servicios de Almacenamiento de Documentos Digitales
    /// </summary>
    public partial class DigitalStorage : IDigitalStorage
    {
        #region Implementaciones

        /// <summary>
        /// Configura Certificado de la sesion correspondiente
        /// </summary>
        /// <param name="guidSession">Sesion</param>
        /// <param name="cer">Certificado (string 64 bits)</param>
        /// <param name="key">Llave (string 64 bits)</param>
        /// <param name="password">Password (clave)</param>
        /// <returns>Status Certificado: "Pass" - el certificado es valido / "Warning" - el certificado no es valido / "Exception" - excepcion en ejecucion</returns>
        public string SetCertificate(string guidSession, string cer, string key, string password)
        {
            // Every facade method writes an Information entry on entry and a Success entry on
            // return. If the backend throws, only the Information entry is written, so a missing
            // Success entry marks a failed call.
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Information, "ADD", null));
            // The backend is looked up per call from the session, so a different session can reach
            // a different storage implementation. The status string ("Pass", "Warning",
            // "Exception") comes straight from the backend.
            string result = StorageTypeList.getStorage(guidSession, STR_SESSION).SetCertificate(guidSession, cer, key, password);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Success, "ADD", null));
            return result;
        }

        /// <summary>
        /// Configura Certificado de la sesion correspondiente
        /// </summary>
        /// <param name="guidSession">Sesion</param>
        /// <param name="cer">Certificado (string 64 bits)</param>
        /// <param name="key">Llave (string 64 bits)</param>
        /// <param name="password">Password (clave)</param>
        /// <returns>Status Certificado en base a session: "Pass" - el certificado es valido / "Warning" - el certificado no es valido / "Exception" - excepcion en ejecucion</returns>
        public string SetCertificateBase(string guidSession, string cer, string key, string password)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Information, "ADD", null));
            // Same flow as SetCertificate, but it calls the backend's base variant, so which
            // certificate checks apply is decided by the storage implementation.
            string result = StorageTypeList.getStorage(guidSession, STR_SESSION).SetCertificateBase(guidSession, cer, key, password);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Success, "ADD", null));
            return result;
        }

        /// <summary>
        /// Configura Certificado de la sesion correspondiente
        /// </summary>
        /// <param name="guidSession">Sesion</param>
        /// <param name="cer">Certificado (string 64 bits)</param>
        /// <param name="key">Llave (string 64 bits)</param>
        /// <param name="password">Password (clave)</param>
        /// <param name="rfc">RFC</param>
        /// <returns>Status Certificado: "Pass" - el certificado es valido / "Warning" - el certificado no es valido / "Exception" - excepcion en ejecucion</returns>
        public string SetCertificateWithRFC(string guidSession, string cer, string key, string password, string rfc)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Information, "ADD", null));
            // The RFC is passed through unchanged together with the certificate, so any check that
            // it matches the certificate happens in the backend.
            string result = StorageTypeList.getStorage(guidSession, STR_SESSION).SetCertificateWithRFC(guidSession, cer, key, password, rfc);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Success, "ADD", null));
            return result;
        }

        /// <summary>
        /// Configura Documentos (Guarda Almacenamiento de objetos en sesion)
        /// </summary>
        /// <param name="guidSession">Sesion</param>
        /// <returns>GuidDocument - Identificador de los Documentos</returns>
        public List<string> SetDocuments(string guidSession, string objectPath)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Information, "ADD", null));
            // objectPath is handed to the backend as is. The returned list holds the document
            // identifiers produced for this session and is returned without filtering.
            List<string> result = StorageTypeList.getStorage(guidSession, STR_SESSION).SetDocuments(guidSession, objectPath);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Success, "ADD", null));
            return result;
        }

        /// <summary>
        /// Configura gestor de indices
        /// </summary>
        /// <param name="session">Sesion</param>
        /// <param name="index">Indexer</param>
        public void SetManagerIndex(string session, Index index)
        {
            // storageName is a field that is resolved only once and then cached. Later calls reuse
            // the first session's storage name even when another session is passed, so each
            // instance is assumed to serve a single storage type.
            if (storageName == string.Empty)
            {
                storageName = StorageTypeList.getActualStorageName(session, STR_SESSION, false);
            }
            // Only the Lucene backend gets the caller's Index. Every other backend gets an empty
            // StorageBaseEntities.Index, so a caller's index settings have no effect there.
            if (storageName.Equals("Lucene"))
            {
                Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Information, "ADD", null));
                StorageTypeList.getStorage(session, STR_SESSION).SetManagerIndex(session, index);
                Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Success, "ADD", null));
            }
            else
            {
                Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Information, "ADD", null));
                // A new Index object is created on each call, so nothing from the caller's index
                // is kept for non-Lucene backends.
                StorageTypeList.getStorage(session, STR_SESSION).SetManagerIndex(session, new StorageBaseEntities.Index());
                Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Success, "ADD", null));
            }
        }

        /// <summary>
        /// Configura Apps Metadata
        /// </summary>
        /// <param name="guidSession">Sesion</param>
        /// <param name="guidDocument">GuidDocument</param>
        /// <param name="type">Tipo de App</param>
        /// <param name="value">Valoras Apps JSON string</param>
        public void SetMetadataApp(string guidSession, string guidDocument, DSLCommon.MetadataAppType type, string value)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Information, "ADD", null));
            // This session-scoped variant takes no per-document lock, so concurrent writes to the
            // same document through this path are not serialized here.
            StorageTypeList.getStorage(guidSession, STR_SESSION).SetMetadataApp(guidSession, guidDocument, type, value);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Success, "ADD", null));
        }

        /// <summary>
        /// Configura Apps Metadata
        /// </summary>
        /// <param name="guidDSL">Sesion</param>
        /// <param name="guidDocument">GuidDocument</param>
        /// <param name="type">Tipo de App</param>
        /// <param name="value">Valoras Apps JSON string</param>
        public void SetMetadataAppWOSession(string guidDSL, string guidDocument, DSLCommon.MetadataAppType type, string value)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Information, "ADD", null));
            // Takes the exclusive per-document lock on this company's document data before
            // writing, so concurrent company-level metadata updates for the same guidDocument are
            // serialized instead of overwriting each other.
            DSLCommon.semaphore.ProviderLock.canProcessExclusive(guidDSL, DSLCommon.semaphore.ProviderProcess.documentData, guidDocument);
            try
            {
                // Unlike the other methods, this resolves the storage by company (STR_COMPANY) instead
                // of by session, so guidDSL must be a company identifier and no open session is
                // needed.
                StorageTypeList.getStorage(guidDSL, STR_COMPANY).SetMetadataAppWOSession(guidDSL, guidDocument, type, value);
            }
            finally
            {
                // Releases the document lock taken above, also when the storage call throws.
                DSLCommon.semaphore.ProviderLock.setAsyncProcess(guidDSL, DSLCommon.semaphore.ProviderProcess.documentData, guidDocument);
            }
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Success, "ADD", null));
        }

        /// <summary>
        /// Configura Apps Metadata Nominas
        /// </summary>
        /// <param name="guidSession">Sesion</param>
        /// <param name="guidDocument">GuidDocument</param>
        /// <param name="value">Valores Nominas (Estpen y Simplificada)</param>
        public void SetMetadataAppNominas(string guidSession, string guidDocument, DSLCommon.AdditionalNominas value)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Information, "ADD", null));
            // Payroll metadata is sent as a typed object rather than a JSON string, and unlike
            // SetMetadataAppWOSession it takes no per-document lock.
            StorageTypeList.getStorage(guidSession, STR_SESSION).SetMetadataAppNominas(guidSession, guidDocument, value);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Success, "ADD", null));
        }

        /// <summary>
        /// Configura Apps Metadata
        /// </summary>
        /// <param name="guidSession">Sesion</param>
        /// <param name="apps">Lista de aplicaciones a recalcular</param>
        public void SetMetadataApps(string guidSession, List<DSLCommon.MetadataAppObj> apps)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Information, "ADD", null));
            // The whole list of apps to recalculate is passed in one call, so how an empty or
            // duplicate list is handled depends on the backend.
            StorageTypeList.getStorage(guidSession, STR_SESSION).SetMetadataApps(guidSession, apps);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Success, "ADD", null));
        }
        #endregion
    }
}
