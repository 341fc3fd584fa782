/*
 * Exposes index maintenance, reference and metadata removal, and restore operations by resolving a
 * storage backend through StorageTypeList.getStorage and forwarding the call to it. Index
 * operations resolve the backend from the index name under STR_COMPANY, while removals and
 * RestoreIndex resolve it from the session GUID under STR_SESSION. Each public method writes a
 * Start trace entry before its work and a Stop entry after it, so a call that throws leaves only
 * the Start entry. Reindex also runs between two provider lock calls for its index, and
 * RestoreIndex refuses an SQL backup when the session's actual storage is Lucene, before anything
 * is restored.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using DSLCommon;
using Ionic.Zip;
using semaphore = DSLCommon.semaphore;

namespace DigitalStorage
{
    public partial class DigitalStorage : IDigitalStorage
    {
        /// <summary>
        /// Asks the backend chosen for this index whether the index needs a version update and
        /// returns its answer unchanged.
        /// </summary>
        public bool NeedsIndexUpdateVersion(string index)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

            bool res = StorageTypeList.getStorage(index, STR_COMPANY).NeedsIndexUpdateVersion(index);

            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));

            return res;
        }

        /// <summary>
        /// Forwards optimization to the index's backend and returns the backend's flag as is.
        /// </summary>
        public bool Optimize(string index)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

            bool res = StorageTypeList.getStorage(index, STR_COMPANY).Optimize(index);

            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));

            return res;
        }

        public bool Reindex(string index)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

            // Reindex runs between these two lock calls on the same index and process; the second
            // call is made also when Reindex throws.
            semaphore.ProviderLock.canProcessExclusive(index, semaphore.ProviderProcess.IDSHIM);

            // Declared before the try so it can be returned after the finally block; when the
            // backend throws, the exception propagates and res is never read.
            bool res;
            try
            {
                res = StorageTypeList.getStorage(index, STR_COMPANY).Reindex(index);
            }
            finally
            {
                semaphore.ProviderLock.setExclusiveProcess(index, semaphore.ProviderProcess.IDSHIM);
            }

            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));

            return res;
        }

        /// <summary>
        /// Only the reference GUID is passed here, while RemoveReference below also names a
        /// document; how widely the reference is removed is decided by the backend.
        /// </summary>
        public void RemoveAllReferenceByGuid(string guidSession, string guidReference)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

            StorageTypeList.getStorage(guidSession, STR_SESSION).RemoveAllReferenceByGuid(guidSession, guidReference);

            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
        }

        public void RemoveAllReferencesByApplication(string guidSession, MetadataDocumentRefApplicationType appType)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

            StorageTypeList.getStorage(guidSession, STR_SESSION).RemoveAllReferencesByApplication(guidSession, appType);

            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
        }

        /// <summary>
        /// List form of the single-reference removal; the list goes to the backend as is, so empty
        /// or duplicate entries are handled there.
        /// </summary>
        public void RemoveAllReferencesByGuid(string guidSession, List<string> references)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

            StorageTypeList.getStorage(guidSession, STR_SESSION).RemoveAllReferencesByGuid(guidSession, references);

            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
        }

        public void RemoveMetadataApp(string guidSession, string guidDocument, MetadataAppType type)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

            StorageTypeList.getStorage(guidSession, STR_SESSION).RemoveMetadataApp(guidSession, guidDocument, type);

            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
        }

        /// <summary>
        /// Batch counterpart of RemoveMetadataApp, passing the whole document list and the metadata
        /// type in one backend call.
        /// </summary>
        public void RemoveMetadataApps(string guidSession, List<string> guidDocuments, MetadataAppType type)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

            StorageTypeList.getStorage(guidSession, STR_SESSION).RemoveMetadataApps(guidSession, guidDocuments, type);

            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
        }

        public void RemoveReference(string guidSession, string guidDocument, string guidReference)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

            StorageTypeList.getStorage(guidSession, STR_SESSION).RemoveReference(guidSession, guidDocument, guidReference);

            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
        }

        /// <summary>
        /// Takes no session or index, so the backend is resolved from a fixed key under STR_COMPANY
        /// rather than from caller input.
        /// </summary>
        public void Restore()
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

            StorageTypeList.getStorage("", STR_COMPANY).Restore();

            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
        }

        /// <summary>
        /// Returns the string produced by the session backend's RestoreIndex, but only after
        /// checking that the backup type fits the session's storage.
        /// </summary>
        public string RestoreIndex(string guidSession, string sourceIndexPath)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

            // The backup type is read through the backend resolved for the key SQL, whatever the
            // session's own storage is; a null result skips the check below.
            string backupType = StorageTypeList.getStorage("SQL", STR_COMPANY).getBackupType(guidSession, sourceIndexPath);
            // Name of the storage actually used by this session, read only for the comparison
            // below.
            string actual = StorageTypeList.getActualStorageName(guidSession, STR_SESSION, false);

            // Both names are lowered before comparing. For example, actual Lucene with backup Sql
            // matches and the restore is refused, while an SQL backup into SQL storage, or a
            // non-SQL backup into Lucene, passes.
            if (backupType != null && actual.ToLower() == "lucene" && backupType.ToLower() == "sql")
            {
                // The error is logged first and then thrown as ExceptionDSL with code 12211, so it
                // is recorded even if the caller swallows the exception; no Stop trace entry is
                // written on this path.
                DSLErrorHandler.WriteError(new Exception(DSLErrorHandler.DSLErrorConvert("12211").DalrirenMessage), MethodBase.GetCurrentMethod().Name);
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12211").DalrirenMessage, "12211", new Exception(DSLErrorHandler.DSLErrorConvert("12211").DalrirenMessage));
            }

            // Reached only when the check passes; the backend resolved from the session performs
            // the restore from sourceIndexPath.
            string ret = StorageTypeList.getStorage(guidSession, STR_SESSION).RestoreIndex(guidSession, sourceIndexPath);

            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));

            return ret;
        }

    }
}
