namespace ClientADD.DigitalStorageServices {
    /// <summary>
    /// <para>Defines the <see cref="DigitalStorageClient" /> class which exposes a client endpoint to access the Windows Communication Foundation service.</para>
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DigitalStorageClient : System.ServiceModel.ClientBase<ClientADD.DigitalStorageServices.IDigitalStorage>, ClientADD.DigitalStorageServices.IDigitalStorage {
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
        public void DelTagIndex(ClientADD.DigitalStorageServices.IndexTag indexTag) {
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
        ClientADD.DigitalStorageServices.GetIndexTermsResponse ClientADD.DigitalStorageServices.IDigitalStorage.GetIndexTerms(ClientADD.DigitalStorageServices.GetIndexTermsRequest request) {
            return base.Channel.GetIndexTerms(request);
        }
        public string[] GetIndexTerms(string index) {
            ClientADD.DigitalStorageServices.GetIndexTermsRequest inValue = new ClientADD.DigitalStorageServices.GetIndexTermsRequest();
            inValue.index = index;
            ClientADD.DigitalStorageServices.GetIndexTermsResponse retVal = ((ClientADD.DigitalStorageServices.IDigitalStorage)(this)).GetIndexTerms(inValue);
            return retVal.GetIndexTermsResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientADD.DigitalStorageServices.GetIndexTermsValuesResponse ClientADD.DigitalStorageServices.IDigitalStorage.GetIndexTermsValues(ClientADD.DigitalStorageServices.GetIndexTermsValuesRequest request) {
            return base.Channel.GetIndexTermsValues(request);
        }
        public string[] GetIndexTermsValues(string index, string field) {
            ClientADD.DigitalStorageServices.GetIndexTermsValuesRequest inValue = new ClientADD.DigitalStorageServices.GetIndexTermsValuesRequest();
            inValue.index = index;
            inValue.field = field;
            ClientADD.DigitalStorageServices.GetIndexTermsValuesResponse retVal = ((ClientADD.DigitalStorageServices.IDigitalStorage)(this)).GetIndexTermsValues(inValue);
            return retVal.GetIndexTermsValuesResult;
        }
        public bool Optimize(string index) {
            return base.Channel.Optimize(index);
        }
        public void SetManagerIndex(string session, ClientADD.DigitalStorageServices.Index index) {
            base.Channel.SetManagerIndex(session, index);
        }
        public void GetManagerIndexByGuid(string session, string indexGuid) {
            base.Channel.GetManagerIndexByGuid(session, indexGuid);
        }
        public void GetManagerIndexByAlias(string session, string alias) {
            base.Channel.GetManagerIndexByAlias(session, alias);
        }
        public ClientADD.DigitalStorageServices.IndexManager GetManagerIndexes(string session) {
            return base.Channel.GetManagerIndexes(session);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientADD.DigitalStorageServices.SearchByPageViwerResponse ClientADD.DigitalStorageServices.IDigitalStorage.SearchByPageViwer(ClientADD.DigitalStorageServices.SearchByPageViwerRequest request) {
            return base.Channel.SearchByPageViwer(request);
        }
        public ClientADD.DigitalStorageServices.PageViewer SearchByPageViwer(ClientADD.DigitalStorageServices.TermViewer[] terms, ClientADD.DigitalStorageServices.QueryTerm[] QueryTerms, ClientADD.DigitalStorageServices.Range[] range, ClientADD.DigitalStorageServices.PageInfo pageInfo, ClientADD.DigitalStorageServices.SortOrder sort) {
            ClientADD.DigitalStorageServices.SearchByPageViwerRequest inValue = new ClientADD.DigitalStorageServices.SearchByPageViwerRequest();
            inValue.terms = terms;
            inValue.QueryTerms = QueryTerms;
            inValue.range = range;
            inValue.pageInfo = pageInfo;
            inValue.sort = sort;
            ClientADD.DigitalStorageServices.SearchByPageViwerResponse retVal = ((ClientADD.DigitalStorageServices.IDigitalStorage)(this)).SearchByPageViwer(inValue);
            return retVal.SearchByPageViwerResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientADD.DigitalStorageServices.SearchTermsGroupByResponse ClientADD.DigitalStorageServices.IDigitalStorage.SearchTermsGroupBy(ClientADD.DigitalStorageServices.SearchTermsGroupByRequest request) {
            return base.Channel.SearchTermsGroupBy(request);
        }
        public string[] SearchTermsGroupBy(ClientADD.DigitalStorageServices.TermViewer[] terms) {
            ClientADD.DigitalStorageServices.SearchTermsGroupByRequest inValue = new ClientADD.DigitalStorageServices.SearchTermsGroupByRequest();
            inValue.terms = terms;
            ClientADD.DigitalStorageServices.SearchTermsGroupByResponse retVal = ((ClientADD.DigitalStorageServices.IDigitalStorage)(this)).SearchTermsGroupBy(inValue);
            return retVal.SearchTermsGroupByResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientADD.DigitalStorageServices.SearchRankingResponse ClientADD.DigitalStorageServices.IDigitalStorage.SearchRanking(ClientADD.DigitalStorageServices.SearchRankingRequest request) {
            return base.Channel.SearchRanking(request);
        }
        public string[] SearchRanking(ClientADD.DigitalStorageServices.TermViewer[] terms) {
            ClientADD.DigitalStorageServices.SearchRankingRequest inValue = new ClientADD.DigitalStorageServices.SearchRankingRequest();
            inValue.terms = terms;
            ClientADD.DigitalStorageServices.SearchRankingResponse retVal = ((ClientADD.DigitalStorageServices.IDigitalStorage)(this)).SearchRanking(inValue);
            return retVal.SearchRankingResult;
        }
        public void Restore() {
            base.Channel.Restore();
        }
        public ClientADD.DigitalStorageServices.PVResultHeader SearchDocumentDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, ClientADD.DigitalStorageServices.SortFieldType sortFieldType, ClientADD.DigitalStorageServices.ViewType viewType) {
            return base.Channel.SearchDocumentDSL(guidSession, keyword, from, to, sortkeyword, sortAsc, sortFieldType, viewType);
        }
        public decimal GetSumTotalField(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, ClientADD.DigitalStorageServices.SortFieldType sortFieldType, ClientADD.DigitalStorageServices.ViewType viewType) {
            return base.Channel.GetSumTotalField(guidSession, keyword, from, to, sortkeyword, sortAsc, sortFieldType, viewType);
        }
        public bool canProcessIndex(string aIndex, int aTypeProcess) {
            return base.Channel.canProcessIndex(aIndex, aTypeProcess);
        }
        public ClientADD.DigitalStorageServices.PVResultHeader SearchDocumentDSLDocument(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, ClientADD.DigitalStorageServices.SortFieldType sortFieldType, ClientADD.DigitalStorageServices.ViewType viewType) {
            return base.Channel.SearchDocumentDSLDocument(guidSession, keyword, from, to, sortkeyword, sortAsc, sortFieldType, viewType);
        }
        public string ExportDocumentDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, ClientADD.DigitalStorageServices.SortFieldType sortFieldType, ClientADD.DigitalStorageServices.ViewType viewType, ClientADD.DigitalStorageServices.ExportDocumentDSLDocumentType documentType) {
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
        public ClientADD.DigitalStorageServices.GetBackupRestoreStatusResponseGetBackupRestoreStatusResult GetBackupRestoreStatus(string guidSession, string guidProcess, double progress) {
            return base.Channel.GetBackupRestoreStatus(guidSession, guidProcess, progress);
        }
        public string IndexMerger(string guidSession, string indexSource, string indexDestination, bool includeMetadata) {
            return base.Channel.IndexMerger(guidSession, indexSource, indexDestination, includeMetadata);
        }
        public string IndexMerger_out(string guid) {
            return base.Channel.IndexMerger_out(guid);
        }
        public ClientADD.DigitalStorageServices.StorageBasicInfo[] GetListStorageInfo(string guidSession) {
            return base.Channel.GetListStorageInfo(guidSession);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientADD.DigitalStorageServices.GetDocumentFieldValuesResponse ClientADD.DigitalStorageServices.IDigitalStorage.GetDocumentFieldValues(ClientADD.DigitalStorageServices.GetDocumentFieldValuesRequest request) {
            return base.Channel.GetDocumentFieldValues(request);
        }
        public string[][] GetDocumentFieldValues(string guidSession, string keyField, string[] keyValueList, string[] fieldList) {
            ClientADD.DigitalStorageServices.GetDocumentFieldValuesRequest inValue = new ClientADD.DigitalStorageServices.GetDocumentFieldValuesRequest();
            inValue.guidSession = guidSession;
            inValue.keyField = keyField;
            inValue.keyValueList = keyValueList;
            inValue.fieldList = fieldList;
            ClientADD.DigitalStorageServices.GetDocumentFieldValuesResponse retVal = ((ClientADD.DigitalStorageServices.IDigitalStorage)(this)).GetDocumentFieldValues(inValue);
            return retVal.GetDocumentFieldValuesResult;
        }
        public ClientADD.DigitalStorageServices.MetadataField[] GetDocFieldsUniqueInPeriod(string guidSession, string[] fieldList, string query) {
            return base.Channel.GetDocFieldsUniqueInPeriod(guidSession, fieldList, query);
        }
        public string[] GetDocFieldsInPeriod(string guidSession, string fieldName, string query, int fromDoc, int toDoc) {
            return base.Channel.GetDocFieldsInPeriod(guidSession, fieldName, query, fromDoc, toDoc);
        }
        public string[] GetUsuariosResponsables(string guidSession, int limite) {
            return base.Channel.GetUsuariosResponsables(guidSession, limite);
        }
        public ClientADD.DigitalStorageServices.Comprobante GetComprobanteCFDI(string guidSession, string guidDocument) {
            return base.Channel.GetComprobanteCFDI(guidSession, guidDocument);
        }
        public ClientADD.DigitalStorageServices.Comprobante1 GetComprobanteCFD(string guidSession, string guidDocument) {
            return base.Channel.GetComprobanteCFD(guidSession, guidDocument);
        }
        public ClientADD.DigitalStorageServices.Acuse GetAcuse(string guidSession, string guidDocument) {
            return base.Channel.GetAcuse(guidSession, guidDocument);
        }
        public ClientADD.DigitalStorageServices.GetDocumentStatusResponseGetDocumentStatusResult GetDocumentStatus(string guidSession, string guidDocument) {
            return base.Channel.GetDocumentStatus(guidSession, guidDocument);
        }
        public ClientADD.DigitalStorageServices.ActualStatus GetActualDocumentStatus(string guidSession, string guidDocument) {
            return base.Channel.GetActualDocumentStatus(guidSession, guidDocument);
        }
        public ClientADD.DigitalStorageServices.CertificateInfo GetCertificateInfo(string guidSession, string guidCertificate) {
            return base.Channel.GetCertificateInfo(guidSession, guidCertificate);
        }
        public ClientADD.DigitalStorageServices.CertificateInfo[] GetCertificateList(string guidSession) {
            return base.Channel.GetCertificateList(guidSession);
        }
        public string GetXMLDocument(string guidSession, string guidDocument) {
            return base.Channel.GetXMLDocument(guidSession, guidDocument);
        }
        public ClientADD.DigitalStorageServices.Comprobante GetComprobanteCFDIByUUID(string guidSession, string uuidDocument) {
            return base.Channel.GetComprobanteCFDIByUUID(guidSession, uuidDocument);
        }
        public ClientADD.DigitalStorageServices.Metadata GetMetadata(string guidSession, string guidDocument) {
            return base.Channel.GetMetadata(guidSession, guidDocument);
        }
        public string GetMetadataApp(string guidSession, string guidDocument, ClientADD.DigitalStorageServices.MetadataAppType type) {
            return base.Channel.GetMetadataApp(guidSession, guidDocument, type);
        }
        public ClientADD.DigitalStorageServices.MetadataType1 GetDocumentType(string guidSession, string guidDocument) {
            return base.Channel.GetDocumentType(guidSession, guidDocument);
        }
        public bool IsAssociated(string guidSession, string guidDocument) {
            return base.Channel.IsAssociated(guidSession, guidDocument);
        }
        public int GetAssociatedDocumentsCount(string guidSession, string guidReference) {
            return base.Channel.GetAssociatedDocumentsCount(guidSession, guidReference);
        }
        public ClientADD.DigitalStorageServices.DocumentRef[] GetAssociatedDocuments(string guidSession, string guidReference) {
            return base.Channel.GetAssociatedDocuments(guidSession, guidReference);
        }
        public ClientADD.DigitalStorageServices.DocumentRef[] GetAssociatedDocumentsPaging(string guidSession, string guidReference, ClientADD.DigitalStorageServices.Paging paging, string sortKeyword, bool SortReverse, ClientADD.DigitalStorageServices.SortFieldType sortFieldType) {
            return base.Channel.GetAssociatedDocumentsPaging(guidSession, guidReference, paging, sortKeyword, SortReverse, sortFieldType);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientADD.DigitalStorageServices.GetAssociatedDocumentsRPCResponse ClientADD.DigitalStorageServices.IDigitalStorage.GetAssociatedDocumentsRPC(ClientADD.DigitalStorageServices.GetAssociatedDocumentsRPCRequest request) {
            return base.Channel.GetAssociatedDocumentsRPC(request);
        }
        public ClientADD.DigitalStorageServices.DocumentRef[] GetAssociatedDocumentsRPC(string guidSession, string guidReference) {
            ClientADD.DigitalStorageServices.GetAssociatedDocumentsRPCRequest inValue = new ClientADD.DigitalStorageServices.GetAssociatedDocumentsRPCRequest();
            inValue.guidSession = guidSession;
            inValue.guidReference = guidReference;
            ClientADD.DigitalStorageServices.GetAssociatedDocumentsRPCResponse retVal = ((ClientADD.DigitalStorageServices.IDigitalStorage)(this)).GetAssociatedDocumentsRPC(inValue);
            return retVal.GetAssociatedDocumentsRPCResult;
        }
        public ClientADD.DigitalStorageServices.MetadataDocumentRef[] GetDocumentRefs(string guidSession, string guidDocument) {
            return base.Channel.GetDocumentRefs(guidSession, guidDocument);
        }
        public ClientADD.DigitalStorageServices.PVResultHeader GetDocumentRefsView(string guidSession, string guidDocument) {
            return base.Channel.GetDocumentRefsView(guidSession, guidDocument);
        }
        public void DeleteDocumentCFDI(string guidSession, string guidDocument) {
            base.Channel.DeleteDocumentCFDI(guidSession, guidDocument);
        }
        public string DeleteDocumentsCFDI(string guidSession, string[] listado) {
            return base.Channel.DeleteDocumentsCFDI(guidSession, listado);
        }
        public void RemoveMetadataApp(string guidSession, string guidDocument, ClientADD.DigitalStorageServices.MetadataAppType type) {
            base.Channel.RemoveMetadataApp(guidSession, guidDocument, type);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientADD.DigitalStorageServices.RemoveMetadataAppsResponse ClientADD.DigitalStorageServices.IDigitalStorage.RemoveMetadataApps(ClientADD.DigitalStorageServices.RemoveMetadataAppsRequest request) {
            return base.Channel.RemoveMetadataApps(request);
        }
        public void RemoveMetadataApps(string guidSession, string[] guidDocuments, ClientADD.DigitalStorageServices.MetadataAppType type) {
            ClientADD.DigitalStorageServices.RemoveMetadataAppsRequest inValue = new ClientADD.DigitalStorageServices.RemoveMetadataAppsRequest();
            inValue.guidSession = guidSession;
            inValue.guidDocuments = guidDocuments;
            inValue.type = type;
            ((ClientADD.DigitalStorageServices.IDigitalStorage)(this)).RemoveMetadataApps(inValue);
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
        public void RemoveAllReferencesByApplication(string guidSession, ClientADD.DigitalStorageServices.MetadataDocumentRefApplicationType1 appType) {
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
        public ClientADD.DigitalStorageServices.RecordCSDStatus GetFullCSDStatus(string SerialNumber) {
            return base.Channel.GetFullCSDStatus(SerialNumber);
        }
        public ClientADD.DigitalStorageServices.CertificadoPublico SearchPublicCertificateBySerie(string Serial) {
            return base.Channel.SearchPublicCertificateBySerie(Serial);
        }
        public ClientADD.DigitalStorageServices.ValidatePublicCerResponse ValidatePublicCertificate(string cer) {
            return base.Channel.ValidatePublicCertificate(cer);
        }
        public ClientADD.DigitalStorageServices.ListHeadersPublicCert SearchPublicCertificateDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, ClientADD.DigitalStorageServices.SortFieldType sortFieldType) {
            return base.Channel.SearchPublicCertificateDSL(guidSession, keyword, from, to, sortkeyword, sortAsc, sortFieldType);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientADD.DigitalStorageServices.SetDocumentsResponse ClientADD.DigitalStorageServices.IDigitalStorage.SetDocuments(ClientADD.DigitalStorageServices.SetDocumentsRequest request) {
            return base.Channel.SetDocuments(request);
        }
        public string[] SetDocuments(string guidSession, string objectPath) {
            ClientADD.DigitalStorageServices.SetDocumentsRequest inValue = new ClientADD.DigitalStorageServices.SetDocumentsRequest();
            inValue.guidSession = guidSession;
            inValue.objectPath = objectPath;
            ClientADD.DigitalStorageServices.SetDocumentsResponse retVal = ((ClientADD.DigitalStorageServices.IDigitalStorage)(this)).SetDocuments(inValue);
            return retVal.SetDocumentsResult;
        }
        public void LockCertificate(string guidSession, string guidCertificate, bool lockDocument) {
            base.Channel.LockCertificate(guidSession, guidCertificate, lockDocument);
        }
        public void SetMetadataApp(string guidSession, string guidDocument, ClientADD.DigitalStorageServices.MetadataAppType type, string value) {
            base.Channel.SetMetadataApp(guidSession, guidDocument, type, value);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientADD.DigitalStorageServices.SetMetadataAppsResponse ClientADD.DigitalStorageServices.IDigitalStorage.SetMetadataApps(ClientADD.DigitalStorageServices.SetMetadataAppsRequest request) {
            return base.Channel.SetMetadataApps(request);
        }
        public void SetMetadataApps(string guidSession, ClientADD.DigitalStorageServices.MetadataAppObj[] apps) {
            ClientADD.DigitalStorageServices.SetMetadataAppsRequest inValue = new ClientADD.DigitalStorageServices.SetMetadataAppsRequest();
            inValue.guidSession = guidSession;
            inValue.apps = apps;
            ((ClientADD.DigitalStorageServices.IDigitalStorage)(this)).SetMetadataApps(inValue);
        }
        public void SetMetadataAppNominas(string guidSession, string guidDocument, ClientADD.DigitalStorageServices.AdditionalNominas value) {
            base.Channel.SetMetadataAppNominas(guidSession, guidDocument, value);
        }
        public ClientADD.DigitalStorageServices.AdditionalNominas GetMetadataAppNominas(string guidSession, string guidDocument) {
            return base.Channel.GetMetadataAppNominas(guidSession, guidDocument);
        }
        public void SetReference(string guidSession, string guidDocument, ClientADD.DigitalStorageServices.MetadataDocumentRef reference) {
            base.Channel.SetReference(guidSession, guidDocument, reference);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientADD.DigitalStorageServices.SetReferencesResponse ClientADD.DigitalStorageServices.IDigitalStorage.SetReferences(ClientADD.DigitalStorageServices.SetReferencesRequest request) {
            return base.Channel.SetReferences(request);
        }
        public void SetReferences(string guidSession, ClientADD.DigitalStorageServices.MetadataDocumentRefs[] references) {
            ClientADD.DigitalStorageServices.SetReferencesRequest inValue = new ClientADD.DigitalStorageServices.SetReferencesRequest();
            inValue.guidSession = guidSession;
            inValue.references = references;
            ((ClientADD.DigitalStorageServices.IDigitalStorage)(this)).SetReferences(inValue);
        }
        public string SetReferencesByTerm(string guidSession, ClientADD.DigitalStorageServices.MetadataDocumentRefs[] references, string term) {
            return base.Channel.SetReferencesByTerm(guidSession, references, term);
        }
        public double IndexDocument(string indexName, string fileToIndex) {
            return base.Channel.IndexDocument(indexName, fileToIndex);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientADD.DigitalStorageServices.SearchTextDocumentResponse ClientADD.DigitalStorageServices.IDigitalStorage.SearchTextDocument(ClientADD.DigitalStorageServices.SearchTextDocumentRequest request) {
            return base.Channel.SearchTextDocument(request);
        }
        public string[] SearchTextDocument(string indexName, string keyword, ClientADD.DigitalStorageServices.SearcherParamType searcherParamType) {
            ClientADD.DigitalStorageServices.SearchTextDocumentRequest inValue = new ClientADD.DigitalStorageServices.SearchTextDocumentRequest();
            inValue.indexName = indexName;
            inValue.keyword = keyword;
            inValue.searcherParamType = searcherParamType;
            ClientADD.DigitalStorageServices.SearchTextDocumentResponse retVal = ((ClientADD.DigitalStorageServices.IDigitalStorage)(this)).SearchTextDocument(inValue);
            return retVal.SearchTextDocumentResult;
        }
        public bool DeleteFile(string indexName, string keyword, bool deleleFile) {
            return base.Channel.DeleteFile(indexName, keyword, deleleFile);
        }
        public bool UpdateFile(string indexName, string keyword, string newfileName, string newStreamFileBase64) {
            return base.Channel.UpdateFile(indexName, keyword, newfileName, newStreamFileBase64);
        }
        public ClientADD.DigitalStorageServices.QueryViewerRows SearchDocument(string indexName, string keyword) {
            return base.Channel.SearchDocument(indexName, keyword);
        }
        public ClientADD.DigitalStorageServices.QueryViewerRows SearchDocumentMultiReturn(string indexName, string keyword, string sortKeyword, bool SortReverse) {
            return base.Channel.SearchDocumentMultiReturn(indexName, keyword, sortKeyword, SortReverse);
        }
        public void SearchDocument2() {
            base.Channel.SearchDocument2();
        }
        public ClientADD.DigitalStorageServices.QueryViewerRows SearchDocumentSort(string indexName, string keyword, string sortKeyword, bool SortReverse) {
            return base.Channel.SearchDocumentSort(indexName, keyword, sortKeyword, SortReverse);
        }
        public ClientADD.DigitalStorageServices.QueryViewerRows SearchDocumentPaging(string indexName, string keyword, string sortKeyword, bool SortReverse, ClientADD.DigitalStorageServices.Paging paging, ClientADD.DigitalStorageServices.SortFieldType sortFieldType) {
            return base.Channel.SearchDocumentPaging(indexName, keyword, sortKeyword, SortReverse, paging, sortFieldType);
        }
        public ClientADD.DigitalStorageServices.QueryViewerRows SearchDocumentMultipleValues(string indexName, string keyword, string sortKeyword, bool SortReverse, ClientADD.DigitalStorageServices.Paging paging, ClientADD.DigitalStorageServices.SortFieldType sortFieldType, bool multipleValuesReturn) {
            return base.Channel.SearchDocumentMultipleValues(indexName, keyword, sortKeyword, SortReverse, paging, sortFieldType, multipleValuesReturn);
        }
        public decimal SearchTotalFieldGetSum(string indexName, string keyword, string sortKeyword, bool SortReverse, ClientADD.DigitalStorageServices.Paging paging, ClientADD.DigitalStorageServices.SortFieldType sortFieldType, bool multipleValuesReturn) {
            return base.Channel.SearchTotalFieldGetSum(indexName, keyword, sortKeyword, SortReverse, paging, sortFieldType, multipleValuesReturn);
        }
        public string IndexDirectory(string indexName, string directoryPath) {
            return base.Channel.IndexDirectory(indexName, directoryPath);
        }
        public string IndexDirectory_out(string guid) {
            return base.Channel.IndexDirectory_out(guid);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientADD.DigitalStorageServices.IndexQueryResponse ClientADD.DigitalStorageServices.IDigitalStorage.IndexQuery(ClientADD.DigitalStorageServices.IndexQueryRequest request) {
            return base.Channel.IndexQuery(request);
        }
        public string[] IndexQuery() {
            ClientADD.DigitalStorageServices.IndexQueryRequest inValue = new ClientADD.DigitalStorageServices.IndexQueryRequest();
            ClientADD.DigitalStorageServices.IndexQueryResponse retVal = ((ClientADD.DigitalStorageServices.IDigitalStorage)(this)).IndexQuery(inValue);
            return retVal.IndexQueryResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientADD.DigitalStorageServices.IndexComplexQueryResponse ClientADD.DigitalStorageServices.IDigitalStorage.IndexComplexQuery(ClientADD.DigitalStorageServices.IndexComplexQueryRequest request) {
            return base.Channel.IndexComplexQuery(request);
        }
        public string[] IndexComplexQuery() {
            ClientADD.DigitalStorageServices.IndexComplexQueryRequest inValue = new ClientADD.DigitalStorageServices.IndexComplexQueryRequest();
            ClientADD.DigitalStorageServices.IndexComplexQueryResponse retVal = ((ClientADD.DigitalStorageServices.IDigitalStorage)(this)).IndexComplexQuery(inValue);
            return retVal.IndexComplexQueryResult;
        }
        public ClientADD.DigitalStorageServices.IndexInfo GetIndexInfos() {
            return base.Channel.GetIndexInfos();
        }
        public ClientADD.DigitalStorageServices.IndexInfo GetIndexInfosNumber(bool getDocumentsNumber) {
            return base.Channel.GetIndexInfosNumber(getDocumentsNumber);
        }
        public ClientADD.DigitalStorageServices.Index GetIndexInfo(string index) {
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
        public ClientADD.DigitalStorageServices.IndexMetadata GetMetadataIndex(string guid) {
            return base.Channel.GetMetadataIndex(guid);
        }
        public ClientADD.DigitalStorageServices.IndexMetadata GetMetadataIndexSession(string guidSession, string guid) {
            return base.Channel.GetMetadataIndexSession(guidSession, guid);
        }
        public void SetMetadataIndex(ClientADD.DigitalStorageServices.IndexMetadata indexMetadata) {
            base.Channel.SetMetadataIndex(indexMetadata);
        }
        public void SetMetadataIndexSession(string guidSession, ClientADD.DigitalStorageServices.IndexMetadata indexMetadata) {
            base.Channel.SetMetadataIndexSession(guidSession, indexMetadata);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientADD.DigitalStorageServices.GetSecurityIndexResponse ClientADD.DigitalStorageServices.IDigitalStorage.GetSecurityIndex(ClientADD.DigitalStorageServices.GetSecurityIndexRequest request) {
            return base.Channel.GetSecurityIndex(request);
        }
        public ClientADD.DigitalStorageServices.IndexSecurityMember[] GetSecurityIndex(string index) {
            ClientADD.DigitalStorageServices.GetSecurityIndexRequest inValue = new ClientADD.DigitalStorageServices.GetSecurityIndexRequest();
            inValue.index = index;
            ClientADD.DigitalStorageServices.GetSecurityIndexResponse retVal = ((ClientADD.DigitalStorageServices.IDigitalStorage)(this)).GetSecurityIndex(inValue);
            return retVal.GetSecurityIndexResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientADD.DigitalStorageServices.GetSecurityIndexSessionResponse ClientADD.DigitalStorageServices.IDigitalStorage.GetSecurityIndexSession(ClientADD.DigitalStorageServices.GetSecurityIndexSessionRequest request) {
            return base.Channel.GetSecurityIndexSession(request);
        }
        public ClientADD.DigitalStorageServices.IndexSecurityMember[] GetSecurityIndexSession(string guidSession, string index) {
            ClientADD.DigitalStorageServices.GetSecurityIndexSessionRequest inValue = new ClientADD.DigitalStorageServices.GetSecurityIndexSessionRequest();
            inValue.guidSession = guidSession;
            inValue.index = index;
            ClientADD.DigitalStorageServices.GetSecurityIndexSessionResponse retVal = ((ClientADD.DigitalStorageServices.IDigitalStorage)(this)).GetSecurityIndexSession(inValue);
            return retVal.GetSecurityIndexSessionResult;
        }
        public void SetSecurityIndex(ClientADD.DigitalStorageServices.IndexSecurityMember indexSecurity) {
            base.Channel.SetSecurityIndex(indexSecurity);
        }
        public void SetSecurityIndexMetadata(string guidSession, ClientADD.DigitalStorageServices.IndexSecurityMember indexSecurity) {
            base.Channel.SetSecurityIndexMetadata(guidSession, indexSecurity);
        }
        public void DelSecurityIndex(ClientADD.DigitalStorageServices.IndexSecurityMember indexSecurity) {
            base.Channel.DelSecurityIndex(indexSecurity);
        }
        public void DelSecurityIndexMetadata(string guidSession, ClientADD.DigitalStorageServices.IndexSecurityMember indexSecurity) {
            base.Channel.DelSecurityIndexMetadata(guidSession, indexSecurity);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientADD.DigitalStorageServices.GetTagsIndexResponse ClientADD.DigitalStorageServices.IDigitalStorage.GetTagsIndex(ClientADD.DigitalStorageServices.GetTagsIndexRequest request) {
            return base.Channel.GetTagsIndex(request);
        }
        public ClientADD.DigitalStorageServices.IndexTag[] GetTagsIndex(string index) {
            ClientADD.DigitalStorageServices.GetTagsIndexRequest inValue = new ClientADD.DigitalStorageServices.GetTagsIndexRequest();
            inValue.index = index;
            ClientADD.DigitalStorageServices.GetTagsIndexResponse retVal = ((ClientADD.DigitalStorageServices.IDigitalStorage)(this)).GetTagsIndex(inValue);
            return retVal.GetTagsIndexResult;
        }
        public void SetTagIndex(ClientADD.DigitalStorageServices.IndexTag indexTag) {
            base.Channel.SetTagIndex(indexTag);
        }
    }
}
