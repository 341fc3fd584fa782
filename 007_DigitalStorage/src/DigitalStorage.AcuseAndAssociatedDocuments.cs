/*
 * Exposes document queries (acuses, associated documents, backup/restore status and certificate
 * info) as thin wrappers that pick a storage backend and forward the call to it. Each method
 * resolves the backend through StorageTypeList.getStorage, keyed by the session GUID with
 * STR_SESSION, except the without-session variant, which is keyed by a DSL GUID with STR_COMPANY.
 * Every forwarded call is bracketed by Start and Stop trace entries named after the calling
 * method. If the backend throws, the exception propagates and no Stop entry is written. Only the
 * paging query branches on the backend's name, translating its paging and sort arguments for
 * backends other than Lucene.
 */
using DSLCommon;
using Indexer.Implement.Index.Viewer;
using SaciLog;
using StorageBaseEntities;
using System;
using System.Collections.Generic;

namespace DigitalStorage
{
    public partial class DigitalStorage : IDigitalStorage
    {
        /// <summary>
        /// Returns whatever the session's backend returns, with no argument checks or
        /// post-processing at this level.
        /// </summary>
        public DSLCommon.CFDI.Acuse GetAcuse(string guidSession, string guidDocument)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));
            DSLCommon.CFDI.Acuse retVal = StorageTypeList.getStorage(guidSession, STR_SESSION).GetAcuse(guidSession, guidDocument);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
            return retVal;
        }

        public List<DocumentRef> GetAssociatedDocuments(string guidSession, string guidReference)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));
            List<DocumentRef> retVal = StorageTypeList.getStorage(guidSession, STR_SESSION).GetAssociatedDocuments(guidSession, guidReference);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
            return retVal;
        }

        /// <summary>
        /// Keyed by guidDSL with STR_COMPANY instead of a session, so a caller without a session
        /// can still query. The same guidDSL is both the lookup key and the first argument handed
        /// to the backend.
        /// </summary>
        public List<DocumentRef> GetAssociatedDocumentsWOSession(string guidDSL, string guidReference)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));
            List<DocumentRef> retVal = StorageTypeList.getStorage(guidDSL, STR_COMPANY).GetAssociatedDocumentsWOSession(guidDSL, guidReference);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
            return retVal;
        }

        /// <summary>
        /// Count counterpart of GetAssociatedDocuments, resolved through the same session key so
        /// both see the same backend.
        /// </summary>
        public int GetAssociatedDocumentsCount(string guidSession, string guidReference)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));
            int retVal = StorageTypeList.getStorage(guidSession, STR_SESSION).GetAssociatedDocumentsCount(guidSession, guidReference);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
            return retVal;
        }

        public List<DocumentRef> GetAssociatedDocumentsPaging(string guidSession, string guidReference, Indexer.Implement.Index.Viewer.Paging paging, string sortKeyword, Boolean SortReverse, Indexer.Implement.Index.SortFieldType sortFieldType)
        {
            // The storage name is resolved for the session of each call, so the branch below is
            // chosen from the backend of the session passed in.
            string actualStorageName = StorageTypeList.getActualStorageName(guidSession, STR_SESSION, false);
            // The shared storageName member is filled only while it is still empty, so the first
            // call's backend name sticks and later calls from sessions on other backends leave it
            // unchanged. The branch below reads actualStorageName, not storageName.
            if (storageName == string.Empty)
                storageName = actualStorageName;
            List<DocumentRef> retVal;
            // Equals here is a case-sensitive ordinal comparison, so only the exact name "Lucene"
            // takes the first branch. Any other name, including a different casing, goes to the
            // translating branch.
            if (actualStorageName.Equals("Lucene"))
            {
                Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));           
                // The Lucene backend receives the Indexer paging object and the caller's sort
                // field type unchanged.
                retVal = StorageTypeList.getStorage(guidSession, STR_SESSION).GetAssociatedDocumentsPaging(guidSession, guidReference, paging, sortKeyword, SortReverse, sortFieldType);
                Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
            }
            else
            {
                Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));
                // Only beginRange and endRange are copied into the storage entity's Paging. For
                // example, beginRange 10 and endRange 19 become a Paging with the same 10 and 19.
                StorageBaseEntities.Paging page = new StorageBaseEntities.Paging() { beginRange = paging.beginRange,endRange = paging.endRange };
                // The caller's sortFieldType is not passed on here and the sort field is fixed to
                // reference, while sortKeyword and SortReverse still pass through.
                retVal = StorageTypeList.getStorage(guidSession, STR_SESSION).GetAssociatedDocumentsPaging(guidSession, guidReference, page, sortKeyword, SortReverse, StorageBaseEntities.SortFieldType.reference);
                Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
            }
            return retVal;
        }

        public List<DocumentRef> GetAssociatedDocumentsRPC(string guidSession, string guidReference)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));
            List<DocumentRef> retVal = StorageTypeList.getStorage(guidSession, STR_SESSION).GetAssociatedDocumentsRPC(guidSession, guidReference);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
            return retVal;
        }

        /// <summary>
        /// progress is handed to the backend unchanged and is not read by this method.
        /// </summary>
        public ProcessStatus GetBackupRestoreStatus(string guidSession, string guidProcess, double progress)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));
            ProcessStatus retVal = StorageTypeList.getStorage(guidSession, STR_SESSION).GetBackupRestoreStatus(guidSession, guidProcess, progress);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
            return retVal;
        }

        /// <summary>
        /// The certificate is looked up by guidCertificate on the backend of the given session.
        /// </summary>
        public CertificateInfo GetCertificateInfo(string guidSession, string guidCertificate)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));
            CertificateInfo retVal = StorageTypeList.getStorage(guidSession, STR_SESSION).GetCertificateInfo(guidSession, guidCertificate);
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
            return retVal;
        }
    }
}
