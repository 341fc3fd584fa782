namespace TorvoTo.DigitalStorageServices {
    /// <summary>
    /// <para>Defines the <see cref="DigitalStorageClient" /> class which exposes a client endpoint to access the Windows Communication Foundation service.</para>
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DigitalStorageClient : System.ServiceModel.ClientBase<TorvoTo.DigitalStorageServices.IDigitalStorage>, TorvoTo.DigitalStorageServices.IDigitalStorage {
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="DigitalStorageClient" /> class.</para>
        /// </summary>
        public DigitalStorageClient() {
        }
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="DigitalStorageClient" /> class.</para>
        /// </summary>
        /// <param name="endpointConfigurationName">Configuration name.</param>
        public DigitalStorageClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="DigitalStorageClient" /> class.</para>
        /// </summary>
        /// <param name="endpointConfigurationName">Configuration name.</param>
        /// <param name="remoteAddress">Remote Address.</param>
        public DigitalStorageClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="DigitalStorageClient" /> class.</para>
        /// </summary>
        /// <param name="endpointConfigurationName">Configuration name.</param>
        /// <param name="remoteAddress">Remote Address.</param>
        public DigitalStorageClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="DigitalStorageClient" /> class.</para>
        /// </summary>
        public DigitalStorageClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        public void DelTagIndex(TorvoTo.DigitalStorageServices.IndexTag indexTag) {
            base.Channel.DelTagIndex(indexTag);
        }
        public void Create(string guid) {
            base.Channel.Create(guid);
        }
        public void CreateIndex(string guidSession, string guid, string optionalDestinyDirectory) {
            base.Channel.CreateIndex(guidSession, guid, optionalDestinyDirectory);
        }
        public bool Reindex(string index) {
            return base.Channel.Reindex(index);
        }
        public string getReindexStatus() {
            return base.Channel.getReindexStatus();
        }
        public bool IndexExists(string index) {
            return base.Channel.IndexExists(index);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TorvoTo.DigitalStorageServices.GetIndexTermsResponse TorvoTo.DigitalStorageServices.IDigitalStorage.GetIndexTerms(TorvoTo.DigitalStorageServices.GetIndexTermsRequest request) {
            return base.Channel.GetIndexTerms(request);
        }
        public string[] GetIndexTerms(string index) {
            TorvoTo.DigitalStorageServices.GetIndexTermsRequest inValue = new TorvoTo.DigitalStorageServices.GetIndexTermsRequest();
            inValue.index = index;
            TorvoTo.DigitalStorageServices.GetIndexTermsResponse retVal = ((TorvoTo.DigitalStorageServices.IDigitalStorage)(this)).GetIndexTerms(inValue);
            return retVal.GetIndexTermsResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TorvoTo.DigitalStorageServices.GetIndexTermsValuesResponse TorvoTo.DigitalStorageServices.IDigitalStorage.GetIndexTermsValues(TorvoTo.DigitalStorageServices.GetIndexTermsValuesRequest request) {
            return base.Channel.GetIndexTermsValues(request);
        }
        public string[] GetIndexTermsValues(string index, string field) {
            TorvoTo.DigitalStorageServices.GetIndexTermsValuesRequest inValue = new TorvoTo.DigitalStorageServices.GetIndexTermsValuesRequest();
            inValue.index = index;
            inValue.field = field;
            TorvoTo.DigitalStorageServices.GetIndexTermsValuesResponse retVal = ((TorvoTo.DigitalStorageServices.IDigitalStorage)(this)).GetIndexTermsValues(inValue);
            return retVal.GetIndexTermsValuesResult;
        }
        public bool Optimize(string index) {
            return base.Channel.Optimize(index);
        }
        public void SetManagerIndex(string session, TorvoTo.DigitalStorageServices.Index index) {
            base.Channel.SetManagerIndex(session, index);
        }
        public void GetManagerIndexByGuid(string session, string indexGuid) {
            base.Channel.GetManagerIndexByGuid(session, indexGuid);
        }
        public void GetManagerIndexByAlias(string session, string alias) {
            base.Channel.GetManagerIndexByAlias(session, alias);
        }
        public TorvoTo.DigitalStorageServices.IndexManager GetManagerIndexes(string session) {
            return base.Channel.GetManagerIndexes(session);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TorvoTo.DigitalStorageServices.SearchByPageViwerResponse TorvoTo.DigitalStorageServices.IDigitalStorage.SearchByPageViwer(TorvoTo.DigitalStorageServices.SearchByPageViwerRequest request) {
            return base.Channel.SearchByPageViwer(request);
        }
        public TorvoTo.DigitalStorageServices.PageViewer SearchByPageViwer(TorvoTo.DigitalStorageServices.TermViewer[] terms, TorvoTo.DigitalStorageServices.QueryTerm[] QueryTerms, TorvoTo.DigitalStorageServices.Range[] range, TorvoTo.DigitalStorageServices.PageInfo pageInfo, TorvoTo.DigitalStorageServices.SortOrder sort) {
            TorvoTo.DigitalStorageServices.SearchByPageViwerRequest inValue = new TorvoTo.DigitalStorageServices.SearchByPageViwerRequest();
            inValue.terms = terms;
            inValue.QueryTerms = QueryTerms;
            inValue.range = range;
            inValue.pageInfo = pageInfo;
            inValue.sort = sort;
            TorvoTo.DigitalStorageServices.SearchByPageViwerResponse retVal = ((TorvoTo.DigitalStorageServices.IDigitalStorage)(this)).SearchByPageViwer(inValue);
            return retVal.SearchByPageViwerResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TorvoTo.DigitalStorageServices.SearchTermsGroupByResponse TorvoTo.DigitalStorageServices.IDigitalStorage.SearchTermsGroupBy(TorvoTo.DigitalStorageServices.SearchTermsGroupByRequest request) {
            return base.Channel.SearchTermsGroupBy(request);
        }
        public string[] SearchTermsGroupBy(TorvoTo.DigitalStorageServices.TermViewer[] terms) {
            TorvoTo.DigitalStorageServices.SearchTermsGroupByRequest inValue = new TorvoTo.DigitalStorageServices.SearchTermsGroupByRequest();
            inValue.terms = terms;
            TorvoTo.DigitalStorageServices.SearchTermsGroupByResponse retVal = ((TorvoTo.DigitalStorageServices.IDigitalStorage)(this)).SearchTermsGroupBy(inValue);
            return retVal.SearchTermsGroupByResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TorvoTo.DigitalStorageServices.SearchRankingResponse TorvoTo.DigitalStorageServices.IDigitalStorage.SearchRanking(TorvoTo.DigitalStorageServices.SearchRankingRequest request) {
            return base.Channel.SearchRanking(request);
        }
        public string[] SearchRanking(TorvoTo.DigitalStorageServices.TermViewer[] terms) {
            TorvoTo.DigitalStorageServices.SearchRankingRequest inValue = new TorvoTo.DigitalStorageServices.SearchRankingRequest();
            inValue.terms = terms;
            TorvoTo.DigitalStorageServices.SearchRankingResponse retVal = ((TorvoTo.DigitalStorageServices.IDigitalStorage)(this)).SearchRanking(inValue);
            return retVal.SearchRankingResult;
        }
        public void Restore() {
            base.Channel.Restore();
        }
        public TorvoTo.DigitalStorageServices.PVResultHeader SearchDocumentDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, TorvoTo.DigitalStorageServices.SortFieldType sortFieldType, TorvoTo.DigitalStorageServices.ViewType viewType) {
            return base.Channel.SearchDocumentDSL(guidSession, keyword, from, to, sortkeyword, sortAsc, sortFieldType, viewType);
        }
        public decimal GetSumTotalField(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, TorvoTo.DigitalStorageServices.SortFieldType sortFieldType, TorvoTo.DigitalStorageServices.ViewType viewType) {
            return base.Channel.GetSumTotalField(guidSession, keyword, from, to, sortkeyword, sortAsc, sortFieldType, viewType);
        }
        public bool canProcessIndex(string aIndex, int aTypeProcess) {
            return base.Channel.canProcessIndex(aIndex, aTypeProcess);
        }
        public TorvoTo.DigitalStorageServices.PVResultHeader SearchDocumentDSLDocument(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, TorvoTo.DigitalStorageServices.SortFieldType sortFieldType, TorvoTo.DigitalStorageServices.ViewType viewType) {
            return base.Channel.SearchDocumentDSLDocument(guidSession, keyword, from, to, sortkeyword, sortAsc, sortFieldType, viewType);
        }
        public string ExportDocumentDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, TorvoTo.DigitalStorageServices.SortFieldType sortFieldType, TorvoTo.DigitalStorageServices.ViewType viewType, TorvoTo.DigitalStorageServices.ExportDocumentDSLDocumentType documentType) {
            return base.Channel.ExportDocumentDSL(guidSession, keyword, from, to, sortkeyword, sortAsc, sortFieldType, viewType, documentType);
        }
        public string BackupIndex(string guidSession, string backUpPath, bool addBakFile, string configFilePath) {
            return base.Channel.BackupIndex(guidSession, backUpPath, addBakFile, configFilePath);
        }
        public string ExtractZip(string guidSession, string pathSource, string restorePath) {
            return base.Channel.ExtractZip(guidSession, pathSource, restorePath);
        }
        public string RestoreIndex(string guidSession, string sourceIndexPath) {
            return base.Channel.RestoreIndex(guidSession, sourceIndexPath);
        }
        public TorvoTo.DigitalStorageServices.GetBackupRestoreStatusResponseGetBackupRestoreStatusResult GetBackupRestoreStatus(string guidSession, string guidProcess, double progress) {
            return base.Channel.GetBackupRestoreStatus(guidSession, guidProcess, progress);
        }
        public string IndexMerger(string guidSession, string indexSource, string indexDestination, bool includeMetadata) {
            return base.Channel.IndexMerger(guidSession, indexSource, indexDestination, includeMetadata);
        }
        public string IndexMerger_out(string guid) {
            return base.Channel.IndexMerger_out(guid);
        }
        public TorvoTo.DigitalStorageServices.StorageBasicInfo[] GetListStorageInfo(string guidSession) {
            return base.Channel.GetListStorageInfo(guidSession);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TorvoTo.DigitalStorageServices.GetDocumentFieldValuesResponse TorvoTo.DigitalStorageServices.IDigitalStorage.GetDocumentFieldValues(TorvoTo.DigitalStorageServices.GetDocumentFieldValuesRequest request) {
            return base.Channel.GetDocumentFieldValues(request);
        }
        public string[][] GetDocumentFieldValues(string guidSession, string keyField, string[] keyValueList, string[] fieldList) {
            TorvoTo.DigitalStorageServices.GetDocumentFieldValuesRequest inValue = new TorvoTo.DigitalStorageServices.GetDocumentFieldValuesRequest();
            inValue.guidSession = guidSession;
            inValue.keyField = keyField;
            inValue.keyValueList = keyValueList;
            inValue.fieldList = fieldList;
            TorvoTo.DigitalStorageServices.GetDocumentFieldValuesResponse retVal = ((TorvoTo.DigitalStorageServices.IDigitalStorage)(this)).GetDocumentFieldValues(inValue);
            return retVal.GetDocumentFieldValuesResult;
        }
        public TorvoTo.DigitalStorageServices.MetadataField[] GetDocFieldsUniqueInPeriod(string guidSession, string[] fieldList, string query) {
            return base.Channel.GetDocFieldsUniqueInPeriod(guidSession, fieldList, query);
        }
        public string[] GetDocFieldsInPeriod(string guidSession, string fieldName, string query, int fromDoc, int toDoc) {
            return base.Channel.GetDocFieldsInPeriod(guidSession, fieldName, query, fromDoc, toDoc);
        }
        public string[] GetUsuariosResponsables(string guidSession, int limite) {
            return base.Channel.GetUsuariosResponsables(guidSession, limite);
        }
        public TorvoTo.DigitalStorageServices.Comprobante GetComprobanteCFDI(string guidSession, string guidDocument) {
            return base.Channel.GetComprobanteCFDI(guidSession, guidDocument);
        }
        public TorvoTo.DigitalStorageServices.Comprobante1 GetComprobanteCFD(string guidSession, string guidDocument) {
            return base.Channel.GetComprobanteCFD(guidSession, guidDocument);
        }
        public TorvoTo.DigitalStorageServices.Acuse GetAcuse(string guidSession, string guidDocument) {
            return base.Channel.GetAcuse(guidSession, guidDocument);
        }
        public TorvoTo.DigitalStorageServices.GetDocumentStatusResponseGetDocumentStatusResult GetDocumentStatus(string guidSession, string guidDocument) {
            return base.Channel.GetDocumentStatus(guidSession, guidDocument);
        }
        public TorvoTo.DigitalStorageServices.ActualStatus GetActualDocumentStatus(string guidSession, string guidDocument) {
            return base.Channel.GetActualDocumentStatus(guidSession, guidDocument);
        }
        public TorvoTo.DigitalStorageServices.CertificateInfo GetCertificateInfo(string guidSession, string guidCertificate) {
            return base.Channel.GetCertificateInfo(guidSession, guidCertificate);
        }
        public TorvoTo.DigitalStorageServices.CertificateInfo[] GetCertificateList(string guidSession) {
            return base.Channel.GetCertificateList(guidSession);
        }
        public string GetXMLDocument(string guidSession, string guidDocument) {
            return base.Channel.GetXMLDocument(guidSession, guidDocument);
        }
        public string GetXMLString(string guidDSL, string guidDocument) {
            return base.Channel.GetXMLString(guidDSL, guidDocument);
        }
        public TorvoTo.DigitalStorageServices.Comprobante GetComprobanteCFDIByUUID(string guidSession, string uuidDocument) {
            return base.Channel.GetComprobanteCFDIByUUID(guidSession, uuidDocument);
        }
        public TorvoTo.DigitalStorageServices.Metadata GetMetadata(string guidSession, string guidDocument) {
            return base.Channel.GetMetadata(guidSession, guidDocument);
        }
        public string GetMetadataApp(string guidSession, string guidDocument, TorvoTo.DigitalStorageServices.MetadataAppType type) {
            return base.Channel.GetMetadataApp(guidSession, guidDocument, type);
        }
        public TorvoTo.DigitalStorageServices.MetadataType1 GetDocumentType(string guidSession, string guidDocument) {
            return base.Channel.GetDocumentType(guidSession, guidDocument);
        }
        public bool IsAssociated(string guidSession, string guidDocument) {
            return base.Channel.IsAssociated(guidSession, guidDocument);
        }
        public int GetAssociatedDocumentsCount(string guidSession, string guidReference) {
            return base.Channel.GetAssociatedDocumentsCount(guidSession, guidReference);
        }
        public TorvoTo.DigitalStorageServices.DocumentRef[] GetAssociatedDocuments(string guidSession, string guidReference) {
            return base.Channel.GetAssociatedDocuments(guidSession, guidReference);
        }
        public TorvoTo.DigitalStorageServices.DocumentRef[] GetAssociatedDocumentsPaging(string guidSession, string guidReference, TorvoTo.DigitalStorageServices.Paging paging, string sortKeyword, bool SortReverse, TorvoTo.DigitalStorageServices.SortFieldType sortFieldType) {
            return base.Channel.GetAssociatedDocumentsPaging(guidSession, guidReference, paging, sortKeyword, SortReverse, sortFieldType);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TorvoTo.DigitalStorageServices.GetAssociatedDocumentsRPCResponse TorvoTo.DigitalStorageServices.IDigitalStorage.GetAssociatedDocumentsRPC(TorvoTo.DigitalStorageServices.GetAssociatedDocumentsRPCRequest request) {
            return base.Channel.GetAssociatedDocumentsRPC(request);
        }
        public TorvoTo.DigitalStorageServices.DocumentRef[] GetAssociatedDocumentsRPC(string guidSession, string guidReference) {
            TorvoTo.DigitalStorageServices.GetAssociatedDocumentsRPCRequest inValue = new TorvoTo.DigitalStorageServices.GetAssociatedDocumentsRPCRequest();
            inValue.guidSession = guidSession;
            inValue.guidReference = guidReference;
            TorvoTo.DigitalStorageServices.GetAssociatedDocumentsRPCResponse retVal = ((TorvoTo.DigitalStorageServices.IDigitalStorage)(this)).GetAssociatedDocumentsRPC(inValue);
            return retVal.GetAssociatedDocumentsRPCResult;
        }
        public TorvoTo.DigitalStorageServices.MetadataDocumentRef[] GetDocumentRefs(string guidSession, string guidDocument) {
            return base.Channel.GetDocumentRefs(guidSession, guidDocument);
        }
        public TorvoTo.DigitalStorageServices.PVResultHeader GetDocumentRefsView(string guidSession, string guidDocument) {
            return base.Channel.GetDocumentRefsView(guidSession, guidDocument);
        }
        public void DeleteDocumentCFDI(string guidSession, string guidDocument) {
            base.Channel.DeleteDocumentCFDI(guidSession, guidDocument);
        }
        public string DeleteDocumentsCFDI(string guidSession, string[] listado) {
            return base.Channel.DeleteDocumentsCFDI(guidSession, listado);
        }
        public void RemoveMetadataApp(string guidSession, string guidDocument, TorvoTo.DigitalStorageServices.MetadataAppType type) {
            base.Channel.RemoveMetadataApp(guidSession, guidDocument, type);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TorvoTo.DigitalStorageServices.RemoveMetadataAppsResponse TorvoTo.DigitalStorageServices.IDigitalStorage.RemoveMetadataApps(TorvoTo.DigitalStorageServices.RemoveMetadataAppsRequest request) {
            return base.Channel.RemoveMetadataApps(request);
        }
        public void RemoveMetadataApps(string guidSession, string[] guidDocuments, TorvoTo.DigitalStorageServices.MetadataAppType type) {
            TorvoTo.DigitalStorageServices.RemoveMetadataAppsRequest inValue = new TorvoTo.DigitalStorageServices.RemoveMetadataAppsRequest();
            inValue.guidSession = guidSession;
            inValue.guidDocuments = guidDocuments;
            inValue.type = type;
            ((TorvoTo.DigitalStorageServices.IDigitalStorage)(this)).RemoveMetadataApps(inValue);
        }
        public void RemoveReference(string guidSession, string guidDocument, string guidReference) {
            base.Channel.RemoveReference(guidSession, guidDocument, guidReference);
        }
        public void RemoveAllReferencesByGuid(string guidSession, string[] references) {
            base.Channel.RemoveAllReferencesByGuid(guidSession, references);
        }
        public void RemoveAllReferenceByGuid(string guidSession, string guidReference) {
            base.Channel.RemoveAllReferenceByGuid(guidSession, guidReference);
        }
        public void RemoveAllReferencesByApplication(string guidSession, TorvoTo.DigitalStorageServices.MetadataDocumentRefApplicationType1 appType) {
            base.Channel.RemoveAllReferencesByApplication(guidSession, appType);
        }
        public string SetCertificate(string guidSession, string cer, string key, string password) {
            return base.Channel.SetCertificate(guidSession, cer, key, password);
        }
        public string SetCertificateBase(string guidSession, string cer, string key, string password) {
            return base.Channel.SetCertificateBase(guidSession, cer, key, password);
        }
        public string SetCertificateWithRFC(string guidSession, string cer, string key, string password, string rfc) {
            return base.Channel.SetCertificateWithRFC(guidSession, cer, key, password, rfc);
        }
        public string SetPublicCertificate(string cer) {
            return base.Channel.SetPublicCertificate(cer);
        }
        public TorvoTo.DigitalStorageServices.RecordCSDStatus GetFullCSDStatus(string SerialNumber) {
            return base.Channel.GetFullCSDStatus(SerialNumber);
        }
        public TorvoTo.DigitalStorageServices.CertificadoPublico SearchPublicCertificateBySerie(string Serial) {
            return base.Channel.SearchPublicCertificateBySerie(Serial);
        }
        public TorvoTo.DigitalStorageServices.ValidatePublicCerResponse ValidatePublicCertificate(string cer) {
            return base.Channel.ValidatePublicCertificate(cer);
        }
        public TorvoTo.DigitalStorageServices.ListHeadersPublicCert SearchPublicCertificateDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, TorvoTo.DigitalStorageServices.SortFieldType sortFieldType) {
            return base.Channel.SearchPublicCertificateDSL(guidSession, keyword, from, to, sortkeyword, sortAsc, sortFieldType);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TorvoTo.DigitalStorageServices.SetDocumentsResponse TorvoTo.DigitalStorageServices.IDigitalStorage.SetDocuments(TorvoTo.DigitalStorageServices.SetDocumentsRequest request) {
            return base.Channel.SetDocuments(request);
        }
        public string[] SetDocuments(string guidSession, string objectPath) {
            TorvoTo.DigitalStorageServices.SetDocumentsRequest inValue = new TorvoTo.DigitalStorageServices.SetDocumentsRequest();
            inValue.guidSession = guidSession;
            inValue.objectPath = objectPath;
            TorvoTo.DigitalStorageServices.SetDocumentsResponse retVal = ((TorvoTo.DigitalStorageServices.IDigitalStorage)(this)).SetDocuments(inValue);
            return retVal.SetDocumentsResult;
        }
        public void LockCertificate(string guidSession, string guidCertificate, bool lockDocument) {
            base.Channel.LockCertificate(guidSession, guidCertificate, lockDocument);
        }
        public void SetMetadataApp(string guidSession, string guidDocument, TorvoTo.DigitalStorageServices.MetadataAppType type, string value) {
            base.Channel.SetMetadataApp(guidSession, guidDocument, type, value);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TorvoTo.DigitalStorageServices.SetMetadataAppsResponse TorvoTo.DigitalStorageServices.IDigitalStorage.SetMetadataApps(TorvoTo.DigitalStorageServices.SetMetadataAppsRequest request) {
            return base.Channel.SetMetadataApps(request);
        }
        public void SetMetadataApps(string guidSession, TorvoTo.DigitalStorageServices.MetadataAppObj[] apps) {
            TorvoTo.DigitalStorageServices.SetMetadataAppsRequest inValue = new TorvoTo.DigitalStorageServices.SetMetadataAppsRequest();
            inValue.guidSession = guidSession;
            inValue.apps = apps;
            ((TorvoTo.DigitalStorageServices.IDigitalStorage)(this)).SetMetadataApps(inValue);
        }
        public void SetMetadataAppNominas(string guidSession, string guidDocument, TorvoTo.DigitalStorageServices.AdditionalNominas value) {
            base.Channel.SetMetadataAppNominas(guidSession, guidDocument, value);
        }
        public TorvoTo.DigitalStorageServices.AdditionalNominas GetMetadataAppNominas(string guidSession, string guidDocument) {
            return base.Channel.GetMetadataAppNominas(guidSession, guidDocument);
        }
        public void SetReference(string guidSession, string guidDocument, TorvoTo.DigitalStorageServices.MetadataDocumentRef reference) {
            base.Channel.SetReference(guidSession, guidDocument, reference);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TorvoTo.DigitalStorageServices.SetReferencesResponse TorvoTo.DigitalStorageServices.IDigitalStorage.SetReferences(TorvoTo.DigitalStorageServices.SetReferencesRequest request) {
            return base.Channel.SetReferences(request);
        }
        public void SetReferences(string guidSession, TorvoTo.DigitalStorageServices.MetadataDocumentRefs[] references) {
            TorvoTo.DigitalStorageServices.SetReferencesRequest inValue = new TorvoTo.DigitalStorageServices.SetReferencesRequest();
            inValue.guidSession = guidSession;
            inValue.references = references;
            ((TorvoTo.DigitalStorageServices.IDigitalStorage)(this)).SetReferences(inValue);
        }
        public string SetReferencesByTerm(string guidSession, TorvoTo.DigitalStorageServices.MetadataDocumentRefs[] references, string term) {
            return base.Channel.SetReferencesByTerm(guidSession, references, term);
        }
        public double IndexDocument(string indexName, string fileToIndex) {
            return base.Channel.IndexDocument(indexName, fileToIndex);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TorvoTo.DigitalStorageServices.SearchTextDocumentResponse TorvoTo.DigitalStorageServices.IDigitalStorage.SearchTextDocument(TorvoTo.DigitalStorageServices.SearchTextDocumentRequest request) {
            return base.Channel.SearchTextDocument(request);
        }
        public string[] SearchTextDocument(string indexName, string keyword, TorvoTo.DigitalStorageServices.SearcherParamType searcherParamType) {
            TorvoTo.DigitalStorageServices.SearchTextDocumentRequest inValue = new TorvoTo.DigitalStorageServices.SearchTextDocumentRequest();
            inValue.indexName = indexName;
            inValue.keyword = keyword;
            inValue.searcherParamType = searcherParamType;
            TorvoTo.DigitalStorageServices.SearchTextDocumentResponse retVal = ((TorvoTo.DigitalStorageServices.IDigitalStorage)(this)).SearchTextDocument(inValue);
            return retVal.SearchTextDocumentResult;
        }
        public bool DeleteFile(string indexName, string keyword, bool deleleFile) {
            return base.Channel.DeleteFile(indexName, keyword, deleleFile);
        }
        public bool UpdateFileToStamp(string indexName, string keyword, string newfileName, string newStreamFileBase64) {
            return base.Channel.UpdateFileToStamp(indexName, keyword, newfileName, newStreamFileBase64);
        }
        public bool UpdateFile(string indexName, string keyword, string newfileName, string newStreamFileBase64) {
            return base.Channel.UpdateFile(indexName, keyword, newfileName, newStreamFileBase64);
        }
        public TorvoTo.DigitalStorageServices.QueryViewerRows SearchDocument(string indexName, string keyword) {
            return base.Channel.SearchDocument(indexName, keyword);
        }
        public TorvoTo.DigitalStorageServices.QueryViewerRows SearchDocumentMultiReturn(string indexName, string keyword, string sortKeyword, bool SortReverse) {
            return base.Channel.SearchDocumentMultiReturn(indexName, keyword, sortKeyword, SortReverse);
        }
        public void SearchDocument2() {
            base.Channel.SearchDocument2();
        }
        public TorvoTo.DigitalStorageServices.QueryViewerRows SearchDocumentSort(string indexName, string keyword, string sortKeyword, bool SortReverse) {
            return base.Channel.SearchDocumentSort(indexName, keyword, sortKeyword, SortReverse);
        }
        public TorvoTo.DigitalStorageServices.QueryViewerRows SearchDocumentPaging(string indexName, string keyword, string sortKeyword, bool SortReverse, TorvoTo.DigitalStorageServices.Paging paging, TorvoTo.DigitalStorageServices.SortFieldType sortFieldType) {
            return base.Channel.SearchDocumentPaging(indexName, keyword, sortKeyword, SortReverse, paging, sortFieldType);
        }
        public TorvoTo.DigitalStorageServices.QueryViewerRows SearchDocumentMultipleValues(string indexName, string keyword, string sortKeyword, bool SortReverse, TorvoTo.DigitalStorageServices.Paging paging, TorvoTo.DigitalStorageServices.SortFieldType sortFieldType, bool multipleValuesReturn) {
            return base.Channel.SearchDocumentMultipleValues(indexName, keyword, sortKeyword, SortReverse, paging, sortFieldType, multipleValuesReturn);
        }
        public decimal SearchTotalFieldGetSum(string indexName, string keyword, string sortKeyword, bool SortReverse, TorvoTo.DigitalStorageServices.Paging paging, TorvoTo.DigitalStorageServices.SortFieldType sortFieldType, bool multipleValuesReturn) {
            return base.Channel.SearchTotalFieldGetSum(indexName, keyword, sortKeyword, SortReverse, paging, sortFieldType, multipleValuesReturn);
        }
        public string IndexDirectory(string indexName, string directoryPath) {
            return base.Channel.IndexDirectory(indexName, directoryPath);
        }
        public string IndexDirectory_out(string guid) {
            return base.Channel.IndexDirectory_out(guid);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TorvoTo.DigitalStorageServices.IndexQueryResponse TorvoTo.DigitalStorageServices.IDigitalStorage.IndexQuery(TorvoTo.DigitalStorageServices.IndexQueryRequest request) {
            return base.Channel.IndexQuery(request);
        }
        public string[] IndexQuery() {
            TorvoTo.DigitalStorageServices.IndexQueryRequest inValue = new TorvoTo.DigitalStorageServices.IndexQueryRequest();
            TorvoTo.DigitalStorageServices.IndexQueryResponse retVal = ((TorvoTo.DigitalStorageServices.IDigitalStorage)(this)).IndexQuery(inValue);
            return retVal.IndexQueryResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TorvoTo.DigitalStorageServices.IndexComplexQueryResponse TorvoTo.DigitalStorageServices.IDigitalStorage.IndexComplexQuery(TorvoTo.DigitalStorageServices.IndexComplexQueryRequest request) {
            return base.Channel.IndexComplexQuery(request);
        }
        public string[] IndexComplexQuery() {
            TorvoTo.DigitalStorageServices.IndexComplexQueryRequest inValue = new TorvoTo.DigitalStorageServices.IndexComplexQueryRequest();
            TorvoTo.DigitalStorageServices.IndexComplexQueryResponse retVal = ((TorvoTo.DigitalStorageServices.IDigitalStorage)(this)).IndexComplexQuery(inValue);
            return retVal.IndexComplexQueryResult;
        }
        public TorvoTo.DigitalStorageServices.IndexInfo GetIndexInfos() {
            return base.Channel.GetIndexInfos();
        }
        public TorvoTo.DigitalStorageServices.IndexInfo GetIndexInfosNumber(bool getDocumentsNumber) {
            return base.Channel.GetIndexInfosNumber(getDocumentsNumber);
        }
        public TorvoTo.DigitalStorageServices.Index GetIndexInfo(string index) {
            return base.Channel.GetIndexInfo(index);
        }
        public bool NeedsIndexUpdateVersion(string index) {
            return base.Channel.NeedsIndexUpdateVersion(index);
        }
        public void IndexUpdateVersion(string index) {
            base.Channel.IndexUpdateVersion(index);
        }
        public string GetProcessStatus(string index) {
            return base.Channel.GetProcessStatus(index);
        }
        public double IndexFile(string indexName, string fileName, string streamFileBase64) {
            return base.Channel.IndexFile(indexName, fileName, streamFileBase64);
        }
        public bool DeleteIndex(string indexName) {
            return base.Channel.DeleteIndex(indexName);
        }
        public bool DeleteStorage(string name, string session) {
            return base.Channel.DeleteStorage(name, session);
        }
        public void UnLocked(string indexName) {
            base.Channel.UnLocked(indexName);
        }
        public void Locked(string indexName) {
            base.Channel.Locked(indexName);
        }
        public void UnLockedBySession(string guidSession) {
            base.Channel.UnLockedBySession(guidSession);
        }
        public void LockedBySession(string guidSession) {
            base.Channel.LockedBySession(guidSession);
        }
        public TorvoTo.DigitalStorageServices.IndexMetadata GetMetadataIndex(string guid) {
            return base.Channel.GetMetadataIndex(guid);
        }
        public TorvoTo.DigitalStorageServices.IndexMetadata GetMetadataIndexSession(string guidSession, string guid) {
            return base.Channel.GetMetadataIndexSession(guidSession, guid);
        }
        public void SetMetadataIndex(TorvoTo.DigitalStorageServices.IndexMetadata indexMetadata) {
            base.Channel.SetMetadataIndex(indexMetadata);
        }
        public void SetMetadataIndexSession(string guidSession, TorvoTo.DigitalStorageServices.IndexMetadata indexMetadata) {
            base.Channel.SetMetadataIndexSession(guidSession, indexMetadata);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TorvoTo.DigitalStorageServices.GetSecurityIndexResponse TorvoTo.DigitalStorageServices.IDigitalStorage.GetSecurityIndex(TorvoTo.DigitalStorageServices.GetSecurityIndexRequest request) {
            return base.Channel.GetSecurityIndex(request);
        }
        public TorvoTo.DigitalStorageServices.IndexSecurityMember[] GetSecurityIndex(string index) {
            TorvoTo.DigitalStorageServices.GetSecurityIndexRequest inValue = new TorvoTo.DigitalStorageServices.GetSecurityIndexRequest();
            inValue.index = index;
            TorvoTo.DigitalStorageServices.GetSecurityIndexResponse retVal = ((TorvoTo.DigitalStorageServices.IDigitalStorage)(this)).GetSecurityIndex(inValue);
            return retVal.GetSecurityIndexResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TorvoTo.DigitalStorageServices.GetSecurityIndexSessionResponse TorvoTo.DigitalStorageServices.IDigitalStorage.GetSecurityIndexSession(TorvoTo.DigitalStorageServices.GetSecurityIndexSessionRequest request) {
            return base.Channel.GetSecurityIndexSession(request);
        }
        public TorvoTo.DigitalStorageServices.IndexSecurityMember[] GetSecurityIndexSession(string guidSession, string index) {
            TorvoTo.DigitalStorageServices.GetSecurityIndexSessionRequest inValue = new TorvoTo.DigitalStorageServices.GetSecurityIndexSessionRequest();
            inValue.guidSession = guidSession;
            inValue.index = index;
            TorvoTo.DigitalStorageServices.GetSecurityIndexSessionResponse retVal = ((TorvoTo.DigitalStorageServices.IDigitalStorage)(this)).GetSecurityIndexSession(inValue);
            return retVal.GetSecurityIndexSessionResult;
        }
        public void SetSecurityIndex(TorvoTo.DigitalStorageServices.IndexSecurityMember indexSecurity) {
            base.Channel.SetSecurityIndex(indexSecurity);
        }
        public void SetSecurityIndexMetadata(string guidSession, TorvoTo.DigitalStorageServices.IndexSecurityMember indexSecurity) {
            base.Channel.SetSecurityIndexMetadata(guidSession, indexSecurity);
        }
        public void DelSecurityIndex(TorvoTo.DigitalStorageServices.IndexSecurityMember indexSecurity) {
            base.Channel.DelSecurityIndex(indexSecurity);
        }
        public void DelSecurityIndexMetadata(string guidSession, TorvoTo.DigitalStorageServices.IndexSecurityMember indexSecurity) {
            base.Channel.DelSecurityIndexMetadata(guidSession, indexSecurity);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TorvoTo.DigitalStorageServices.GetTagsIndexResponse TorvoTo.DigitalStorageServices.IDigitalStorage.GetTagsIndex(TorvoTo.DigitalStorageServices.GetTagsIndexRequest request) {
            return base.Channel.GetTagsIndex(request);
        }
        public TorvoTo.DigitalStorageServices.IndexTag[] GetTagsIndex(string index) {
            TorvoTo.DigitalStorageServices.GetTagsIndexRequest inValue = new TorvoTo.DigitalStorageServices.GetTagsIndexRequest();
            inValue.index = index;
            TorvoTo.DigitalStorageServices.GetTagsIndexResponse retVal = ((TorvoTo.DigitalStorageServices.IDigitalStorage)(this)).GetTagsIndex(inValue);
            return retVal.GetTagsIndexResult;
        }
        public void SetTagIndex(TorvoTo.DigitalStorageServices.IndexTag indexTag) {
            base.Channel.SetTagIndex(indexTag);
        }
    }
}
