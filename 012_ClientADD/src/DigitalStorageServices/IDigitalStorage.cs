namespace TorvoTo.DigitalStorageServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="DigitalStorageServices.IDigitalStorage")]
    public interface IDigitalStorage {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/DelTagIndex", ReplyAction="http://tempuri.org/IDigitalStorage/DelTagIndexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void DelTagIndex(TorvoTo.DigitalStorageServices.IndexTag indexTag);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/Create", ReplyAction="http://tempuri.org/IDigitalStorage/CreateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void Create(string guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/CreateIndex", ReplyAction="http://tempuri.org/IDigitalStorage/CreateIndexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CreateIndex(string guidSession, string guid, string optionalDestinyDirectory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/Reindex", ReplyAction="http://tempuri.org/IDigitalStorage/ReindexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        bool Reindex(string index);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/getReindexStatus", ReplyAction="http://tempuri.org/IDigitalStorage/getReindexStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        string getReindexStatus();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/IndexExists", ReplyAction="http://tempuri.org/IDigitalStorage/IndexExistsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IndexExists(string index);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetIndexTerms", ReplyAction="http://tempuri.org/IDigitalStorage/GetIndexTermsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.GetIndexTermsResponse GetIndexTerms(TorvoTo.DigitalStorageServices.GetIndexTermsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetIndexTermsValues", ReplyAction="http://tempuri.org/IDigitalStorage/GetIndexTermsValuesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.GetIndexTermsValuesResponse GetIndexTermsValues(TorvoTo.DigitalStorageServices.GetIndexTermsValuesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/Optimize", ReplyAction="http://tempuri.org/IDigitalStorage/OptimizeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        bool Optimize(string index);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SetManagerIndex", ReplyAction="http://tempuri.org/IDigitalStorage/SetManagerIndexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void SetManagerIndex(string session, TorvoTo.DigitalStorageServices.Index index);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetManagerIndexByGuid", ReplyAction="http://tempuri.org/IDigitalStorage/GetManagerIndexByGuidResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void GetManagerIndexByGuid(string session, string indexGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetManagerIndexByAlias", ReplyAction="http://tempuri.org/IDigitalStorage/GetManagerIndexByAliasResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void GetManagerIndexByAlias(string session, string alias);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetManagerIndexes", ReplyAction="http://tempuri.org/IDigitalStorage/GetManagerIndexesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        TorvoTo.DigitalStorageServices.IndexManager GetManagerIndexes(string session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SearchByPageViwer", ReplyAction="http://tempuri.org/IDigitalStorage/SearchByPageViwerResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.SearchByPageViwerResponse SearchByPageViwer(TorvoTo.DigitalStorageServices.SearchByPageViwerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SearchTermsGroupBy", ReplyAction="http://tempuri.org/IDigitalStorage/SearchTermsGroupByResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.SearchTermsGroupByResponse SearchTermsGroupBy(TorvoTo.DigitalStorageServices.SearchTermsGroupByRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SearchRanking", ReplyAction="http://tempuri.org/IDigitalStorage/SearchRankingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.SearchRankingResponse SearchRanking(TorvoTo.DigitalStorageServices.SearchRankingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/Restore", ReplyAction="http://tempuri.org/IDigitalStorage/RestoreResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void Restore();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SearchDocumentDSL", ReplyAction="http://tempuri.org/IDigitalStorage/SearchDocumentDSLResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        TorvoTo.DigitalStorageServices.PVResultHeader SearchDocumentDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, TorvoTo.DigitalStorageServices.SortFieldType sortFieldType, TorvoTo.DigitalStorageServices.ViewType viewType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetSumTotalField", ReplyAction="http://tempuri.org/IDigitalStorage/GetSumTotalFieldResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        decimal GetSumTotalField(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, TorvoTo.DigitalStorageServices.SortFieldType sortFieldType, TorvoTo.DigitalStorageServices.ViewType viewType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/canProcessIndex", ReplyAction="http://tempuri.org/IDigitalStorage/canProcessIndexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        bool canProcessIndex(string aIndex, int aTypeProcess);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SearchDocumentDSLDocument", ReplyAction="http://tempuri.org/IDigitalStorage/SearchDocumentDSLDocumentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.PVResultHeader SearchDocumentDSLDocument(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, TorvoTo.DigitalStorageServices.SortFieldType sortFieldType, TorvoTo.DigitalStorageServices.ViewType viewType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/ExportDocumentDSL", ReplyAction="http://tempuri.org/IDigitalStorage/ExportDocumentDSLResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ExportDocumentDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, TorvoTo.DigitalStorageServices.SortFieldType sortFieldType, TorvoTo.DigitalStorageServices.ViewType viewType, TorvoTo.DigitalStorageServices.ExportDocumentDSLDocumentType documentType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/BackupIndex", ReplyAction="http://tempuri.org/IDigitalStorage/BackupIndexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string BackupIndex(string guidSession, string backUpPath, bool addBakFile, string configFilePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/ExtractZip", ReplyAction="http://tempuri.org/IDigitalStorage/ExtractZipResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ExtractZip(string guidSession, string pathSource, string restorePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/RestoreIndex", ReplyAction="http://tempuri.org/IDigitalStorage/RestoreIndexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string RestoreIndex(string guidSession, string sourceIndexPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetBackupRestoreStatus", ReplyAction="http://tempuri.org/IDigitalStorage/GetBackupRestoreStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.GetBackupRestoreStatusResponseGetBackupRestoreStatusResult GetBackupRestoreStatus(string guidSession, string guidProcess, double progress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/IndexMerger", ReplyAction="http://tempuri.org/IDigitalStorage/IndexMergerResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string IndexMerger(string guidSession, string indexSource, string indexDestination, bool includeMetadata);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/IndexMerger_out", ReplyAction="http://tempuri.org/IDigitalStorage/IndexMerger_outResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string IndexMerger_out(string guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetListStorageInfo", ReplyAction="http://tempuri.org/IDigitalStorage/GetListStorageInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.StorageBasicInfo[] GetListStorageInfo(string guidSession);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetDocumentFieldValues", ReplyAction="http://tempuri.org/IDigitalStorage/GetDocumentFieldValuesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.GetDocumentFieldValuesResponse GetDocumentFieldValues(TorvoTo.DigitalStorageServices.GetDocumentFieldValuesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetDocFieldsUniqueInPeriod", ReplyAction="http://tempuri.org/IDigitalStorage/GetDocFieldsUniqueInPeriodResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.MetadataField[] GetDocFieldsUniqueInPeriod(string guidSession, string[] fieldList, string query);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetDocFieldsInPeriod", ReplyAction="http://tempuri.org/IDigitalStorage/GetDocFieldsInPeriodResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetDocFieldsInPeriod(string guidSession, string fieldName, string query, int fromDoc, int toDoc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetUsuariosResponsables", ReplyAction="http://tempuri.org/IDigitalStorage/GetUsuariosResponsablesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetUsuariosResponsables(string guidSession, int limite);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetComprobanteCFDI", ReplyAction="http://tempuri.org/IDigitalStorage/GetComprobanteCFDIResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.Comprobante GetComprobanteCFDI(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetComprobanteCFD", ReplyAction="http://tempuri.org/IDigitalStorage/GetComprobanteCFDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.Comprobante1 GetComprobanteCFD(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetAcuse", ReplyAction="http://tempuri.org/IDigitalStorage/GetAcuseResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.Acuse GetAcuse(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetDocumentStatus", ReplyAction="http://tempuri.org/IDigitalStorage/GetDocumentStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.GetDocumentStatusResponseGetDocumentStatusResult GetDocumentStatus(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetActualDocumentStatus", ReplyAction="http://tempuri.org/IDigitalStorage/GetActualDocumentStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.ActualStatus GetActualDocumentStatus(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetCertificateInfo", ReplyAction="http://tempuri.org/IDigitalStorage/GetCertificateInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.CertificateInfo GetCertificateInfo(string guidSession, string guidCertificate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetCertificateList", ReplyAction="http://tempuri.org/IDigitalStorage/GetCertificateListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.CertificateInfo[] GetCertificateList(string guidSession);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetXMLDocument", ReplyAction="http://tempuri.org/IDigitalStorage/GetXMLDocumentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetXMLDocument(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetXMLString", ReplyAction="http://tempuri.org/IDigitalStorage/GetXMLStringResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetXMLString(string guidDSL, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetComprobanteCFDIByUUID", ReplyAction="http://tempuri.org/IDigitalStorage/GetComprobanteCFDIByUUIDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.Comprobante GetComprobanteCFDIByUUID(string guidSession, string uuidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetMetadata", ReplyAction="http://tempuri.org/IDigitalStorage/GetMetadataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        TorvoTo.DigitalStorageServices.Metadata GetMetadata(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetMetadataApp", ReplyAction="http://tempuri.org/IDigitalStorage/GetMetadataAppResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetMetadataApp(string guidSession, string guidDocument, TorvoTo.DigitalStorageServices.MetadataAppType type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetDocumentType", ReplyAction="http://tempuri.org/IDigitalStorage/GetDocumentTypeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        TorvoTo.DigitalStorageServices.MetadataType1 GetDocumentType(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/IsAssociated", ReplyAction="http://tempuri.org/IDigitalStorage/IsAssociatedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IsAssociated(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetAssociatedDocumentsCount", ReplyAction="http://tempuri.org/IDigitalStorage/GetAssociatedDocumentsCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetAssociatedDocumentsCount(string guidSession, string guidReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetAssociatedDocuments", ReplyAction="http://tempuri.org/IDigitalStorage/GetAssociatedDocumentsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.DocumentRef[] GetAssociatedDocuments(string guidSession, string guidReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetAssociatedDocumentsPaging", ReplyAction="http://tempuri.org/IDigitalStorage/GetAssociatedDocumentsPagingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.DocumentRef[] GetAssociatedDocumentsPaging(string guidSession, string guidReference, TorvoTo.DigitalStorageServices.Paging paging, string sortKeyword, bool SortReverse, TorvoTo.DigitalStorageServices.SortFieldType sortFieldType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetAssociatedDocumentsRPC", ReplyAction="http://tempuri.org/IDigitalStorage/GetAssociatedDocumentsRPCResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.GetAssociatedDocumentsRPCResponse GetAssociatedDocumentsRPC(TorvoTo.DigitalStorageServices.GetAssociatedDocumentsRPCRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetDocumentRefs", ReplyAction="http://tempuri.org/IDigitalStorage/GetDocumentRefsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.MetadataDocumentRef[] GetDocumentRefs(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetDocumentRefsView", ReplyAction="http://tempuri.org/IDigitalStorage/GetDocumentRefsViewResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        TorvoTo.DigitalStorageServices.PVResultHeader GetDocumentRefsView(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/DeleteDocumentCFDI", ReplyAction="http://tempuri.org/IDigitalStorage/DeleteDocumentCFDIResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void DeleteDocumentCFDI(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/DeleteDocumentsCFDI", ReplyAction="http://tempuri.org/IDigitalStorage/DeleteDocumentsCFDIResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string DeleteDocumentsCFDI(string guidSession, string[] listado);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/RemoveMetadataApp", ReplyAction="http://tempuri.org/IDigitalStorage/RemoveMetadataAppResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void RemoveMetadataApp(string guidSession, string guidDocument, TorvoTo.DigitalStorageServices.MetadataAppType type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/RemoveMetadataApps", ReplyAction="http://tempuri.org/IDigitalStorage/RemoveMetadataAppsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.RemoveMetadataAppsResponse RemoveMetadataApps(TorvoTo.DigitalStorageServices.RemoveMetadataAppsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/RemoveReference", ReplyAction="http://tempuri.org/IDigitalStorage/RemoveReferenceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void RemoveReference(string guidSession, string guidDocument, string guidReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/RemoveAllReferencesByGuid", ReplyAction="http://tempuri.org/IDigitalStorage/RemoveAllReferencesByGuidResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void RemoveAllReferencesByGuid(string guidSession, string[] references);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/RemoveAllReferenceByGuid", ReplyAction="http://tempuri.org/IDigitalStorage/RemoveAllReferenceByGuidResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void RemoveAllReferenceByGuid(string guidSession, string guidReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/RemoveAllReferencesByApplication", ReplyAction="http://tempuri.org/IDigitalStorage/RemoveAllReferencesByApplicationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void RemoveAllReferencesByApplication(string guidSession, TorvoTo.DigitalStorageServices.MetadataDocumentRefApplicationType1 appType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SetCertificate", ReplyAction="http://tempuri.org/IDigitalStorage/SetCertificateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string SetCertificate(string guidSession, string cer, string key, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SetCertificateBase", ReplyAction="http://tempuri.org/IDigitalStorage/SetCertificateBaseResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string SetCertificateBase(string guidSession, string cer, string key, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SetCertificateWithRFC", ReplyAction="http://tempuri.org/IDigitalStorage/SetCertificateWithRFCResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string SetCertificateWithRFC(string guidSession, string cer, string key, string password, string rfc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SetPublicCertificate", ReplyAction="http://tempuri.org/IDigitalStorage/SetPublicCertificateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        string SetPublicCertificate(string cer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetFullCSDStatus", ReplyAction="http://tempuri.org/IDigitalStorage/GetFullCSDStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.RecordCSDStatus GetFullCSDStatus(string SerialNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SearchPublicCertificateBySerie", ReplyAction="http://tempuri.org/IDigitalStorage/SearchPublicCertificateBySerieResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        TorvoTo.DigitalStorageServices.CertificadoPublico SearchPublicCertificateBySerie(string Serial);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/ValidatePublicCertificate", ReplyAction="http://tempuri.org/IDigitalStorage/ValidatePublicCertificateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        TorvoTo.DigitalStorageServices.ValidatePublicCerResponse ValidatePublicCertificate(string cer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SearchPublicCertificateDSL", ReplyAction="http://tempuri.org/IDigitalStorage/SearchPublicCertificateDSLResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        TorvoTo.DigitalStorageServices.ListHeadersPublicCert SearchPublicCertificateDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, TorvoTo.DigitalStorageServices.SortFieldType sortFieldType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SetDocuments", ReplyAction="http://tempuri.org/IDigitalStorage/SetDocumentsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.SetDocumentsResponse SetDocuments(TorvoTo.DigitalStorageServices.SetDocumentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/LockCertificate", ReplyAction="http://tempuri.org/IDigitalStorage/LockCertificateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void LockCertificate(string guidSession, string guidCertificate, bool lockDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SetMetadataApp", ReplyAction="http://tempuri.org/IDigitalStorage/SetMetadataAppResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void SetMetadataApp(string guidSession, string guidDocument, TorvoTo.DigitalStorageServices.MetadataAppType type, string value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SetMetadataApps", ReplyAction="http://tempuri.org/IDigitalStorage/SetMetadataAppsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.SetMetadataAppsResponse SetMetadataApps(TorvoTo.DigitalStorageServices.SetMetadataAppsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SetMetadataAppNominas", ReplyAction="http://tempuri.org/IDigitalStorage/SetMetadataAppNominasResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void SetMetadataAppNominas(string guidSession, string guidDocument, TorvoTo.DigitalStorageServices.AdditionalNominas value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetMetadataAppNominas", ReplyAction="http://tempuri.org/IDigitalStorage/GetMetadataAppNominasResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        TorvoTo.DigitalStorageServices.AdditionalNominas GetMetadataAppNominas(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SetReference", ReplyAction="http://tempuri.org/IDigitalStorage/SetReferenceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void SetReference(string guidSession, string guidDocument, TorvoTo.DigitalStorageServices.MetadataDocumentRef reference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SetReferences", ReplyAction="http://tempuri.org/IDigitalStorage/SetReferencesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.SetReferencesResponse SetReferences(TorvoTo.DigitalStorageServices.SetReferencesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SetReferencesByTerm", ReplyAction="http://tempuri.org/IDigitalStorage/SetReferencesByTermResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string SetReferencesByTerm(string guidSession, TorvoTo.DigitalStorageServices.MetadataDocumentRefs[] references, string term);

[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/IndexDocument", ReplyAction="http://tempuri.org/IDigitalStorage/IndexDocumentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        double IndexDocument(string indexName, string fileToIndex);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SearchTextDocument", ReplyAction="http://tempuri.org/IDigitalStorage/SearchTextDocumentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.SearchTextDocumentResponse SearchTextDocument(TorvoTo.DigitalStorageServices.SearchTextDocumentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/DeleteFile", ReplyAction="http://tempuri.org/IDigitalStorage/DeleteFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        bool DeleteFile(string indexName, string keyword, bool deleleFile);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/UpdateFileToStamp", ReplyAction="http://tempuri.org/IDigitalStorage/UpdateFileToStampResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        bool UpdateFileToStamp(string indexName, string keyword, string newfileName, string newStreamFileBase64);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/UpdateFile", ReplyAction="http://tempuri.org/IDigitalStorage/UpdateFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        bool UpdateFile(string indexName, string keyword, string newfileName, string newStreamFileBase64);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SearchDocument", ReplyAction="http://tempuri.org/IDigitalStorage/SearchDocumentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        TorvoTo.DigitalStorageServices.QueryViewerRows SearchDocument(string indexName, string keyword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SearchDocumentMultiReturn", ReplyAction="http://tempuri.org/IDigitalStorage/SearchDocumentMultiReturnResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        TorvoTo.DigitalStorageServices.QueryViewerRows SearchDocumentMultiReturn(string indexName, string keyword, string sortKeyword, bool SortReverse);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SearchDocument2", ReplyAction="http://tempuri.org/IDigitalStorage/SearchDocument2Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void SearchDocument2();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SearchDocumentSort", ReplyAction="http://tempuri.org/IDigitalStorage/SearchDocumentSortResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        TorvoTo.DigitalStorageServices.QueryViewerRows SearchDocumentSort(string indexName, string keyword, string sortKeyword, bool SortReverse);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SearchDocumentPaging", ReplyAction="http://tempuri.org/IDigitalStorage/SearchDocumentPagingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        TorvoTo.DigitalStorageServices.QueryViewerRows SearchDocumentPaging(string indexName, string keyword, string sortKeyword, bool SortReverse, TorvoTo.DigitalStorageServices.Paging paging, TorvoTo.DigitalStorageServices.SortFieldType sortFieldType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SearchDocumentMultipleValues", ReplyAction="http://tempuri.org/IDigitalStorage/SearchDocumentMultipleValuesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        TorvoTo.DigitalStorageServices.QueryViewerRows SearchDocumentMultipleValues(string indexName, string keyword, string sortKeyword, bool SortReverse, TorvoTo.DigitalStorageServices.Paging paging, TorvoTo.DigitalStorageServices.SortFieldType sortFieldType, bool multipleValuesReturn);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SearchTotalFieldGetSum", ReplyAction="http://tempuri.org/IDigitalStorage/SearchTotalFieldGetSumResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        decimal SearchTotalFieldGetSum(string indexName, string keyword, string sortKeyword, bool SortReverse, TorvoTo.DigitalStorageServices.Paging paging, TorvoTo.DigitalStorageServices.SortFieldType sortFieldType, bool multipleValuesReturn);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/IndexDirectory", ReplyAction="http://tempuri.org/IDigitalStorage/IndexDirectoryResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        string IndexDirectory(string indexName, string directoryPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/IndexDirectory_out", ReplyAction="http://tempuri.org/IDigitalStorage/IndexDirectory_outResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        string IndexDirectory_out(string guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/IndexQuery", ReplyAction="http://tempuri.org/IDigitalStorage/IndexQueryResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.IndexQueryResponse IndexQuery(TorvoTo.DigitalStorageServices.IndexQueryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/IndexComplexQuery", ReplyAction="http://tempuri.org/IDigitalStorage/IndexComplexQueryResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.IndexComplexQueryResponse IndexComplexQuery(TorvoTo.DigitalStorageServices.IndexComplexQueryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetIndexInfos", ReplyAction="http://tempuri.org/IDigitalStorage/GetIndexInfosResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        TorvoTo.DigitalStorageServices.IndexInfo GetIndexInfos();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetIndexInfosNumber", ReplyAction="http://tempuri.org/IDigitalStorage/GetIndexInfosNumberResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        TorvoTo.DigitalStorageServices.IndexInfo GetIndexInfosNumber(bool getDocumentsNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetIndexInfo", ReplyAction="http://tempuri.org/IDigitalStorage/GetIndexInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        TorvoTo.DigitalStorageServices.Index GetIndexInfo(string index);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/NeedsIndexUpdateVersion", ReplyAction="http://tempuri.org/IDigitalStorage/NeedsIndexUpdateVersionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool NeedsIndexUpdateVersion(string index);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/IndexUpdateVersion", ReplyAction="http://tempuri.org/IDigitalStorage/IndexUpdateVersionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void IndexUpdateVersion(string index);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetProcessStatus", ReplyAction="http://tempuri.org/IDigitalStorage/GetProcessStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetProcessStatus(string index);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/IndexFile", ReplyAction="http://tempuri.org/IDigitalStorage/IndexFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        double IndexFile(string indexName, string fileName, string streamFileBase64);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/DeleteIndex", ReplyAction="http://tempuri.org/IDigitalStorage/DeleteIndexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        bool DeleteIndex(string indexName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/DeleteStorage", ReplyAction="http://tempuri.org/IDigitalStorage/DeleteStorageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool DeleteStorage(string name, string session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/UnLocked", ReplyAction="http://tempuri.org/IDigitalStorage/UnLockedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void UnLocked(string indexName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/Locked", ReplyAction="http://tempuri.org/IDigitalStorage/LockedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void Locked(string indexName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/UnLockedBySession", ReplyAction="http://tempuri.org/IDigitalStorage/UnLockedBySessionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void UnLockedBySession(string guidSession);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/LockedBySession", ReplyAction="http://tempuri.org/IDigitalStorage/LockedBySessionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void LockedBySession(string guidSession);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetMetadataIndex", ReplyAction="http://tempuri.org/IDigitalStorage/GetMetadataIndexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        TorvoTo.DigitalStorageServices.IndexMetadata GetMetadataIndex(string guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetMetadataIndexSession", ReplyAction="http://tempuri.org/IDigitalStorage/GetMetadataIndexSessionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        TorvoTo.DigitalStorageServices.IndexMetadata GetMetadataIndexSession(string guidSession, string guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SetMetadataIndex", ReplyAction="http://tempuri.org/IDigitalStorage/SetMetadataIndexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void SetMetadataIndex(TorvoTo.DigitalStorageServices.IndexMetadata indexMetadata);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SetMetadataIndexSession", ReplyAction="http://tempuri.org/IDigitalStorage/SetMetadataIndexSessionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetMetadataIndexSession(string guidSession, TorvoTo.DigitalStorageServices.IndexMetadata indexMetadata);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetSecurityIndex", ReplyAction="http://tempuri.org/IDigitalStorage/GetSecurityIndexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.GetSecurityIndexResponse GetSecurityIndex(TorvoTo.DigitalStorageServices.GetSecurityIndexRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetSecurityIndexSession", ReplyAction="http://tempuri.org/IDigitalStorage/GetSecurityIndexSessionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.GetSecurityIndexSessionResponse GetSecurityIndexSession(TorvoTo.DigitalStorageServices.GetSecurityIndexSessionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SetSecurityIndex", ReplyAction="http://tempuri.org/IDigitalStorage/SetSecurityIndexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void SetSecurityIndex(TorvoTo.DigitalStorageServices.IndexSecurityMember indexSecurity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SetSecurityIndexMetadata", ReplyAction="http://tempuri.org/IDigitalStorage/SetSecurityIndexMetadataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetSecurityIndexMetadata(string guidSession, TorvoTo.DigitalStorageServices.IndexSecurityMember indexSecurity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/DelSecurityIndex", ReplyAction="http://tempuri.org/IDigitalStorage/DelSecurityIndexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void DelSecurityIndex(TorvoTo.DigitalStorageServices.IndexSecurityMember indexSecurity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/DelSecurityIndexMetadata", ReplyAction="http://tempuri.org/IDigitalStorage/DelSecurityIndexMetadataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void DelSecurityIndexMetadata(string guidSession, TorvoTo.DigitalStorageServices.IndexSecurityMember indexSecurity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/GetTagsIndex", ReplyAction="http://tempuri.org/IDigitalStorage/GetTagsIndexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TorvoTo.DigitalStorageServices.GetTagsIndexResponse GetTagsIndex(TorvoTo.DigitalStorageServices.GetTagsIndexRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorage/SetTagIndex", ReplyAction="http://tempuri.org/IDigitalStorage/SetTagIndexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void SetTagIndex(TorvoTo.DigitalStorageServices.IndexTag indexTag);
    }
}
