namespace TorvoTo.DigitalStorageDocStyleService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum MemberType {
        
        GROUP,
        
        USER,
        
        // The spelling the SQL storage (036) writes.
        user,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum MemberTagType {
        
        COMPANY_NAME,
        
        RFC,
        
        COMPANY_PATH,
        
        // The tags the digital storage (007, 036) reads and writes.
        OWNER,
        
        username,
        
        name,
        
        rfc,
        
        @string,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum SortFieldType {
        
        BYTE,
        
        INT,
        
        STRING,
        
        CUSTOM,
        
        FLOAT,
        
        LONG,
        
        DOUBLE,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum ViewType {
        
        Emitidos,
        
        Recibidos,
        
        OtrosDoctos,
        
        Referenciados,
        
        Observaciones,
        
        MetadataApp,
        
        ReciboNomina,
        
        RetencionesRecibidas,
        
        RetencionesEmitidas,
        
        DoctosContaBan,
        
        PagosRecibidos,
        
        PagosEmitidos,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.britevex.com")]
    public enum MetadataType {
        
        NA,
        
        CFD,
        
        CFDI,
        
        Certificate,
        
        Metadata,
        
        Acuse,
        
        TimbreFiscal,
        
        ValidationResult,
        
        Other,
        
        Polizas,
        
        Balanza,
        
        CatalogoCuentas,
        
        Retenciones,
        
        AuxiliarFolios,
        
        AuxiliarCtas,
        
        DPIVA,
        
        AcuseDPIVA,
        
        CatalogoCuentas13,
        
        AuxiliarCtas13,
        
        AuxiliarFolios13,
        
        Balanza13,
        
        Polizas13,
        
        Pago,
        
        Factura33,
        
        Nomina33,
        
        Retencion33,
        
        CancelacionFactura33,
        
        CancelacionNomina33,
        
        CancelacionRetencion33,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MetadataDocumentRefApplicationType", Namespace="http://www.britevex.com")]
    public enum MetadataDocumentRefApplicationType1 {
        
        NA,
        
        Comercial,
        
        Contabilidad,
        
        Bancos,
        
        ADD,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.britevex.com")]
    public enum MetadataAppType {
        
        NA,
        
        MetadataEstatusApp,
        
        ReferenceApp,
        
        NotesApp,
        
        UserResponsibleApp,
        
        NoPaymentStatusApp,
        
        ValidationStatus,
        
        SourceFile,
        
        AdditionalNominas,
        
        AdditionalAccounting,
        
        ProcessApp,
        
        AdditionalRetenciones,
        
        AdditionalDoctoDigital,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.britevex.com")]
    public enum MetadataAppsAppType {
        
        NA,
        
        MetadataEstatusApp,
        
        ReferenceApp,
        
        NotesApp,
        
        UserResponsibleApp,
        
        NoPaymentStatusApp,
        
        ValidationStatus,
        
        SourceFile,
        
        AdditionalNominas,
        
        AdditionalAccounting,
        
        ProcessApp,
        
        AdditionalRetenciones,
        
        AdditionalDoctoDigital,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.britevex.com")]
    public enum MetadataDocumentRefAggregationType {
        
        Asc,
        
        Desc,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.britevex.com")]
    public enum MetadataDocumentRefApplicationType {
        
        NA,
        
        Comercial,
        
        Contabilidad,
        
        Bancos,
        
        ADD,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="DigitalStorageDocStyleService.IDigitalStorageDocStyle")]
    public interface IDigitalStorageDocStyle {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/CreateIndex", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/CreateIndexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CreateIndex(string guidSession, string guid, string optionalDestinyDirectory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/SetSecurityIndexMetadata", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/SetSecurityIndexMetadataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetSecurityIndexMetadata(string guidSession, IndexSecurityMember indexSecurity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/DelSecurityIndexMetadata", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/DelSecurityIndexMetadataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void DelSecurityIndexMetadata(string guidSession, IndexSecurityMember indexSecurity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/SetMetadataIndexSession", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/SetMetadataIndexSessionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetMetadataIndexSession(string guidSession, IndexMetadata indexMetadata);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/IndexMerger", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/IndexMergerResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string IndexMerger(string guidSession, string indexSource, string indexDestination, bool includeMetadata);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/IndexMerger_out", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/IndexMerger_outResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string IndexMerger_out(string guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/DeleteStorage", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/DeleteStorageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool DeleteStorage(string name, string session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/SetCertificate", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/SetCertificateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string SetCertificate(string guidSession, string cer, string key, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/SetCertificateWithRFC", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/SetCertificateWithRFCResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string SetCertificateWithRFC(string guidSession, string cer, string key, string password, string rfc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetCertificateInfo", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetCertificateInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CertificateInfo GetCertificateInfo(string guidSession, string guidCertificate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetActualDocumentStatus", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetActualDocumentStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ActualStatus GetActualDocumentStatus(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetDocumentStatus", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetDocumentStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetDocumentStatus(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/DeleteDocumentCFDI", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/DeleteDocumentCFDIResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void DeleteDocumentCFDI(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/BackupIndex", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/BackupIndexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string BackupIndex(string guidSession, string backUpPath, bool addBakFile, string configFilePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/ExtractZip", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/ExtractZipResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ExtractZip(string guidSession, string pathSource, string restorePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/RestoreIndex", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/RestoreIndexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string RestoreIndex(string guidSession, string sourceIndexPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetBackupRestoreStatus", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetBackupRestoreStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetBackupRestoreStatusResponseGetBackupRestoreStatusResult GetBackupRestoreStatus(string guidSession, string guidProcess, double progress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/SetMetadataApp", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/SetMetadataAppResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetMetadataApp(string guidSession, string guidDocument, MetadataAppType type, string value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/SetMetadataAppNominas", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/SetMetadataAppNominasResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetMetadataAppNominas(string guidSession, string guidDocument, AdditionalNominas value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/SetMetadataAppNominas2", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/SetMetadataAppNominas2Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetMetadataAppNominas2(string guidSession, string guidDocument, AdditionalNominas2 additionalNominas2);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetMetadataApp", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetMetadataAppResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetMetadataApp(string guidSession, string guidDocument, MetadataAppType type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetMetadataAppNominas", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetMetadataAppNominasResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AdditionalNominas GetMetadataAppNominas(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetMetadataAppNominas2", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetMetadataAppNominas2Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AdditionalNominas2 GetMetadataAppNominas2(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetMetadataIndexSession", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetMetadataIndexSessionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IndexMetadata GetMetadataIndexSession(string guidSession, string guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetSecurityIndexSession", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetSecurityIndexSessionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IndexSecurityMember[] GetSecurityIndexSession(string guidSession, string index);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetComprobanteCFDIByUUID", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetComprobanteCFDIByUUIDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Comprobante GetComprobanteCFDIByUUID(string guidSession, string uuidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetAcuse", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetAcuseResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Acuse GetAcuse(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/SetReferencesByTerm", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/SetReferencesByTermResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string SetReferencesByTerm(string guidSession, MetadataDocumentRefs[] references, string term);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/SetReferencesByTermSync", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/SetReferencesByTermSyncResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BooleanStatusResult[] SetReferencesByTermSync(string guidSession, MetadataDocumentRefs[] references, string term);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/NeedsIndexUpdateVersion", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/NeedsIndexUpdateVersionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool NeedsIndexUpdateVersion(string index);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/IndexUpdateVersion", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/IndexUpdateVersionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void IndexUpdateVersion(string index);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetProcessStatus", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetProcessStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetProcessStatus(string index);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/RemoveReference", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/RemoveReferenceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void RemoveReference(string guidSession, string guidDocument, string guidReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/RemoveAllReferencesByGuid", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/RemoveAllReferencesByGuidResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void RemoveAllReferencesByGuid(string guidSession, string[] references);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/RemoveAllReferenceByGuid", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/RemoveAllReferenceByGuidResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void RemoveAllReferenceByGuid(string guidSession, string guidReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/RemoveAllReferencesByApplication", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/RemoveAllReferencesByApplicationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void RemoveAllReferencesByApplication(string guidSession, MetadataDocumentRefApplicationType1 appType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetAssociatedDocumentsCount", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetAssociatedDocumentsCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetAssociatedDocumentsCount(string guidSession, string guidReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetAssociatedDocumentsPaging", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetAssociatedDocumentsPagingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DocumentRef[] GetAssociatedDocumentsPaging(string guidSession, string guidReference, Paging paging, string sortKeyword, bool SortReverse, SortFieldType sortFieldType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetComprobanteCFDI", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetComprobanteCFDIResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Comprobante GetComprobanteCFDI(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetComprobanteCFD", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetComprobanteCFDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Comprobante1 GetComprobanteCFD(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetDocumentRefs", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetDocumentRefsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        MetadataDocumentRef[] GetDocumentRefs(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetListStorageInfo", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetListStorageInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        StorageBasicInfo[] GetListStorageInfo(string guidSession);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetXMLDocument", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetXMLDocumentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetXMLDocument(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetXMLString", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetXMLStringResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetXMLString(string guidDSL, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/IndexExists", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/IndexExistsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IndexExists(string index);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/IsAssociated", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/IsAssociatedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IsAssociated(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/UnLockedBySession", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/UnLockedBySessionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void UnLockedBySession(string guidSession);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/LockedBySession", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/LockedBySessionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void LockedBySession(string guidSession);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/RemoveMetadataApps", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/RemoveMetadataAppsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void RemoveMetadataApps(string guidSession, string[] guidDocuments, MetadataAppType type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/SetMetadataApps", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/SetMetadataAppsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetMetadataApps(string guidSession, MetadataAppObj[] apps);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/SetReference", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/SetReferenceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetReference(string guidSession, string guidDocument, MetadataDocumentRef reference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/SetReferences", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/SetReferencesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetReferences(string guidSession, MetadataDocumentRefs[] references);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/SearchDocumentDSLDocument", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/SearchDocumentDSLDocumentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PVResultHeader SearchDocumentDSLDocument(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, SortFieldType sortFieldType, ViewType viewType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetSumTotalField", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetSumTotalFieldResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        decimal GetSumTotalField(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, SortFieldType sortFieldType, ViewType viewType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetDocumentType", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetDocumentTypeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        MetadataType GetDocumentType(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDigitalStorageDocStyle/GetDocumentFieldValues", ReplyAction="http://tempuri.org/IDigitalStorageDocStyle/GetDocumentFieldValuesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetDocumentFieldValuesResponse GetDocumentFieldValues(GetDocumentFieldValuesRequest request);
    }
}
