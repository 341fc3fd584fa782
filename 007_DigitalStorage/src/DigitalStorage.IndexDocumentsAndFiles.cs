/*
 * Forwards index, document and session queries to a storage backend that
 * StorageTypeList.getStorage picks, and writes a Start and a Stop trace entry around each call.
 * Session queries resolve the backend from the session guid with STR_SESSION. Index operations
 * resolve it with STR_COMPANY and a key that is the index name, an empty string or "Lucene".
 * IndexDirectory, IndexDocument and IndexFile lock the index through ProviderLock before calling
 * the backend and release it in a finally block. If the backend throws, the exception propagates
 * and the Stop entry is not written.
 */
using DSLCommon;
using DSLCommon.semaphore;
using FactoryStorage;
using SaciLog;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace DigitalStorage
{
    public partial class DigitalStorage : IDigitalStorage
    {
        /// <summary>
        /// Returns the backend's list unchanged; limite is passed through without checks.
        /// </summary>
        public List<string> GetUsuariosResponsables(string guidSession, int limite)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // The session guid serves as both the backend lookup key and the call argument, so the
            // result depends on which backend that session maps to.
            List<string> result = StorageTypeList.getStorage(guidSession, STR_SESSION).GetUsuariosResponsables(guidSession, limite);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return result;
        }

        public string GetXMLDocument(string guidSession, string guidDocument)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            string strRes = StorageTypeList.getStorage(guidSession, STR_SESSION).GetXMLDocument(guidSession, guidDocument);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return strRes;
        }

        public List<string> IndexComplexQuery()
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // No index name is available here, so an empty string is the lookup key under
            // STR_COMPANY.
            List<string> result = StorageTypeList.getStorage("", STR_COMPANY).IndexComplexQuery();
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return result;
        }

        public string IndexDirectory(string indexName, string directoryPath)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

            /// bloqueo llamada 
            ProviderLock.canProcessExclusive(indexName, ProviderProcess.IndexController);

            // Declared outside the try so it can be returned after the finally block has run.
            string strResult;
            try
            {
                // indexName is both the lock key and the backend lookup key, so the lock covers
                // the same index the backend works on.
                strResult = StorageTypeList.getStorage(indexName, STR_COMPANY).IndexDirectory(indexName, directoryPath);
            }
            finally
            {
                /// liberación de bloqueo
                ProviderLock.setExclusiveProcess(indexName, ProviderProcess.IndexController);
            }

            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return strResult;
        }

        public string IndexDirectory_out(string guid)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // The backend is always looked up with the fixed key "Lucene"; guid alone tells the
            // backend which directory run to report on.
            string strResult = StorageTypeList.getStorage("Lucene", STR_COMPANY).IndexDirectory_out(guid);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return strResult;
        }

        public bool IndexDirectory_worker(System.Collections.Generic.Dictionary<string, object> paramaters)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // paramaters must hold an "indexName" entry: if it is missing the dictionary throws
            // KeyNotFoundException, and a non-string value throws InvalidCastException before any
            // backend is resolved.
            bool resultBool = StorageTypeList.getStorage((string)paramaters["indexName"], STR_COMPANY).IndexDirectory_worker(paramaters);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return resultBool;
        }

        public double IndexDocument(string indexName, string fileToIndex)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

            /// bloqueo llamada 
            ProviderLock.canProcessExclusive(indexName, ProviderProcess.DocumentController);

            // Single-document indexing locks with DocumentController, while IndexDirectory locks
            // with IndexController.
            double dblResult;
            try
            {
                dblResult = StorageTypeList.getStorage(indexName, STR_COMPANY).IndexDocument(indexName, fileToIndex);
            }
            finally
            {
                /// liberación de bloqueo
                ProviderLock.setExclusiveProcess(indexName, ProviderProcess.DocumentController);
            }

            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return dblResult;
        }

        public bool IndexExists(string index)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));
            // Asks StorageTypeList directly and resolves no backend, so no session or company
            // lookup takes place.
            bool Result = StorageTypeList.indexExists(index);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return Result;

        }

        /// <summary>
        /// streamFileBase64 goes to the backend as the same string; this method does not decode it.
        /// </summary>
        public double IndexFile(string indexName, string fileName, string streamFileBase64)
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Start, "ADD", null));

            /// bloqueo llamada 
            ProviderLock.canProcessExclusive(indexName, ProviderProcess.DocumentController);

            // Same lock-try-finally pattern as IndexDocument, with the same DocumentController
            // key, so a file and a document cannot be indexed into one index at the same time.
            double dblResult;
            try
            {
                dblResult = StorageTypeList.getStorage(indexName, STR_COMPANY).IndexFile(indexName, fileName, streamFileBase64);
            }
            finally
            {
                /// liberación de bloqueo
                ProviderLock.setExclusiveProcess(indexName, ProviderProcess.DocumentController);
            }

            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Stop, "ADD", null));
            return dblResult;
        }
    }
}
