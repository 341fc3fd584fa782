/*
 * Runs searches against the index of the base that a session points to, and turns the hits into
 * counts, reference lists, view headers or export files. Most methods load the session first and
 * use its ControlTagSaci.GuidDSL as the index name. They then fill a search parameter object and
 * pass it to _queryViewRowsRepository.GetResult. The rows that come back are either document guids
 * or JSON lists of IndexTerm name/value pairs. Most methods catch errors and pass them to
 * DSLErrorHandler, then return whatever default they began with; SearchPublicCertificateDSL has no
 * catch, so its errors reach the caller.
 */
using System;
using System.Linq;
using MongoStorage.Repository.Index;
using MongoStorage.Repository.Metadata;
using TorvoTo.ConfigurationServices;
using SaciEntities.Security;
using DSLCommon;
using StorageInterface;
using DigitalStorageRepository.Parameters.Index;
using StorageBaseEntities;
using DigitalStorageRepository.Parameters.Metadata;
using System.Collections.Generic;
using Newtonsoft.Json;
using DSLCommon.Add;
using DSLCommon.Utilities;
using DSLCommon.Reindexer;
using UtilsExtensions;


namespace MongoStorage
{
    public partial class Storage : DigitalStorageBase
    {
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override int GetAssociatedDocumentsCount(string guidSession, string guidReference)
        {
            // Stays 0 when the session load or the search fails, because the error is logged and
            // the value set before the try is returned.
            int totalRows = 0;
            try
            {               
                // The quotes make the search match the whole DocumentReferences term for this
                // reference guid, so only documents that list the reference are counted.
                var term = "\"DocumentReferences:" + guidReference + "\"";
                var obs = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());
                var pagingFile = new StorageBaseEntities.Paging();
                pagingFile.beginRange = 0;
                pagingFile.endRange = 1;
                StorageBaseEntities.QueryViewerRows pv = null;
                DigitalStorageRepository.Parameters.Index.SearchDocumentMultipleValuesParameter pIMV = new DigitalStorageRepository.Parameters.Index.SearchDocumentMultipleValuesParameter
                {
                    IndexName = obs.ControlTagSaci.GuidDSL,
                    Keyword = term,
                    SortKeyword = "",
                    SortReverse = false
                };

                pv = _queryViewRowsRepository.GetResult(pIMV);
                // The result comes from totalHits, not from the rows returned, so the count covers
                // every matching document. For example, 37 matching documents give 37 even when
                // only a page of rows comes back.
                totalRows = pv.totalHits;
            }
            catch (Exception exception)
            {
                DSLErrorHandler.HandleError(exception, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return totalRows;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<DocumentRef> GetAssociatedDocumentsRPC(string guidSession, string guidReference)
        {
            // An empty list is returned when nothing matches, and also when an error is caught
            // partway through. In that second case the list holds only the documents added before
            // the failure.
            List<DocumentRef> lstDocRefs = new List<DocumentRef>();
            try
            {
                // This searches the guidReference field, while the count and paging methods search
                // DocumentReferences, so the two can return different sets.
                var term = "\"guidReference:" + guidReference + "\"";
                var obs = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());
            
                QueryViewerRows pv = null;
                DigitalStorageRepository.Parameters.Index.SearchDocumentParameter pI = new DigitalStorageRepository.Parameters.Index.SearchDocumentParameter
                {
                    IndexName = obs.ControlTagSaci.GuidDSL,
                    Keyword = term
                };

                pv = _queryViewRowsRepository.GetResult(pI);

                // Each row is taken as a document guid and its metadata is loaded from the
                // metadata repository to read the type and guid.
                foreach (string rw in pv.rows)
                {
                    StorageBaseEntities.DocumentMetaData dmd = new StorageBaseEntities.DocumentMetaData(obs.ControlTagSaci.GuidDSL);
                    Metadata md = _metadataDocumentFileRepository.GetResult<string>(rw);
                    lstDocRefs.Add(new DocumentRef { DocumentType = md.Type, GuidDocument = md.GuidDocument });
                }
            }
            catch (Exception exception)
            {
                DSLErrorHandler.HandleError(exception, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return lstDocRefs;

        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override PVResultHeader GetDocumentRefsView(string guidSession, string guidDocument)
        {
            // Collects the references in both directions: first the ones this document holds, then
            // the ones other documents hold that point to it.
            PVResultHeader pvResH = new PVResultHeader();
            List<PVAssociated> lstDoc = new List<PVAssociated>();

            bool existReferences = false;
            var guidDocumentAssociate = string.Empty;
            try
            {
                var obs = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());

                // The first search finds the document itself by its own guid, so its
                // DocumentReferences term lists the references it holds.
                var term = "\"guid:" + guidDocument + "\"";

                QueryViewerRows pv = null;
                DigitalStorageRepository.Parameters.Index.SearchDocumentMultiReturnParameter pO = new DigitalStorageRepository.Parameters.Index.SearchDocumentMultiReturnParameter
                {
                    IndexName = obs.ControlTagSaci.GuidDSL,
                    Keyword = term,
                    SortKeyword = "",
                    SortReverse = false
                };

                pv = _queryViewRowsRepository.GetResult(pO);

                foreach (var rw in pv.rows)
                {
                    // Each row is a JSON list of index terms for one document. A null list raises
                    // error 12102, which the outer catch logs, and the method then returns a
                    // header with no results filled in.
                    var lstIX = JsonConvert.DeserializeObject<List<IndexTerm>>(rw);
                    var value = string.Empty;
                    if (lstIX != null)
                    {
                        foreach (IndexTerm ix in lstIX)
                        {

                            #region Parse Rows
                            if (ix.Name == "DocumentReferences")
                            {

                                value = ix.Value;
                                // An empty DocumentReferences value is skipped, because there is
                                // nothing to deserialize.
                                if (value.Length > 0)
                                {
                                    var lstDocumentRef = JsonConvert.DeserializeObject<List<MetadataDocumentRef>>(value);
                                    foreach (MetadataDocumentRef mdr in lstDocumentRef)
                                    {
                                        PVAssociated pA = new PVAssociated();
                                        pA.AggregationType = mdr.AggregationType.ToString();
                                        pA.ApplicationType = mdr.ApplicationType.ToString();
                                        pA.Comment = mdr.Comment;
                                        // For references the document holds, GuidDocument is the
                                        // queried document and GuidReference is the target.
                                        pA.GuidDocument = guidDocument;
                                        pA.GuidReference = mdr.Guid;
                                        lstDoc.Add(pA);
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12102").SaciMessage, "12102", new Exception("12102"));
                    }
                }
                // The second search finds every document whose DocumentReferences term contains
                // this guid, which gives the references pointing at it.
                term = "\"DocumentReferences:" + guidDocument + "\"";
                pO = new DigitalStorageRepository.Parameters.Index.SearchDocumentMultiReturnParameter
                {
                    IndexName = obs.ControlTagSaci.GuidDSL,
                    Keyword = term,
                    SortKeyword = "",
                    SortReverse = false
                };
                pv = _queryViewRowsRepository.GetResult(pO);
                if (pv.rows.Count() > 0)
                {
                    foreach (var rw in pv.rows)
                    {
                        var lstIX = JsonConvert.DeserializeObject<List<IndexTerm>>(rw);
                        var value = string.Empty;
                        if (lstIX != null)
                        {
                            foreach (IndexTerm ix in lstIX)
                            {
                                existReferences = false;
                                PVAssociated pV_B = new PVAssociated();
                                #region Parse Rows
                                // Depends on the "guid" term coming before "DocumentReferences" in
                                // a row's term list. If it comes after, guidDocumentAssociate
                                // still holds the value from the previous row, or the empty string
                                // on the first row.
                                switch (ix.Name)
                                {
                                    case "guid":
                                        guidDocumentAssociate = ix.Value;
                                        break;
                                    case "DocumentReferences":
                                        value = ix.Value;
                                        if (value.Length > 0)
                                        {
                                            var lstDocumentRef = JsonConvert.DeserializeObject<List<MetadataDocumentRef>>(value);
                                            foreach (MetadataDocumentRef mdr in lstDocumentRef)
                                            {
                                                PVAssociated pA = new PVAssociated();
                                                // A matching document can hold references to other
                                                // documents as well, so only the entries whose Guid
                                                // equals the queried document are kept.
                                                if (mdr.Guid == guidDocument)
                                                {
                                                    pA.AggregationType = mdr.AggregationType.ToString();
                                                    pA.ApplicationType = mdr.ApplicationType.ToString();
                                                    pA.Comment = mdr.Comment;
                                                    pA.GuidDocument = guidDocumentAssociate;
                                                    pA.GuidReference = mdr.Guid;
                                                    lstDoc.Add(pA);
                                                }
                                            }
                                        }
                                        #endregion Parse Rows
                                        break;
                                }
                            }
                        }
                        else
                        {
                            throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12102").SaciMessage, "12102", new Exception("12102"));
                        }
                    }
                }
                // RangeTo and TotalRows both equal the combined count. For example, 2 references
                // held plus 1 pointing in give 3.
                pvResH.PVResultsJSON = lstDoc.ToJson();
                pvResH.RangeFrom = 0;
                pvResH.RangeTo = lstDoc.Count();
                pvResH.TotalRows = lstDoc.Count();
            }
            catch (Exception exception)
            {
                DSLErrorHandler.HandleError(exception, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return pvResH;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<DocumentRef> GetAssociatedDocumentsPaging(string guidSession, string guidReference, StorageBaseEntities.Paging paging, string sortKeyword = "", bool SortReverse = false, StorageBaseEntities.SortFieldType sortFieldType = StorageBaseEntities.SortFieldType.STRING)
        {
            // These hold the last "type" and "guid" values seen, and they are read once every term
            // of a row has been parsed.
            List<DocumentRef> lstDocRefs = new List<DocumentRef>();
            string fileType = "";
            string fileGuid = "";
            try
            {
                var term = "\"DocumentReferences:" + guidReference + "\"";
                var obs = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());

                DigitalStorageRepository.Parameters.Index.SearchDocumentMultipleValuesParameter pI = new DigitalStorageRepository.Parameters.Index.SearchDocumentMultipleValuesParameter
                {
                    IndexName = obs.ControlTagSaci.GuidDSL,
                    Keyword = term,
                    SortKeyword = sortKeyword,
                    SortReverse = SortReverse,
                    PagingParam = paging,
                    IndexSortDataTypeParam = sortFieldType,
                    MultipleValuesReturn = true
                };

                StorageBaseEntities.QueryViewerRows pv = _queryViewRowsRepository.GetResult(pI);

                // A result of 511 rows or more raises error 12209. The catch logs it and the
                // method returns an empty list.
                if (pv.rows.Count > 510)
                {
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12209").SaciMessage, "12209", new Exception("12209"));
                }

                foreach (var rw in pv.rows)
                {
                    var lstIX = JsonConvert.DeserializeObject<List<IndexTerm>>(rw);
                    foreach (IndexTerm ix in lstIX)
                    {

                        #region Parse Rows
                        switch (ix.Name)
                        {
                            case "type":
                                fileType = ix.Value;
                                break;
                            case "guid":
                                fileGuid = ix.Value;
                                break;
                        }
                        #endregion
                    }
                    // The type is parsed ignoring case. If no "type" term has been seen yet,
                    // Enum.Parse gets an empty string and throws; the error is logged, and the
                    // list built so far is returned.
                    lstDocRefs.Add(new DocumentRef { DocumentType = (MetadataType)Enum.Parse(typeof(MetadataType), fileType, true), GuidDocument = fileGuid, });
                }
            }
            catch (Exception exception)
            {
                DSLErrorHandler.HandleError(exception, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return lstDocRefs;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SearchDocument2()
        {
            var p = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override  StorageBaseEntities.QueryViewerRows SearchDocumentPaging(string indexName, string keyword, string sortKeyword, bool SortReverse, StorageBaseEntities.Paging paging, StorageBaseEntities.IndexSortDataType sortFieldType)
        {
            // Stays null when the search throws. WriteError only records the error here, so the
            // caller gets null rather than an exception.
            StorageBaseEntities.QueryViewerRows pv = null;
            try
            {

                // Unlike the session-based methods, the index name comes straight from the caller
                // and no session is loaded.
                DigitalStorageRepository.Parameters.Index.SearchDocumentMultipleValuesParameter pI = new DigitalStorageRepository.Parameters.Index.SearchDocumentMultipleValuesParameter
                {
                    IndexName = indexName,
                    Keyword = keyword,
                    SortKeyword = sortKeyword,
                    SortReverse = SortReverse,
                    PagingParam = paging,
                    IndexSortDataTypeParam = (SortFieldType)sortFieldType,
                    MultipleValuesReturn = false
                };

                pv = _queryViewRowsRepository.GetResult(pI);
            }
            catch (Exception exception)
            {
                DSLErrorHandler.WriteError(exception, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return pv;

        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override PVResultHeader SearchDocumentDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, IndexSortDataType sortFieldType, ViewType viewType)
        {
            PVResultHeader pvResH = new PVResultHeader();
            List<PVResult> pvResult = new List<PVResult>();

            try
            {
                var obs = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());

                DigitalStorageRepository.Parameters.Index.SearchDocumentMultipleValuesParameter pI = new DigitalStorageRepository.Parameters.Index.SearchDocumentMultipleValuesParameter
                {
                    IndexName = obs.ControlTagSaci.GuidDSL,
                    Keyword = keyword,
                    SortKeyword = sortkeyword,
                    SortReverse = sortAsc,
                    PagingParam = new Paging(from, to),
                    IndexSortDataTypeParam = (SortFieldType)sortFieldType,
                    MultipleValuesReturn = false
                };

                StorageBaseEntities.QueryViewerRows pv = _queryViewRowsRepository.GetResult(pI);

                // TotalRows is the full hit count, while RangeTo holds the number of rows on this
                // page rather than an end index. For example, from 20 with 10 rows gives RangeFrom
                // 20 and RangeTo 10.
                pvResH.TotalRows = pv.totalHits;
                pvResH.RangeFrom = from;
                pvResH.RangeTo = pv.rows.Count();
                // ViewerProvider, chosen by viewType, turns the raw rows into header objects for
                // that view.
                pvResult = new ViewerProvider(viewType).GetHeaderFromDocuments(pv.rows);
            }
            catch (Exception exception)
            {
                DSLErrorHandler.HandleError(exception, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            // This runs after the catch, so a failed search still returns the JSON of an empty
            // list instead of a null field.
            pvResH.PVResultsJSON = pvResult.ToJson();
            return pvResH;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override ListHeadersPublicCert SearchPublicCertificateDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, SortFieldType sortFieldType)
        {
            List<HeaderPublicCert> lstHeadPC = new List<HeaderPublicCert>();

            Paging paging = new Paging();
            paging.beginRange = from;
            paging.endRange = to;
            // Always searches the fixed "PublicCertificate" index, whatever the session.
            // guidSession is never loaded here.
            SearchDocumentPagingParameter pO = new SearchDocumentPagingParameter
            {
                IndexName = "PublicCertificate",
                Keyword = keyword,
                SortKeyword = sortkeyword,
                SortReverse = sortAsc,
                PagingParam = paging,
                IndexSortDataTypeParam = sortFieldType,
                MultipleValuesReturn = true
            };

            StorageBaseEntities.QueryViewerRows qry = _queryViewRowsRepository.GetResult(pO);

            // One instance, built with a fresh random guid, parses every row into a certificate
            // header.
            DocumentPublicCertificate dpc = new DocumentPublicCertificate("PublicCertificate", Guid.NewGuid());

            foreach (var rw in qry.rows)
            {
                HeaderPublicCert hpc = dpc.getHeaderPublicCertByFile(rw);

                lstHeadPC.Add(hpc);
            }

            var ret = new ListHeadersPublicCert();
            ret.TotalRows = qry.totalHits;
            ret.FromRow = from;
            // ToRow is an end index here. For example, from 20 with 5 rows returned gives ToRow
            // 25.
            ret.ToRow = from + qry.rows.Count;
            ret.HeadersPublicCert = lstHeadPC.ToArray();
            return ret;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override decimal GetSumTotalField(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, SortFieldType sortFieldType, ViewType viewType)
        {
            decimal totRows = 0;

            try
            {
                var obs = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());
                DigitalStorageRepository.Parameters.Index.SearchDocumentMultipleValuesParameter pI = new DigitalStorageRepository.Parameters.Index.SearchDocumentMultipleValuesParameter
                {
                    IndexName = obs.ControlTagSaci.GuidDSL,
                    Keyword = keyword,
                    SortKeyword = "",
                    SortReverse = true
                };
                totRows = 0;
            }
            catch (Exception exception)
            {
                DSLErrorHandler.HandleError(exception, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

            return totRows;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override PVResultHeader SearchDocumentDSLDocument(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, SortFieldType sortFieldType, ViewType viewType)
        {
            // Always passes IndexSortDataType.Custom, whatever sortFieldType the caller gave.
            return SearchDocumentDSL(guidSession, keyword, from, to, sortkeyword, sortAsc, IndexSortDataType.Custom, viewType);
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override string ExportDocumentDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, SortFieldType sortFieldType, ViewType viewType, DocumentType documentType)
        {
            // Returned empty when the export fails, and also for the PDF case, which writes
            // nothing.
            string exportFilePath = "";
            PVResultHeader pvResH = new PVResultHeader();
            List<PVResult> pvResult = new List<PVResult>();

            try
            {
                var obs = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());

                TorvoTo.DeliveryServices.DeliveryClient deliver = new TorvoTo.DeliveryServices.DeliveryClient();

                DigitalStorageRepository.Parameters.Index.SearchDocumentMultipleValuesParameter pI = new DigitalStorageRepository.Parameters.Index.SearchDocumentMultipleValuesParameter
                {
                    IndexName = obs.ControlTagSaci.GuidDSL,
                    Keyword = keyword,
                    SortKeyword = sortkeyword,
                    SortReverse = sortAsc,
                    PagingParam = new Paging(from, to),
                    IndexSortDataTypeParam = sortFieldType,
                    MultipleValuesReturn = true
                };
                // The rows are turned into view headers with the same ViewerProvider used by
                // SearchDocumentDSL, so the export holds the same columns as the screen view.
                pvResult = new ViewerProvider(viewType).GetHeaderFromDocuments(_queryViewRowsRepository.GetResult(pI).rows);

                string docPathExport = string.Empty;
                string filePath = System.IO.Path.GetTempPath();

                switch (documentType)
                {
                    // For XML, only the document guids are collected and handed to the delivery
                    // client, which returns the export path.
                    case DocumentType.XML:
                        List<string> lstGuidDocument = new List<string>();
                        foreach (PVResult row in pvResult)
                        {
                            lstGuidDocument.Add(row.GuidDocument);
                        }
                        exportFilePath = deliver.ExportDocuments(guidSession, lstGuidDocument.ToArray());
                        break;
                    case DocumentType.PDF:
                        break;
                    case DocumentType.XLSX:
                        var convert = new DSLCommon.Utilities.DataTableConvert();
                        System.Data.DataTable dt = null;
                        // Each row is cast to the class that matches viewType, so
                        // ConvertToDataTable gets typed columns. A row of any other type throws
                        // InvalidCastException; the catch logs it and the method returns an empty
                        // path.
                        if (viewType == ViewType.Otros)
                        {
                            List<PVOthers> lstOthers = new List<PVOthers>();
                            foreach (PVResult row in pvResult)
                            {
                                lstOthers.Add((PVOthers)row);
                            }
                            dt = convert.ConvertToDataTable(lstOthers);
                        }
                        else if (viewType == ViewType.ReciboNomina)
                        {
                            List<PVReciboNomina> lstReciboNomina = new List<PVReciboNomina>();
                            foreach (PVResult row in pvResult)
                            {
                                lstReciboNomina.Add((PVReciboNomina)row);
                            }
                            dt = convert.ConvertToDataTable(lstReciboNomina);
                        }
                        else if (viewType == ViewType.Retenciones || viewType == ViewType.RetencionesRPC)
                        {
                            List<PVRetenciones> lstPVRetenciones = new List<PVRetenciones>();
                            foreach (PVResult row in pvResult)
                            {
                                lstPVRetenciones.Add((PVRetenciones)row);
                            }
                            dt = convert.ConvertToDataTable(lstPVRetenciones);
                        }
                        else if (viewType == ViewType.DoctosContaBan)
                        {
                            List<PVDoctosContaBan> lstPVDoctosContaBan = new List<PVDoctosContaBan>();
                            foreach (PVResult row in pvResult)
                            {
                                lstPVDoctosContaBan.Add((PVDoctosContaBan)row);
                            }
                            dt = convert.ConvertToDataTable(lstPVDoctosContaBan);
                        }
                        else
                        {
                            List<PVAlmacenados> lstPVAlmacenados = new List<PVAlmacenados>();
                            foreach (PVResult row in pvResult)
                            {
                                lstPVAlmacenados.Add((PVAlmacenados)row);
                            }
                            dt = convert.ConvertToDataTable(lstPVAlmacenados);
                        }
                        // A new guid keeps each spreadsheet's file name in the temp folder
                        // separate from the others.
                        docPathExport = System.IO.Path.Combine(filePath, Guid.NewGuid().ToString() + ".xlsx");
                        UtilsExtensions.OpenXMLUtil.Export export = new UtilsExtensions.OpenXMLUtil.Export();
                        export.ExportDataTableToXLSX(dt, docPathExport);
                        // The path returned is the one the delivery client gives back for the
                        // file, not the local temp path.
                        exportFilePath = deliver.SetFileExplorer(guidSession, "", docPathExport);
                        break;
                }

            }
            catch (Exception exception)
            {
                DSLErrorHandler.HandleError(exception, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return exportFilePath;
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void RemoveReference(string guidSession, string guidDocument, string guidReference)
        {
            try
            {
                var docGuid = GuidHandler.GetGuid(guidDocument);

                var obs = SessionLoad(guidSession, System.Reflection.MethodBase.GetCurrentMethod());

                // Asks the index dictionary whether this base may be written before any metadata
                // is loaded. If it throws, the document is left as it was.
                IndexDiccionary.canProcessIndexException(obs.ControlTagSaci.GuidDSL, 4);

                // Declared dynamic, so GetMetadata, RemoveReference and SetMetadata are bound at
                // run time.
                dynamic md = new StorageBaseEntities.DocumentMetaData(docGuid, obs.ControlTagSaci.GuidDSL);

                if (md != null)
                {
                    // Loading comes first so that SetMetadata writes back the other metadata and
                    // references, minus the removed one.
                    md.GetMetadata();
                    // Only Guid is set; it serves as the key for which reference to remove.
                    MetadataDocumentRef mdr = new MetadataDocumentRef { Guid = guidReference };
                    md.RemoveReference(mdr);
                    md.SetMetadata();
                }
                else
                {
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", new Exception("12109"));
                }


            }
            catch (Exception exception)
            {
                DSLErrorHandler.HandleError(exception, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void RemoveAllReferencesByGuid(string guidSession, List<string> references)
        {
            // Each reference gets its own try, so a failure is written by WriteError and the loop
            // goes on to the next reference.
            foreach (string reference in references)
            {
                try
                {
                    RemoveAllReferenceByGuid(guidSession, reference);
                }
                catch (Exception exception)
                {
                    DSLErrorHandler.WriteError(exception, System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
            }
        }
       
    }
}
