/*
 * Sends two kinds of search to a storage backend chosen by name. The backend name is resolved once
 * into the shared storageName field. Each method then either forwards the call unchanged when that
 * name is "Lucene", or calls the other backend and copies its StorageBaseEntities result into the
 * SaciEntities types callers expect. DSL searches select storage by session guid, and
 * multiple-value searches select it by index name. Trace entries wrap each backend call.
 */
using System.Reflection;
using System.ServiceModel;
using DSLCommon;
using DSLCommon.Add;
using DSLCommon.ErrorHandling;
using Indexer.Implement.Index;
using Indexer.Implement.Index.Viewer;
using Newtonsoft.Json;
using SaciEntities.Indexer;

namespace DigitalStorage
{
    public partial class DigitalStorage :IDigitalStorage
    {
        public PVResultHeader SearchDocumentDSLDocument(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, SortFieldType sortFieldType, ViewType viewType)
        {
            // storageName is resolved only while it is empty. Once set, every later call on this
            // instance keeps it, whatever session or index that call passes.
            if (storageName == string.Empty)
            {
                storageName = StorageTypeList.getActualStorageName(guidSession, STR_SESSION, false);
            }
            PVResultHeader pvResults;

            if (storageName.Equals("Lucene"))
            {
                SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

                // The Lucene storage already returns a PVResultHeader, so its result is returned
                // as is.
                pvResults = StorageTypeList.getStorage(guidSession, STR_SESSION).SearchDocumentDSLDocument(guidSession, keyword, from, to, sortkeyword, sortAsc, sortFieldType, viewType);

                SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
            }
            else
            {             
                SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

                // The caller's sortFieldType is not passed on, so this backend is always asked for
                // a NUMERIC sort. The result is dynamic, so the property reads and casts below are
                // bound at run time and throw if a member is missing or has another type.
                dynamic pvResultsStorageEntity = StorageTypeList.getStorage(guidSession, STR_SESSION).SearchDocumentDSL(guidSession, keyword, from, to, sortkeyword, sortAsc, StorageBaseEntities.IndexSortDataType.NUMERIC, viewType);
                // Only the JSON payload, the two range bounds and the total row count are carried
                // over into the header.
                pvResults = new PVResultHeader();
                pvResults.PVResultsJSON = (string)pvResultsStorageEntity.PVResultsJSON;
                pvResults.RangeFrom = (int)pvResultsStorageEntity.RangeFrom;
                pvResults.RangeTo = (int)pvResultsStorageEntity.RangeTo;
                pvResults.TotalRows = (int)pvResultsStorageEntity.TotalRows;

                SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
            }            

            return pvResults;
        }

        public QueryViewerRows SearchDocumentMultipleValues(string indexName, string keyword, string sortKeyword,
            bool SortReverse, Paging paging, SortFieldType sortFieldType, bool multipleValuesReturn)
        {
            if (storageName == string.Empty)
            {
                // Here the backend is looked up by index name under STR_COMPANY rather than by
                // session guid.
                storageName = StorageTypeList.getActualStorageName(indexName, STR_COMPANY, false);
            }

            QueryViewerRows queryResults=new QueryViewerRows();
            
            if (storageName.Equals("Lucene"))
            {
                SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

                queryResults = StorageTypeList.getStorage(indexName, STR_COMPANY).SearchDocumentMultipleValues(indexName, keyword, sortKeyword,
                    SortReverse, paging, sortFieldType, multipleValuesReturn);

                SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
            }
            else
            {
                LoggerMessage<DigitalStorage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el proceso de busqueda de documento", this);
                // The other backend takes its own Paging type, so only the two range bounds are
                // copied. For example, beginRange 0 and endRange 19 pass through unchanged.
                StorageBaseEntities.Paging pagingTmp=new StorageBaseEntities.Paging();
                pagingTmp.beginRange = paging.beginRange;
                pagingTmp.endRange = paging.endRange;

                // As in the DSL search, the requested sortFieldType is replaced by NUMERIC for
                // this backend.
                StorageBaseEntities.QueryViewerRows  queryResultsStorage = StorageTypeList.getStorage(indexName, STR_COMPANY).SearchDocumentMultipleValues(indexName, keyword, sortKeyword,
                    SortReverse, pagingTmp, global::StorageBaseEntities.SortFieldType.NUMERIC, multipleValuesReturn);
                // Rows, page size and total hits are moved into the SaciEntities QueryViewerRows,
                // and the rows collection is assigned directly.
                queryResults = new SaciEntities.Indexer.QueryViewerRows() { rows = queryResultsStorage.rows, sizePage = queryResultsStorage.sizePage, totalHits = queryResultsStorage.totalHits };                           
                
                LoggerMessage<DigitalStorage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina el proceso de busqueda de documento", this);
            }

            return queryResults;
        }
    }
}
