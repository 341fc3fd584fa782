/*
 * Dispatches document searches and a certificate lookup to the storage that StorageTypeList
 * returns for an index and STR_COMPANY. A search reuses the engine's result object when
 * storageName is "Lucene"; otherwise it converts the StorageBaseEntities result into the indexer's
 * QueryViewerRows by copying rows, sizePage and totalHits. The storageName field is shared by both
 * engine-checking searches. Each call is bracketed by EntryPoint and Leave trace entries, so a
 * throwing storage call leaves no Leave entry.
 */
using Indexer.Implement.Index.Viewer;
using SaciEntities.Indexer;
using System;
using SaciLog;
using System.Reflection;

namespace DigitalStorage
{
    public partial class DigitalStorage : IDigitalStorage
    {
        public QueryViewerRows SearchDocumentMultiReturn(string indexName, string keyword, string sortKeyword,
            bool SortReverse)
        {
            // storageName is filled only while empty, so the index passed on the first call
            // decides the engine; later calls with another index keep that cached name.
            if(storageName == string.Empty)
            {
                storageName = StorageTypeList.getActualStorageName(indexName, STR_COMPANY, false);
            }

            QueryViewerRows result;
            // The check is an exact, case-sensitive match, so any other name, including a
            // different casing, takes the conversion branch.
            if (storageName.Equals("Lucene"))
            {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.EntryPoint, "ADD", null));
                result = StorageTypeList.getStorage(indexName, STR_COMPANY).SearchDocumentMultiReturn(
                            indexName, keyword, sortKeyword, SortReverse);
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Leave, "ADD", null));
            }
            else
            {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.EntryPoint, "ADD", null));
                StorageBaseEntities.QueryViewerRows answer = StorageTypeList.getStorage(indexName, STR_COMPANY).SearchDocumentMultiReturn(
                           indexName, keyword, sortKeyword, SortReverse);
                // Only these three members carry over; anything else on the storage result is
                // dropped.
                result = new QueryViewerRows
                    {
                        rows = answer.rows,
                        sizePage = answer.sizePage,
                        totalHits = answer.totalHits
                    };
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Leave, "ADD", null));
            }
            return result;
        }

        public QueryViewerRows SearchDocumentPaging(string indexName, string keyword, string sortKeyword,
            bool SortReverse, Paging paging, Indexer.Implement.Index.SortFieldType sortFieldType)
        {
            // Shares the same cached storageName as SearchDocumentMultiReturn, so whichever of the
            // two runs first sets it for both.
            if(storageName == string.Empty)
            {
                storageName = StorageTypeList.getActualStorageName(indexName, STR_COMPANY, false);
            }

            QueryViewerRows result;
            if (storageName.Equals("Lucene"))
            {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.EntryPoint, "ADD", null));
                result = StorageTypeList.getStorage(indexName, STR_COMPANY).SearchDocumentPaging(
                 indexName, keyword, sortKeyword, SortReverse, paging, sortFieldType);
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Leave, "ADD", null));
            }
            else
            {
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.EntryPoint, "ADD", null));
                // The storage layer has its own Paging type, so only beginRange and endRange are
                // copied across; for example, a 20–39 window reaches the storage unchanged.
                StorageBaseEntities.Paging newPaging = new StorageBaseEntities.Paging
                {
                    beginRange = paging.beginRange,
                    endRange = paging.endRange
                };
                // This branch always passes setOrdenateByNormal, whatever sortFieldType the caller
                // gave; the Lucene branch forwards sortFieldType as is.
                StorageBaseEntities.QueryViewerRows answer = StorageTypeList.getStorage(indexName, STR_COMPANY).SearchDocumentPaging(
                  indexName, keyword, sortKeyword, SortReverse, newPaging,
                   StorageBaseEntities.IndexSortDataType.setOrdenateByNormal);
                result = new QueryViewerRows
                       {
                           rows = answer.rows,
                           sizePage = answer.sizePage,
                           totalHits = answer.totalHits
                       };
                Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Leave, "ADD", null));
            }
            return result;
        }

        public QueryViewerRows SearchDocumentSort(string indexName, string keyword, string sortKeyword, bool SortReverse)
        {
            // Unlike the other searches, this one never checks the engine name; the SQL store's
            // rows are carried into the indexer's type.
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.EntryPoint, "ADD", null));
            // Held as dynamic because the storage may return either result type, and the member
            // reads below are resolved at run time.
            dynamic answer =
                StorageTypeList.getStorage(indexName, STR_COMPANY).SearchDocumentSort(indexName,
                                                keyword, sortKeyword, SortReverse);
            // Only the StorageBaseEntities type is rebuilt; any other result is assigned directly,
            // which relies on a runtime conversion to QueryViewerRows and throws if none exists.
            QueryViewerRows result = answer is StorageBaseEntities.QueryViewerRows
                ? new QueryViewerRows { rows = answer.rows, sizePage = answer.sizePage, totalHits = answer.totalHits }
                : answer;
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Leave, "ADD", null));

            return result;
        }

        public DSLCommon.CertificadoPublico SearchPublicCertificateBySerie( string Serial)
        {
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.EntryPoint, "ADD", null));
            // The certificate always comes from the storage registered under "SQL", never the
            // cached storageName, since no index is involved in this lookup.
            DSLCommon.CertificadoPublico certificate = StorageTypeList.getStorage("SQL", STR_COMPANY).
                SearchPublicCertificateBySerie(Serial);
            Logger.Write(new LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, TraceEventType.Leave, "ADD", null));
            return certificate;
        }

    }
}
