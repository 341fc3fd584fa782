/*
 * Runs the keyword searches and document-reference operations of the SQL-backed storage. It lists
 * the references of a document, searches an index and turns the result rows into viewer headers,
 * sums or export files, and deletes reference rows through stored procedures. Most session-based
 * methods call SessionLoad and use the session's ControlTagSaci.GuidDSL as the index name. They
 * then fill a parameter object and call GetResult or GetResults on a repository bound to that
 * index. Several methods reassign the shared fields _queryViewRowsRepository,
 * _metadataDocumentRefRepository, _documentRefRepository and _storedProcOps, so methods that read
 * a field without reassigning it use whatever instance the last call left there. Most methods
 * catch exceptions, pass them to DSLErrorHandler.HandleError or WriteError, and return whatever
 * result they had built so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using StorageInterface;
using DigitalStorageRepository.Parameters.Index;
using DigitalStorageRepository.Parameters.Document;
using DigitalStorageRepository.Parameters.Certificado;

using Newtonsoft.Json;
using DSLCommon;
using DSLCommon.Utilities;
using DSLCommon.Add;
using DSLCommon.ErrorHandling;
using DSLCommon.semaphore;
using SQLStorage.Repository.Index;
using SQLStorage.Repository.Document;
using SQLStorage.Repository.Certificado;
using SQLStorage.Repository.StoredProc;
using SaciEntities.Sessions.Etc;
using SaciEntities.Security;
using SaciEntities.Sessions;
using StorageBaseEntities;
using UtilsExtensions;
using System.IO;
using TorvoTo.ConfigurationServices;
using System.Reflection;
using SearchDocumentParameter = DigitalStorageRepository.Parameters.Index.SearchDocumentParameter;
using OpenXMLUtil = UtilsExtensions.OpenXMLUtil;

namespace SQLStorage
{
    public partial class Storage : StorageInterface.DigitalStorageBase
    {
        /// <summary>
        ///  Usado en DSLTemplate content type v8.0 - obtiene lista de todos los documentos asociados a un guid
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<DocumentRef> GetAssociatedDocumentsRPC(string guidSession, String guidReference)
        {
            // The list is created before the try, so if HandleError returns instead of rethrowing,
            // the caller receives an empty list rather than null.
            List<DocumentRef> lstAssociated = new List<DocumentRef>();
            try
            {
                // The reference guid fills both the GuidPertenece and GuidRelacionado filters;
                // RemoveAllReferenceByGuid builds the same parameter to find the references it
                // deletes.
                DocumentRefParameter documentRefParameter = new DocumentRefParameter
                {
                    GuidPertenece = guidReference,
                    GuidRelacionado = guidReference,
                };

                // No session is loaded here, so the query goes to whatever index the shared
                // _documentRefRepository was built for; RemoveAllReferenceByGuid re-creates that
                // field for its session's GuidDSL index.
                lstAssociated = _documentRefRepository.GetResults(documentRefParameter).ToList<DocumentRef>();
                
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return lstAssociated;
        }
        
        /// <summary>
        /// obtenemos la lista de guids disponibles para un documento
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<MetadataDocumentRef> GetDocumentRefs(String guidSession, String guidDocument)
        {
            // Created before the try, so an empty list is returned when the lookup fails and the
            // error handler returns.
            List<MetadataDocumentRef> lstAssociated = new List<MetadataDocumentRef>();
            try
            {
                Guid guid = GuidHandler.GetGuid(guidDocument);
                // SessionLoad resolves the caller's session; its ControlTagSaci.GuidDSL names the
                // index that holds the document's reference metadata.
                ObSession session = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());
                MetadataDocumentRefParameter metadataDocumentRefParameter = new MetadataDocumentRefParameter
                {
                    GuidDocumento = guidDocument
                };
                string tempIndexGuid = session.ControlTagSaci.GuidDSL;
                // The shared metadata repository is replaced on every call with one bound to this
                // session's index; GetDocumentRefsWOSession replaces it the same way with an index
                // the caller passes in.
                _metadataDocumentRefRepository = new MetadataDocumentRefRepository(tempIndexGuid);
                // GuidDocumento is the only filter, so every reference row stored for that
                // document in the index is returned.
                lstAssociated = _metadataDocumentRefRepository.GetResults(metadataDocumentRefParameter).ToList<MetadataDocumentRef>();


            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return lstAssociated;
        }

        /// <summary>
        /// Performs the same metadata-reference lookup as GetDocumentRefs, but it takes the index
        /// guid directly instead of reading it from a loaded session, so it needs no session id.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<MetadataDocumentRef> GetDocumentRefsWOSession(string indexGuid, string guidDocument)
        {
            // On failure, the error handler runs and this empty list is returned.
            List<MetadataDocumentRef> lstAssociated = new List<MetadataDocumentRef>();
            try
            {

                Guid guid = GuidHandler.GetGuid(guidDocument);
                MetadataDocumentRefParameter metadataDocumentRefParameter = new MetadataDocumentRefParameter
                {
                    GuidDocumento = guidDocument
                };
                _metadataDocumentRefRepository = new MetadataDocumentRefRepository(indexGuid);
                lstAssociated = _metadataDocumentRefRepository.GetResults(metadataDocumentRefParameter).ToList<MetadataDocumentRef>();

            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return lstAssociated;
        }

        /// <summary>
        /// Turns the references from GetDocumentRefs into a viewer header. Each reference becomes
        /// one PVAssociated row, the rows are serialized to JSON, and the range covers the whole
        /// list. For example, three references give RangeFrom 0, RangeTo 3 and TotalRows 3.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override PVResultHeader GetDocumentRefsView(String guidSession, String guidDocument)
        {
            PVResultHeader retorno = new PVResultHeader();

            List<PVAssociated> lstAssociated = new List<PVAssociated>();
            // Called before the try, so an exception that escapes GetDocumentRefs (for example, if
            // its handler rethrows) is not caught by this method.
            List<MetadataDocumentRef> lstReferences = GetDocumentRefs(guidSession, guidDocument);
            try
            {
                foreach (MetadataDocumentRef meta in lstReferences)
                {
                    PVAssociated pv = new PVAssociated();
                    // The aggregation and application types are stored as the text produced by
                    // ToString.
                    pv.AggregationType = meta.AggregationType.ToString();
                    pv.ApplicationType = meta.ApplicationType.ToString();
                    pv.Comment = meta.Comment;
                    // Every row carries the queried document as GuidDocument and the reference's
                    // own guid as GuidReference.
                    pv.GuidDocument = guidDocument;
                    pv.GuidReference = meta.Guid;
                    lstAssociated.Add(pv);
                }
                // The ToJson extension serializes the row list into the JSON string the header
                // carries.
                retorno.PVResultsJSON = lstAssociated.ToJson<PVAssociated>();
                retorno.RangeFrom = 0;
                // RangeTo equals the row count, not the last zero-based index.
                retorno.RangeTo = lstAssociated.Count();
                retorno.TotalRows = lstAssociated.Count();
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return retorno;
        }

        /// <summary>
        /// Obtenemos documentos asociados - paginación desde 0 a 510  resultados
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<DocumentRef> GetAssociatedDocumentsPaging(String guidSession, String guidReference, Paging paging, string sortKeyword, bool SortReverse, SortFieldType sortFieldType)
        {

            // GetAssociatedDocumentsPaging searches the session index for rows whose Guid_Exp
            // equals the reference. It rejects result sets of more than 510 rows and maps each
            // remaining row to a DocumentRef.
            List<DocumentRef> lstAssociated = new List<DocumentRef>();
            // These two values are declared outside the row loop and carry over between rows. A
            // row without a Type_Exp or Guid_Rel term reuses the previous row's value, and on the
            // first row it keeps the empty string.
            string strDocumentType = "";
            string strGuidDocument = "";

            try
            {

                // The reference becomes a field query on Guid_Exp; for example, reference "abc"
                // gives the keyword "Guid_Exp:abc".
                string keyword = "Guid_Exp:" + guidReference;
                ObSession session = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());
                // CompanyGuid is set to GuidDSL so that the repository below, which is built from
                // CompanyGuid, targets the same index that IndexName names.
                session.CompanyGuid = session.ControlTagSaci.GuidDSL;
                SearchDocumentRefParameter searchDocumentRefParameter = new SearchDocumentRefParameter
                {
                    IndexName = session.ControlTagSaci.GuidDSL,
                    Keyword = keyword,
                    PagingParam = paging,
                    MultipleValuesReturn = true,
                };

                // A local repository is used here, so this method leaves the shared
                // _queryViewRowsRepository field unchanged.
                QueryViewerRowsRepository queryViewRowsRepository = new QueryViewerRowsRepository(session.CompanyGuid);
                StorageBaseEntities.QueryViewerRows rows;
                rows = queryViewRowsRepository.GetResult(searchDocumentRefParameter);
                //dejar el límite hasta 510, la parte en que se rompe es el 512
                if (rows.rows.Count() > 510)
                {
                    // With 511 or more rows, error 12209 is thrown before any row is mapped. The
                    // catch hands it to HandleError, and the caller gets an empty list; 510 rows
                    // are still processed.
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12209").SaciMessage, "12209", new Exception("12209"));
                }

                foreach (string dt in rows.rows)
                {
                    // With MultipleValuesReturn set, each row string is read as a JSON array of
                    // IndexTerm name/value pairs.
                    var indexTerms = JsonConvert.DeserializeObject<List<IndexTerm>>(dt);

                    foreach (IndexTerm i in indexTerms)
                    {
                        // Only the Type_Exp and Guid_Rel terms are read; every other term in the
                        // row is ignored.
                        switch (i.Name)
                        {

                            case "Type_Exp":
                                strDocumentType = i.Value;
                                break;
                            case "Guid_Rel":
                                strGuidDocument = i.Value;
                                break;
                        }
                    }
                    // Enum.Parse ignores letter case. An unknown or empty type name throws, which
                    // ends the loop and returns only the documents added before that row.
                    lstAssociated.Add(new DocumentRef
                    {
                        DocumentType = (MetadataType)System.Enum.Parse(typeof(MetadataType), strDocumentType, true),
                        GuidDocument = strGuidDocument
                    });
                }

            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return lstAssociated;
        }

        /// <summary>
        /// Runs a plain keyword search with no paging or sorting against the named index. It
        /// returns null if the search fails and HandleError returns.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public QueryViewerRows SearchDocument(String indexName, String keyword)
        {
            QueryViewerRows queryViewRows = null;
            try
            {
                SearchDocumentParameter searchDocumentParameter = new SearchDocumentParameter
                {
                    IndexName = indexName,
                    Keyword = keyword,
                };

                // Replaces the shared repository field with one bound to indexName; later calls to
                // SearchDocumentPaging use this instance.
                _queryViewRowsRepository = new QueryViewerRowsRepository(indexName);
                queryViewRows = _queryViewRowsRepository.GetResult(searchDocumentParameter);
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return queryViewRows;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SearchDocument2()
        {
            string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
        }

        /// <summary>
        /// SearchDocumentPaging does not create a repository. It queries through the shared
        /// _queryViewRowsRepository as last set by another method, while indexName only travels
        /// inside the parameter. Errors go to WriteError, and null is returned.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override QueryViewerRows SearchDocumentPaging(string indexName, string keyword, string sortKeyword, bool SortReverse, StorageBaseEntities.Paging paging, StorageBaseEntities.IndexSortDataType sortFieldType)
        {
            QueryViewerRows queryViewRows = null;
            try
            {
                SearchDocumentPagingParameter searchDocumentPagingParameter = new SearchDocumentPagingParameter
                {
                    IndexName = indexName,
                    Keyword = keyword,
                    SortKeyword = sortKeyword,
                    SortReverse = SortReverse,
                    MultipleValuesReturn = false,
                    PagingParam = paging,
                };
                // The paging window and sort settings travel in the parameter object; the
                // repository applies them.
                queryViewRows = _queryViewRowsRepository.GetResult(searchDocumentPagingParameter);
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.WriteError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return queryViewRows;
        }

        /// <summary>
        /// SearchDocumentDSL runs a paged search on the session's index and turns the rows into
        /// viewer headers for viewType. First, it rewrites any DocumentReferences:&lt;guid&gt; term
        /// into the list of that document's reference guids. The header always carries JSON, even
        /// when the search fails.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override PVResultHeader SearchDocumentDSL(String guidSession, String keyword, int from, int to, string sortkeyword, bool sortAsc, StorageBaseEntities.IndexSortDataType sortFieldType, ViewType viewType)
        {
            PVResultHeader retorno = new PVResultHeader();
            List<PVResult> lstPVResult = new List<PVResult>();
            // Accumulates the rewritten keyword token by token, each token followed by a space.
            string reference = string.Empty;

            try
            {
                ObSession session = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());

                // The keyword is only rebuilt when it mentions DocumentReferences; otherwise it is
                // passed to the search unchanged.
                if (keyword.Contains("DocumentReferences"))
                {
                    // A match is a run of non-whitespace characters, where double-quoted parts
                    // are kept whole together with any field name or punctuation around them.
                    System.Text.RegularExpressions.Regex regex2 = new System.Text.RegularExpressions.Regex("(?:[^\\s\"]|\"[^\"]*\")+");
                    // The regex splits the keyword into tokens, so the DocumentReferences token
                    // can be found and replaced on its own.
                    System.Text.RegularExpressions.MatchCollection matchs = regex2.Matches(keyword);
                    foreach (var item in matchs)
                    {
                        if (item.ToString().Contains("DocumentReferences"))
                        {
                            // The text after the first colon is cut to 36 characters, the length
                            // of a hyphenated guid. A token without a colon, or with fewer than 36
                            // characters after it, throws and ends the search through the catch.
                            string[] guid = item.ToString().Split(':');
                            string guidtem = guid[1].Substring(0, 36);

                            // Looks up the references stored for that document in the session's
                            // index, reusing the session-based lookup.
                            List<MetadataDocumentRef> lstReference = this.GetDocumentRefs(guidSession, guidtem);
                            reference += "\"DocumentReferences:";
                            foreach (MetadataDocumentRef metadataRef in lstReference)
                            {
                                // Each reference guid is single-quoted and followed by a comma and
                                // space.
                                reference += "'" + metadataRef.Guid + "', ";
                            }
                            // Drops the final ", " and closes the quoted term. For references A
                            // and B the token becomes "DocumentReferences:'A', 'B'" in double
                            // quotes, followed by a space.
                            reference = reference.Remove(reference.Length - 2, 2) + "\" ";
                        }
                        else
                        {
                            // Tokens without DocumentReferences are copied unchanged, so other
                            // search terms survive the rewrite.
                            reference += item + " ";
                        }
                    }
                    keyword = reference;
                }

                // The caller's from and to bounds become the paging window passed to the
                // repository.
                Paging pg = new Paging(from, to);
                SearchDocumentMultipleValuesParameter searchDocumentPagingParameter = new SearchDocumentMultipleValuesParameter
                {
                    IndexName = session.ControlTagSaci.GuidDSL,
                    Keyword = keyword,
                    SortKeyword = sortkeyword,
                    SortReverse = sortAsc,
                    MultipleValuesReturn = false,
                    PagingParam = pg

                };
                // The shared repository field is rebound to the session's index before the query.
                _queryViewRowsRepository = new QueryViewerRowsRepository(session.ControlTagSaci.GuidDSL);
                StorageBaseEntities.QueryViewerRows rows;
                rows = _queryViewRowsRepository.GetResult(searchDocumentPagingParameter);
                // TotalRows is the total hit count reported by the search, while RangeFrom and
                // RangeTo echo the requested window rather than the number of rows returned.
                retorno.TotalRows = rows.totalHits;
                retorno.RangeFrom = from;
                retorno.RangeTo = to;
                ViewerProvider viewer = new ViewerProvider(viewType);
                // ViewerProvider maps the raw rows to result headers in the layout chosen by
                // viewType.
                lstPVResult = viewer.GetHeaderFromDocuments(rows.rows);
            }

            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            // Runs after the catch, so the header always gets a JSON value; when the search
            // failed, it is serialized from the empty list.
            retorno.PVResultsJSON = lstPVResult.ToJson<PVResult>();

            return retorno;
        }

        /// <summary>
        /// Sorted search without paging. It uses a local repository, so the shared
        /// _queryViewRowsRepository field is left untouched. Errors go to WriteError, and null is
        /// returned.
        /// </summary>
        public QueryViewerRows SearchDocumentMultiReturn(string indexName, string keyword, string sortKeyword, bool SortReverse)
        {
            QueryViewerRows queryViewRows = null;
            try
            {
                SearchDocumentMultiReturnParameter searchDocumentPagingParameter = new SearchDocumentMultiReturnParameter
                {
                    IndexName = indexName,
                    Keyword = keyword,
                    SortKeyword = sortKeyword,
                    SortReverse = SortReverse
                };

                QueryViewerRowsRepository queryViewRowsRepository = new QueryViewerRowsRepository(indexName);
                queryViewRows = queryViewRowsRepository.GetResult(searchDocumentPagingParameter);
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.WriteError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return queryViewRows;
        }

        /// <summary>
        /// The search sorted by sortKeyword, which SearchDocumentMultiReturn runs.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override QueryViewerRows SearchDocumentSort(string indexName, string keyword, string sortKeyword, bool SortReverse)
        {
            return SearchDocumentMultiReturn(indexName, keyword, sortKeyword, SortReverse);
        }

        /// <summary>
        /// Paged and sorted search that lets the caller choose multiple-value rows and a sort field
        /// type. Start and stop messages are logged around the query. On failure it returns an
        /// empty QueryViewerRows rather than null.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public QueryViewerRows SearchDocumentMultipleValues(String indexName, String keyword, string sortKeyword
       , bool SortReverse, Paging paging, SortFieldType sortFieldType, bool multipleValuesReturn)
        {
            MethodBase m = MethodInfo.GetCurrentMethod();
            LoggerMessage<Storage>.loggerStart(m.Name, "Incia el proceso de busqueda", this);

            QueryViewerRows qvr = new QueryViewerRows();

            try
            {
                // Replaces the shared repository field with one bound to indexName before the
                // query.
                _queryViewRowsRepository = new QueryViewerRowsRepository(indexName);

                SearchDocumentMultipleValuesParameter searchDocumentPagingParameter = new SearchDocumentMultipleValuesParameter
                {

                    IndexName = indexName,
                    Keyword = keyword,
                    SortKeyword = sortKeyword,
                    SortReverse = SortReverse,
                    PagingParam = paging,
                    IndexSortDataTypeParam = sortFieldType,
                    MultipleValuesReturn = multipleValuesReturn

                };

                qvr = _queryViewRowsRepository.GetResult(searchDocumentPagingParameter);
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            // Logged after the catch, so the stop message is written on success and whenever
            // HandleError returns.
            LoggerMessage<Storage>.loggerStop(m.Name, "Termina el proceso de busqueda", this);
            return qvr;
        }

        /// <summary>
        /// Pages through public certificate headers that match the keyword. There is no try/catch,
        /// so repository exceptions reach the caller directly.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override ListHeadersPublicCert SearchPublicCertificateDSL(String guidSession, String keyword, int from, int to, string sortkeyword, bool sortAsc, StorageBaseEntities.SortFieldType sortFieldType)
        {
            List<HeaderPublicCert> lstHedaderPublicCert = new List<HeaderPublicCert>();

            // The from and to arguments become the paging range sent with the keyword.
            Paging paging = new Paging();
            paging.beginRange = from;
            paging.endRange = to;

            HeaderPublicCertParameter headerPublicCertParameter = new HeaderPublicCertParameter
            {
                Keyword = keyword,
                Paging = paging
            };
            _hedaderPublicCertRepository = new HeaderPublicCertRepository("");
            lstHedaderPublicCert = _hedaderPublicCertRepository.GetResults(headerPublicCertParameter).ToList<HeaderPublicCert>();
            ListHeadersPublicCert listPublic = new ListHeadersPublicCert();
            // TotalRows is the size of the returned page. For example, from 20 with 10 rows
            // returned gives TotalRows 10, FromRow 20 and ToRow 30.
            listPublic.TotalRows = lstHedaderPublicCert.Count;
            listPublic.FromRow = from;
            listPublic.ToRow = from + lstHedaderPublicCert.Count();
            listPublic.HeadersPublicCert = lstHedaderPublicCert.ToArray();
            return listPublic;
        }

        /// <summary>
        /// Resolves the session's index and hands the keyword, sort and paging window to
        /// SearchTotalFieldGetSum. It returns 0 when any step fails and HandleError returns.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override decimal GetSumTotalField(String guidSession, String keyword, int from, int to, string sortkeyword, bool sortAsc, StorageBaseEntities.SortFieldType sortFieldType, ViewType viewType)
        {
            decimal sum = 0;
            try
            {

                ObSession session = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());
                Paging paging = new Paging(from, to);
                sum = this.SearchTotalFieldGetSum(session.ControlTagSaci.GuidDSL, keyword, sortkeyword, sortAsc, paging, sortFieldType, true);

            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return sum;
        }

        /// <summary>
        /// Forwards to SearchDocumentDSL with the same arguments, except that the sort field type
        /// is always IndexSortDataType.Globalindex.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override PVResultHeader SearchDocumentDSLDocument(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, StorageBaseEntities.SortFieldType sortFieldType, ViewType viewType)
        {
            return SearchDocumentDSL(guidSession, keyword, from, to, sortkeyword, sortAsc, StorageBaseEntities.IndexSortDataType.Globalindex, viewType);
        }

        /// <summary>
        /// Searches the session's index with the keyword alone, turns the rows into viewer headers,
        /// and then exports according to documentType. Document hands the document guids to the
        /// delivery client. Manager writes an .xlsx file of the headers and registers it with the
        /// delivery client. Collection returns the empty string.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string ExportDocumentDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, StorageBaseEntities.SortFieldType sortFieldType, ViewType viewType, DocumentType documentType)
        {
            // Stays empty for Collection, for any unmatched document type, and when an exception
            // is caught.
            string retorno = "";
            PVResultHeader retorno2 = new PVResultHeader();
            List<PVResult> lstPVResult = new List<PVResult>();
            try
            {
                ObSession session = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());

                TorvoTo.DeliveryServices.DeliveryClient deliveryClient = new TorvoTo.DeliveryServices.DeliveryClient();

                // Only the keyword is set, so from, to and the sort arguments do not narrow the
                // export.
                SearchDocumentParameter searchDocumentPagingParameter = new SearchDocumentParameter
                {
                    Keyword = keyword,

                };
                _queryViewRowsRepository = new QueryViewerRowsRepository(session.ControlTagSaci.GuidDSL);
                StorageBaseEntities.QueryViewerRows rows;
                rows = _queryViewRowsRepository.GetResult(searchDocumentPagingParameter);
                ViewerProvider viewer = new ViewerProvider(viewType);
                lstPVResult = viewer.GetHeaderFromDocuments(rows.rows);
                string path = string.Empty;
                // The system temp folder is where a Manager export writes its spreadsheet.
                string estaRuta = System.IO.Path.GetTempPath();

                switch (documentType)
                {
                    case DocumentType.Document:

                        List<string> lstDocumentos = new List<string>();
                        foreach (PVResult pvr in lstPVResult)
                        {
                            // The document guid of every header row is collected for
                            // ExportDocuments.
                            lstDocumentos.Add(pvr.GuidDocument);
                        }
                        // The return value of ExportDocuments becomes the method's result.
                        retorno = deliveryClient.ExportDocuments(guidSession, lstDocumentos.ToArray());

                        break;
                    case DocumentType.Collection:
                        break;                    
                    case DocumentType.Manager:

                        // Each branch below casts every header to the PVResult subtype that
                        // matches viewType. A header of another type throws InvalidCastException,
                        // which ends the export through the catch and returns the empty string.
                        DSLCommon.Utilities.DataTableConvert convert = new DSLCommon.Utilities.DataTableConvert();
                        System.Data.DataTable datos = null;

                        if (viewType == ViewType.VisorOtros)
                        {
                            List<PVOthers> lstPvOthers = new List<PVOthers>();
                            foreach (PVResult pr in lstPVResult)
                            {
                                lstPvOthers.Add((PVOthers)pr);
                            }
                            datos = convert.ConvertToDataTable(lstPvOthers);
                        }
                        else if (viewType == ViewType.VisorHaberesPagosCero )
                        {
                            List<PVReciboNomina> lstPvReciboNomina = new List<PVReciboNomina>();
                            foreach (PVResult pr in lstPVResult)
                            {
                                lstPvReciboNomina.Add((PVReciboNomina)pr);
                            }
                            datos = convert.ConvertToDataTable(lstPvReciboNomina);
                        }
                        else if (viewType == ViewType.VisorRetenciones || viewType == ViewType.VisorRetencionesAT)
                        {
                            List<PVRetenciones> lstPvReciboNomina = new List<PVRetenciones>();
                            foreach (PVResult pr in lstPVResult)
                            {
                                lstPvReciboNomina.Add((PVRetenciones)pr);
                            }
                            datos = convert.ConvertToDataTable(lstPvReciboNomina);
                        }
                        else if (viewType == ViewType.VisorDoctosContaBan)
                        {
                            List<PVDoctosContaBan> lstPvReciboNomina = new List<PVDoctosContaBan>();
                            foreach (PVResult pr in lstPVResult)
                            {
                                lstPvReciboNomina.Add((PVDoctosContaBan)pr);
                            }
                            datos = convert.ConvertToDataTable(lstPvReciboNomina);
                        }
                        else if (viewType == ViewType.VisorHaberes || viewType == ViewType.VisorMedioPago)
                        {
                            List<PVPayments> lstPvReciboNomina = new List<PVPayments>();
                            foreach (PVResult pr in lstPVResult)
                            {
                                lstPvReciboNomina.Add((PVPayments)pr);
                            }
                            datos = convert.ConvertToDataTable(lstPvReciboNomina);
                        }
                        else
                        {
                            // Any viewType not named above is exported as PVAlmacenados rows.
                            List<PVAlmacenados> lstPVAlmacenados = new List<PVAlmacenados>();
                            foreach (PVResult pr in lstPVResult)
                            {
                                lstPVAlmacenados.Add((PVAlmacenados)pr);
                            }
                            datos = convert.ConvertToDataTable(lstPVAlmacenados);
                        }

                        // A new guid names the file, so separate exports in the same temp folder
                        // do not overwrite each other.
                        path = Path.Combine(estaRuta, Guid.NewGuid().ToString() + ".xlsx");
                        UtilsExtensions.OpenXMLUtil.Export export = new OpenXMLUtil.Export();
                        export.ExportDataTableToXLSX(datos, path);
                        // The spreadsheet path is passed to SetFileExplorer, and its return value
                        // becomes the method's result.
                        retorno = deliveryClient.SetFileExplorer(guidSession, "", path);

                        break;
                }
            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return retorno;
        }

        /// <summary>
        /// Deletes the single reference row linking guidReference to guidDocument in the session's
        /// index, using a stored procedure.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void RemoveReference(string guidSession, string guidDocument, string guidReference)
        {

            try
            {
                Guid guid = GuidHandler.GetGuid(guidDocument);
                ObSession session = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());
                session.CompanyGuid = session.ControlTagSaci.GuidDSL;

                Guid semKey = Guid.NewGuid();
                // The provider check for the INDEX process runs before any delete, so an exception
                // from it stops the method with nothing removed.
                ProviderDictionary.canProcessProviderException(session.ControlTagSaci.GuidDSL, ProviderProcess.INDEX, semKey.ToString(), ProviderADD.Index, null);
                _storedProcOps = new StoredProcOperations(session.CompanyGuid);
                // A failure event from the stored procedure layer is turned into an ExceptionDSL
                // with code 12109.
                _storedProcOps.OnStoredProcFailEvenHandler += (s, a) => { throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109")); };

                // GuidDocumento names the reference row to remove, and GuidPertenece names the
                // document it belongs to.
                DocumentRefParameter documentRefParameter = new DocumentRefParameter
                {
                    GuidDocumento = guidReference,
                    GuidPertenece = guidDocument
                };

                _storedProcOps.Delete(documentRefParameter);


            }
            catch (Exception ex)
            {
                DSLCommon.DSLErrorHandler.HandleError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

        }
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void RemoveAllReferencesByGuid(string guidSession, List<string> references)
        {
            // Each guid is handled on its own. A failure is written with WriteError, and the loop
            // continues with the next guid.
            foreach (string guidD in references)
            {
                try
                {
                    RemoveAllReferenceByGuid(guidSession, guidD);
                }
                catch (Exception ex)
                {
                    DSLCommon.DSLErrorHandler.WriteError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
            }
        }
        /// <summary>
        /// Finds every document that holds guidReference as a reference and deletes that reference
        /// row from each one. The final status is recorded in ProviderDictionary under
        /// progressGuid.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void RemoveAllReferenceByGuid(string guidSession, string guidReference)
        {
            string indexGuid = String.Empty;
            // One progress guid keys both the provider check and both status writes, so they all
            // refer to the same process entry.
            string progressGuid = System.Guid.NewGuid().ToString();
            try
            {
                ObSession session = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());
                session.CompanyGuid = session.ControlTagSaci.GuidDSL;
                indexGuid = session.ControlTagSaci.GuidDSL;

                Guid semKey = Guid.NewGuid();
                // The provider check for the INDEX process must pass before any reference is read
                // or deleted.
                ProviderDictionary.canProcessProviderException(indexGuid, ProviderProcess.INDEX, progressGuid, ProviderADD.Index, null);
                _storedProcOps = new StoredProcOperations(session.CompanyGuid.ToString());
                _storedProcOps.OnStoredProcFailEvenHandler += (s, a) => { throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109")); };

                DocumentRefParameter documentRefParameter = new DocumentRefParameter
                {
                    GuidPertenece = guidReference,
                    GuidRelacionado = guidReference,
                };

                // Rebinds the shared reference repository to the session's index;
                // GetAssociatedDocumentsRPC later uses this instance.
                _documentRefRepository = new DocumentRefRepository(session.ControlTagSaci.GuidDSL);

                // Same query as GetAssociatedDocumentsRPC: rows that match the reference guid on
                // both the GuidPertenece and GuidRelacionado filters.
                List<DocumentRef> lstAssociated = _documentRefRepository.GetResults(documentRefParameter).ToList<DocumentRef>();
                DocumentRefParameter documentRefParameter2 = null;
                foreach (DocumentRef dR in lstAssociated)
                {
                    try
                    {
                        documentRefParameter2 = new DocumentRefParameter
                        {
                            //lo que existe en el index, el documento al cual esta pertenece y es a quien debemos eliminar. dentro del index de ese documento
                            GuidDocumento = guidReference,
                            GuidPertenece = dR.GuidDocument,
                        };
                        // Each delete has its own try, so one failed delete is written with
                        // WriteError and the remaining documents are still processed.
                        _storedProcOps.Delete(documentRefParameter2);
                    }
                    catch (Exception ex)
                    {
                        DSLCommon.DSLErrorHandler.WriteError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
                    }

                }

                // The final status is written after all deletes, including any that failed
                // individually.
                ProviderDictionary.setValueDictionaryProcess(indexGuid, "0|0|0|||", ProviderProcess.INDEX, progressGuid);


            }
            catch (Exception ex)
            {
                // On an outer failure, the same status prefix is written with the exception
                // message appended, and then the error goes to HandleError.
                ProviderDictionary.setValueDictionaryProcess(indexGuid, "0|0|0|||" + ex.Message, ProviderProcess.INDEX, progressGuid);
                DSLCommon.DSLErrorHandler.HandleError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

        }

        /// <summary>
        /// Reads the indexLocationPath setting into a local, then returns a newly constructed
        /// QueryViewerRows without running a search.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        private QueryViewerRows SearchDocumentAll(String indexName, String keyword)
        {
            string indexLocationPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            QueryViewerRows queryViewRows = new QueryViewerRows();
            return queryViewRows;
        }
    }
}
