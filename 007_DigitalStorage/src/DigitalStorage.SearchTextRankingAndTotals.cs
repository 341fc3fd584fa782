/*
 * Routes search requests to whichever storage backend StorageTypeList supplies, wrapping each
 * backend call in Start and Stop trace log entries. SearchPublicCertificateDSL, SearchTextDocument
 * and SearchTotalFieldGetSum first resolve the active storage name into the shared storageName
 * field if it is empty. On the "Lucene" name they pass the caller's arguments straight through.
 * Otherwise they swap in StorageBaseEntities values. SearchRanking and SearchTermsGroupBy skip the
 * name check and look the backend up with an empty key under STR_COMPANY.
 */
using System;
using System.Reflection;
using Indexer.Implement.Index.Viewer;
using Indexer.Implement.Index;
using System.Collections.Generic;
using SaciLog;

namespace DigitalStorage
{
    public partial class DigitalStorage : IDigitalStorage
    {
        #region IDigitalStorage

        #region SearchPublicCertificateDSL

        /// <summary>
        /// Returns the backend's certificate headers matching keyword within the from–to range,
        /// with the storage looked up by guidSession under STR_SESSION.
        /// </summary>
        public DSLCommon.ListHeadersPublicCert SearchPublicCertificateDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, SortFieldType sortFieldType)
        {
            //Verifica qual motor e setado como ativo e usa o mesmo
            //para realizar a busca pelos documentos
            if (this.storageName == string.Empty)
            {
                this.storageName = StorageTypeList.getActualStorageName(guidSession, DigitalStorage.STR_SESSION, false);
            }

            DSLCommon.ListHeadersPublicCert result;
            // The name check is an exact, case-sensitive string comparison, so any other spelling
            // takes the else branch.
            if (this.storageName.Equals("Lucene"))
            {
                // No try/finally surrounds the call, so an exception from the backend leaves a
                // Start entry without its matching Stop entry.
                Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));
                result = StorageTypeList.getStorage(guidSession, DigitalStorage.STR_SESSION).SearchPublicCertificateDSL(guidSession, keyword, from, to, sortkeyword, sortAsc, sortFieldType);
                Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
            }
            else
            {

                Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));
                // The caller's sortFieldType is dropped and StringField is sent instead; keyword,
                // range, sortkeyword and sortAsc pass unchanged.
                result = StorageTypeList.getStorage(guidSession, DigitalStorage.STR_SESSION).SearchPublicCertificateDSL(guidSession, keyword, from, to, sortkeyword, sortAsc, StorageBaseEntities.SortFieldType.StringField);
                Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));

            }
            return result;
        }
        #endregion

        #region SearchRanking

public List<string> SearchRanking(TermViewer[] terms)
{
    Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));
    // The backend is looked up with an empty key under STR_COMPANY, and terms is forwarded as
    // given.
    List<string> lista = StorageTypeList.getStorage("", DigitalStorage.STR_COMPANY).SearchRanking(terms);
    Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
    return lista;
}
#endregion
#region SearchTermsGroupBy

public List<string> SearchTermsGroupBy(TermViewer[] terms){
    Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));
    // Uses the same empty-key STR_COMPANY lookup as SearchRanking, so both reach the same kind of
    // backend for the same terms.
    List<string> lista = StorageTypeList.getStorage("", DigitalStorage.STR_COMPANY).SearchTermsGroupBy(terms);
    Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
    return lista;
}
#endregion

#region SearchTextDocument

        /// <summary>
        /// Returns the backend's matches for keyword in the named index, with the storage looked up
        /// by indexName under STR_COMPANY.
        /// </summary>
        public List<string> SearchTextDocument(string indexName, string keyword, IndexFileInsideDAO.SearcherParamType searcherParamType)
        {
            //Verifica qual motor e setado como ativo e usa o mesmo
            //para realizar a busca pelos textos dos documentos
            if (this.storageName == string.Empty)
            {
                // This only runs if no earlier call filled storageName, so the index given here
                // decides the engine only on first use.
                this.storageName = StorageTypeList.getActualStorageName(indexName, DigitalStorage.STR_COMPANY, false);
            }

            List<string> lista;

            if (this.storageName.Equals("Lucene"))
            {
                Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));
                lista = StorageTypeList.getStorage(indexName, DigitalStorage.STR_COMPANY).SearchTextDocument(indexName, keyword, searcherParamType);
                Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
            }
            else
            {
                StorageBaseEntities.SearcherParamType baseParamType;
                Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));
                // Non-Lucene backends receive HASHASTRING whatever searcherParamType the caller
                // passed.
                baseParamType = StorageBaseEntities.SearcherParamType.HASHASTRING;
                lista = StorageTypeList.getStorage(indexName, DigitalStorage.STR_COMPANY).SearchTextDocument(indexName, keyword, baseParamType);
                Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
            }
            return lista;
        }

        #endregion

        #region SearchTotalFieldGetSum

        /// <summary>
        /// Returns the backend's decimal total for documents matching keyword in the index, using
        /// the same lazy engine resolution and Lucene branch as the other searches.
        /// </summary>
        public decimal SearchTotalFieldGetSum(string indexName, string keyword, string sortKeyword, bool SortReverse, Paging paging, SortFieldType sortFieldType, bool multipleValuesReturn)
        {
            //Verifica qual motor e setado como ativo e usa o mesmo
            //para realizar a busca pelos documentos
            if (this.storageName == string.Empty)
            {
                this.storageName = StorageTypeList.getActualStorageName(indexName, DigitalStorage.STR_COMPANY, false);
            }

            decimal result;
            if (this.storageName.Equals("Lucene"))
            {
                Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));
                result = StorageTypeList.getStorage(indexName, DigitalStorage.STR_COMPANY).SearchTotalFieldGetSum(indexName, keyword, sortKeyword, SortReverse, paging, sortFieldType, multipleValuesReturn);
                Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
            }
            else
            {
                StorageBaseEntities.Paging baseParamType;
                Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));
                // Only beginRange and endRange are copied into the backend's own Paging type; for
                // example, a page of 0 to 49 arrives as beginRange 0, endRange 49. A null paging
                // throws here, before the backend is reached.
                baseParamType = new StorageBaseEntities.Paging { beginRange = paging.beginRange, endRange = paging.endRange };
                // StringField replaces the caller's sortFieldType; sortKeyword, SortReverse and
                // multipleValuesReturn pass through unchanged.
                result = StorageTypeList.getStorage(indexName, DigitalStorage.STR_COMPANY).SearchTotalFieldGetSum(indexName, keyword, sortKeyword, SortReverse, baseParamType, StorageBaseEntities.SortFieldType.StringField, multipleValuesReturn);
                Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
            }
            return result;
        }

        #endregion

        #endregion

    }
}
