namespace TorvoTo.DigitalStorageServices {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum MetadataType1 {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum MetadataDocumentRefApplicationType {
        
        NA,
        
        Comercial,
        
        Contabilidad,
        
        Bancos,
        
        ADD,
        
        Associated,
        
        OrdenCompra,
        
        Recepcion,
        
        Traslado,
        
        Factura,
        
        Recibido,
        
        PurchaseOrder,
        
        PurchaseBill,
        
        SalesOrder,
        
        OperationOrder,
        
        ASBESTOS,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum MetadataDocumentRefApplicationType1 {
        
        NA,
        
        Comercial,
        
        Contabilidad,
        
        Bancos,
        
        ADD,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum MetadataDocumentRefAggregationType {
        
        Asc,
        
        Desc,
        
        Term,
        
        General,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum MemberType {
        
        GROUP,
        
        USER,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum MemberTagType {
        
        COMPANY_NAME,
        
        RFC,
        
        COMPANY_PATH,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum TagType {
        
        STRING,
        
        CUSTOMIZED,
        
        INFORMATION_LIST,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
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
        
        AUTODETECT,
        
        NUMERIC,
        
        Numeric,
        
        RelevanceDescending,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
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
        
        Almacenados,
        
        OtrosDocumentos,
        
        IncomeInvoice,
        
        OutcomeInvoice,
        
        OtherDocs,
        
        ElectronicAccounting,
        
        BalanceSheet,
        
        IncomeRetention,
        
        OutcomeRetention,
        
        PaymentIncome,
        
        PaymentOutcome,
        
        RetencionesRecibidos,
        
        RetencionesEmitidos,
        
        DocsRecibidos,
        
        ViewAll,
        
        EDocumentsSentToERPSuppliers,
        
        // The service's other names (DSLCommon.Add.ViewType): the views of 043's ViewerProvider and their aliases, which
        // a view's name in the site may print as.
        Descargas,
        
        OtherDocuments,
        
        DoctosContabilidad,
        
        AdministradorPagos,
        
        ConsultaPagos,
        
        Others,
        
        Otros,
        
        Retenciones,
        
        Retenciones2,
        
        RetencionesRPC,
        
        DoctosConta,
        
        Pagos10,
        
        Pagos11,
        
        VisorOtros,
        
        VisorHaberesPagosCero,
        
        VisorRetenciones,
        
        VisorRetencionesAT,
        
        VisorDoctosContaBan,
        
        VisorHaberes,
        
        VisorMedioPago,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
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
        
        // The service's other names (DSLCommon.MetadataAppType), which the site's details windows parse.
        Reference, usuarioresponsable, refapptype, procesos, MetaAppStatus, MetaAppAccount, FinancialStatus, status,
        contGuidIE, UsuarioResponsable, Proceso, Estatus, Deuda, Comentario,
        Status, AppStatus, EstatusSistema, Accounting, AppAccounting, AccountingAdditional, AccountingDetail,
        AdditionalReference, NominaComplement, RetencionesPagoExteriorFileName, None, Unknown, CUNEUS, Other,
        MetadataEstatus, ExpirationAppDate, OriginFilePath, DescriptionFilePath, InformationFilePath, DispersionStatus,
        NoTulipa, ForDeclarationData, Observasions,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum SearcherParamType {
        
        ParamDocumentCode,
        
        Multiple,
        
        HASHASTRING,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum CertificateInfoActualCSDStatus {
        
        CSDNoDefinido,
        
        activo,
        
        CSDVencido,
        
        CSDInvalido,
        
        Certificado_indeterminado,
        
        Certificado_Revocado_o_Caduco,
        
        Certificado_no_emitido_por_el_SAT,
        
        Valid,
        
        Invalid,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum CertificateSATType {
        
        activo,
        
        revocado,
        
        A1_FIEL,
        
        A1_FIEL_SellosPendienteRevocar,
        
        SelloCFD,
        
        ManejadorDeSolicitud,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum ExportDocumentDSLDocumentType {
        
        // The service's DSLCommon.DocumentType: a zip of the documents (Document) or the grid's xlsx (PDF).
        [System.Xml.Serialization.XmlEnumAttribute("Document")]
        ZIP,
        
        [System.Xml.Serialization.XmlEnumAttribute("PDF")]
        ExcelXLSXFormat,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class QueryViewerRows {
        
        private int totalHitsField;
        
        private string[] rowsField;
        
        private int sizePageField;
        
        public int totalHits {
            get {
                return this.totalHitsField;
            }
            set {
                this.totalHitsField = value;
            }
        }
        
        public string[] rows {
            get {
                return this.rowsField;
            }
            set {
                this.rowsField = value;
            }
        }
        
        public int sizePage {
            get {
                return this.sizePageField;
            }
            set {
                this.sizePageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class IndexSecurityMember {
        
        private string indexField;
        
        private Member memberField;
        
        private ApplicationType applicationField;
        
        private bool readField;
        
        private bool writeField;
        
        public string index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        public Member member {
            get {
                return this.memberField;
            }
            set {
                this.memberField = value;
            }
        }
        
        public ApplicationType application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }
        
        public bool read {
            get {
                return this.readField;
            }
            set {
                this.readField = value;
            }
        }
        
        public bool write {
            get {
                return this.writeField;
            }
            set {
                this.writeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Member {
        
        private string guidField;
        
        private MemberTag[] MemberTagsField;
        
        private MemberType typeField;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public MemberTag[] MemberTags {
            get {
                return this.MemberTagsField;
            }
            set {
                this.MemberTagsField = value;
            }
        }
        
        public MemberType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class MemberTag {
        
        private MemberTagType typeField;
        
        private string textField;
        
        public MemberTagType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class IndexMetadata {
        
        private string guidField;
        
        private string versionField;
        
        private System.Nullable<System.DateTime> synchronizedField;
        
        private AccessibilityType accessibilityField;
        
        private System.Nullable<System.DateTime> timeStampField;
        
        private string aliasField;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        public System.Nullable<System.DateTime> synchronized {
            get {
                return this.synchronizedField;
            }
            set {
                this.synchronizedField = value;
            }
        }
        
        public AccessibilityType accessibility {
            get {
                return this.accessibilityField;
            }
            set {
                this.accessibilityField = value;
            }
        }
        
        public System.Nullable<System.DateTime> timeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class IndexTag {
        
        private string indexField;
        
        private TagType typeField;
        
        private string textField;
        
        private string guidField;
        
        public string index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        public TagType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DocumentRef {
        
        private string GuidDocumentField;
        
        private MetadataType1 DocumentTypeField;
        
        public string GuidDocument {
            get {
                return this.GuidDocumentField;
            }
            set {
                this.GuidDocumentField = value;
            }
        }
        
        public MetadataType1 DocumentType {
            get {
                return this.DocumentTypeField;
            }
            set {
                this.DocumentTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Index {
        
        private string locationPathField;
        
        private string nameField;
        
        private int numDocsField;
        
        private string aliasField;
        
        private string timeStampField;
        
        private string accessibilityField;
        
        private string[] fieldNamesField;
        
        private IndexMetadata metadataField;
        
        private IndexSecurityMember[] securityMembersField;
        
        private string uriField;
        
        private string indexDirectoryField;
        
        public string locationPath {
            get {
                return this.locationPathField;
            }
            set {
                this.locationPathField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public int numDocs {
            get {
                return this.numDocsField;
            }
            set {
                this.numDocsField = value;
            }
        }
        
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        public string timeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        public string accessibility {
            get {
                return this.accessibilityField;
            }
            set {
                this.accessibilityField = value;
            }
        }
        
        public string[] fieldNames {
            get {
                return this.fieldNamesField;
            }
            set {
                this.fieldNamesField = value;
            }
        }
        
        public IndexMetadata metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
            }
        }
        
        public IndexSecurityMember[] securityMembers {
            get {
                return this.securityMembersField;
            }
            set {
                this.securityMembersField = value;
            }
        }
        
        public string uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
        
        public string indexDirectory {
            get {
                return this.indexDirectoryField;
            }
            set {
                this.indexDirectoryField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class IndexInfo {
        
        private Index[] ListIndexDirectoryField;
        
        private int DocumentsNumberField;
        
        private string indexPathField;
        
        public Index[] ListIndexDirectory {
            get {
                return this.ListIndexDirectoryField;
            }
            set {
                this.ListIndexDirectoryField = value;
            }
        }
        
        public int DocumentsNumber {
            get {
                return this.DocumentsNumberField;
            }
            set {
                this.DocumentsNumberField = value;
            }
        }
        
        public string indexPath {
            get {
                return this.indexPathField;
            }
            set {
                this.indexPathField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class IndexManager {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class StringLock {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Paging {
        
        private int beginRangeField;
        
        private int endRangeField;
        
        public int beginRange {
            get {
                return this.beginRangeField;
            }
            set {
                this.beginRangeField = value;
            }
        }
        
        public int endRange {
            get {
                return this.endRangeField;
            }
            set {
                this.endRangeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class PVResultHeader {
        
        private string PVResultsJSONField;
        
        private int TotalRowsField;
        
        private int ToRowField;
        
        public string PVResultsJSON {
            get {
                return this.PVResultsJSONField;
            }
            set {
                this.PVResultsJSONField = value;
            }
        }
        
        public int TotalRows {
            get {
                return this.TotalRowsField;
            }
            set {
                this.TotalRowsField = value;
            }
        }
        
        public int ToRow {
            get {
                return this.ToRowField;
            }
            set {
                this.ToRowField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.britevex.com")]
    public partial class MetadataDocumentRef {
        
        private string GuidField;
        
        private MetadataDocumentRefApplicationType ApplicationTypeField;
        
        private MetadataDocumentRefAggregationType AggregationTypeField;
        
        private string CommentField;
        
        public string Guid {
            get {
                return this.GuidField;
            }
            set {
                this.GuidField = value;
            }
        }
        
        public MetadataDocumentRefApplicationType ApplicationType {
            get {
                return this.ApplicationTypeField;
            }
            set {
                this.ApplicationTypeField = value;
            }
        }
        
        public MetadataDocumentRefAggregationType AggregationType {
            get {
                return this.AggregationTypeField;
            }
            set {
                this.AggregationTypeField = value;
            }
        }
        
        public string Comment {
            get {
                return this.CommentField;
            }
            set {
                this.CommentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.britevex.com")]
    public partial class MetadataDocumentRefs {
        
        private string GuidField;
        
        private MetadataDocumentRef ReferenceField;
        
        public string Guid {
            get {
                return this.GuidField;
            }
            set {
                this.GuidField = value;
            }
        }
        
        public MetadataDocumentRef Reference {
            get {
                return this.ReferenceField;
            }
            set {
                this.ReferenceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class TermViewer {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class QueryTerm {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Range {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class PageInfo {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SortOrder {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class PageViewer {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Comprobante {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Comprobante1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CertificateInfo {
        
        public string SerialNumber { get; set; }
        
        public string SubjectName { get; set; }
        
        public string IssuerName { get; set; }
        
        public System.DateTime NotBefore { get; set; }
        
        public System.DateTime NotAfter { get; set; }
        
        public bool IsTestingCertificate { get; set; }
        
        public CertificateInfoActualCSDStatus ActualCSDStatus { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class AdditionalNominas {
        
        private string periodField;
        
        private System.DateTime startPeriodDateField;
        
        private System.DateTime endPeriodDateField;
        
        private int yearField;
        
        private decimal totalPayrollField;
        
        private string salaryTypeField;
        
        public string Period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
        
        public System.DateTime StartPeriodDate {
            get {
                return this.startPeriodDateField;
            }
            set {
                this.startPeriodDateField = value;
            }
        }
        
        public System.DateTime EndPeriodDate {
            get {
                return this.endPeriodDateField;
            }
            set {
                this.endPeriodDateField = value;
            }
        }
        
        public int Year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
            }
        }
        
        public decimal TotalPayroll {
            get {
                return this.totalPayrollField;
            }
            set {
                this.totalPayrollField = value;
            }
        }
        
        public string SalaryType {
            get {
                return this.salaryTypeField;
            }
            set {
                this.salaryTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ValidatePublicCerResponse {
        
        public CertificadoPublico CertificadoPublico { get; set; }
        
        public bool isInDSLPublicCertificate { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class StorageBasicInfo {
        
        public string guidIndex { get; set; }
        
        public string aliasIndex { get; set; }
        
        public string RFC { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class RecordCSDStatus {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class MetadataField {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Metadata {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ListHeadersPublicCert {
        
        public int TotalRows { get; set; }
        
        public int FromRow { get; set; }
        
        public int ToRow { get; set; }
        
        public HeaderPublicCert[] HeadersPublicCert { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class HeaderPublicCert {
        
        public string SerialNumber { get; set; }
        
        public string RFC { get; set; }
        
        public System.DateTime StartDate { get; set; }
        
        public System.DateTime EndDate { get; set; }
        
        public bool IsTestingCertificate { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CertificadoPublico {
        
        public CertificateInfo CertificateInf { get; set; }
        
        public string LlavePublica { get; set; }
        
        public CertificateSATType CertificateSATType { get; set; }
        
        public string Version { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Acuse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ActualStatus {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class MetadataAppObj {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetDocumentStatusResponseGetDocumentStatusResult {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetBackupRestoreStatusResponseGetBackupRestoreStatusResult {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetIndexTerms", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetIndexTermsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string index;
        
        public GetIndexTermsRequest() {
        }
        
        public GetIndexTermsRequest(string index) {
            this.index = index;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetIndexTermsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetIndexTermsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string[] GetIndexTermsResult;
        
        public GetIndexTermsResponse() {
        }
        
        public GetIndexTermsResponse(string[] GetIndexTermsResult) {
            this.GetIndexTermsResult = GetIndexTermsResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetIndexTermsValues", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetIndexTermsValuesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string index;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string field;
        
        public GetIndexTermsValuesRequest() {
        }
        
        public GetIndexTermsValuesRequest(string index, string field) {
            this.index = index;
            this.field = field;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetIndexTermsValuesResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetIndexTermsValuesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string[] GetIndexTermsValuesResult;
        
        public GetIndexTermsValuesResponse() {
        }
        
        public GetIndexTermsValuesResponse(string[] GetIndexTermsValuesResult) {
            this.GetIndexTermsValuesResult = GetIndexTermsValuesResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchByPageViwer", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SearchByPageViwerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public TermViewer[] terms;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public QueryTerm[] QueryTerms;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public Range[] range;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public PageInfo pageInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public SortOrder sort;
        
        public SearchByPageViwerRequest() {
        }
        
        public SearchByPageViwerRequest(TermViewer[] terms, QueryTerm[] QueryTerms, Range[] range, PageInfo pageInfo, SortOrder sort) {
            this.terms = terms;
            this.QueryTerms = QueryTerms;
            this.range = range;
            this.pageInfo = pageInfo;
            this.sort = sort;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchByPageViwerResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SearchByPageViwerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public PageViewer SearchByPageViwerResult;
        
        public SearchByPageViwerResponse() {
        }
        
        public SearchByPageViwerResponse(PageViewer SearchByPageViwerResult) {
            this.SearchByPageViwerResult = SearchByPageViwerResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchTermsGroupBy", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SearchTermsGroupByRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public TermViewer[] terms;
        
        public SearchTermsGroupByRequest() {
        }
        
        public SearchTermsGroupByRequest(TermViewer[] terms) {
            this.terms = terms;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchTermsGroupByResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SearchTermsGroupByResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string[] SearchTermsGroupByResult;
        
        public SearchTermsGroupByResponse() {
        }
        
        public SearchTermsGroupByResponse(string[] SearchTermsGroupByResult) {
            this.SearchTermsGroupByResult = SearchTermsGroupByResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchRanking", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SearchRankingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public TermViewer[] terms;
        
        public SearchRankingRequest() {
        }
        
        public SearchRankingRequest(TermViewer[] terms) {
            this.terms = terms;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchRankingResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SearchRankingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string[] SearchRankingResult;
        
        public SearchRankingResponse() {
        }
        
        public SearchRankingResponse(string[] SearchRankingResult) {
            this.SearchRankingResult = SearchRankingResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentFieldValues", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetDocumentFieldValuesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string guidSession;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string keyField;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string[] keyValueList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string[] fieldList;
        
        public GetDocumentFieldValuesRequest() {
        }
        
        public GetDocumentFieldValuesRequest(string guidSession, string keyField, string[] keyValueList, string[] fieldList) {
            this.guidSession = guidSession;
            this.keyField = keyField;
            this.keyValueList = keyValueList;
            this.fieldList = fieldList;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentFieldValuesResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetDocumentFieldValuesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string[][] GetDocumentFieldValuesResult;
        
        public GetDocumentFieldValuesResponse() {
        }
        
        public GetDocumentFieldValuesResponse(string[][] GetDocumentFieldValuesResult) {
            this.GetDocumentFieldValuesResult = GetDocumentFieldValuesResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAssociatedDocumentsRPC", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAssociatedDocumentsRPCRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string guidSession;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string guidReference;
        
        public GetAssociatedDocumentsRPCRequest() {
        }
        
        public GetAssociatedDocumentsRPCRequest(string guidSession, string guidReference) {
            this.guidSession = guidSession;
            this.guidReference = guidReference;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAssociatedDocumentsRPCResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAssociatedDocumentsRPCResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DocumentRef[] GetAssociatedDocumentsRPCResult;
        
        public GetAssociatedDocumentsRPCResponse() {
        }
        
        public GetAssociatedDocumentsRPCResponse(DocumentRef[] GetAssociatedDocumentsRPCResult) {
            this.GetAssociatedDocumentsRPCResult = GetAssociatedDocumentsRPCResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveMetadataApps", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RemoveMetadataAppsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string guidSession;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string[] guidDocuments;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public MetadataAppType type;
        
        public RemoveMetadataAppsRequest() {
        }
        
        public RemoveMetadataAppsRequest(string guidSession, string[] guidDocuments, MetadataAppType type) {
            this.guidSession = guidSession;
            this.guidDocuments = guidDocuments;
            this.type = type;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveMetadataAppsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RemoveMetadataAppsResponse {
        
        public RemoveMetadataAppsResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetDocuments", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetDocumentsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string guidSession;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string objectPath;
        
        public SetDocumentsRequest() {
        }
        
        public SetDocumentsRequest(string guidSession, string objectPath) {
            this.guidSession = guidSession;
            this.objectPath = objectPath;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetDocumentsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetDocumentsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string[] SetDocumentsResult;
        
        public SetDocumentsResponse() {
        }
        
        public SetDocumentsResponse(string[] SetDocumentsResult) {
            this.SetDocumentsResult = SetDocumentsResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetMetadataApps", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetMetadataAppsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string guidSession;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public MetadataAppObj[] apps;
        
        public SetMetadataAppsRequest() {
        }
        
        public SetMetadataAppsRequest(string guidSession, MetadataAppObj[] apps) {
            this.guidSession = guidSession;
            this.apps = apps;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetMetadataAppsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetMetadataAppsResponse {
        
        public SetMetadataAppsResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetReferences", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetReferencesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string guidSession;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public MetadataDocumentRefs[] references;
        
        public SetReferencesRequest() {
        }
        
        public SetReferencesRequest(string guidSession, MetadataDocumentRefs[] references) {
            this.guidSession = guidSession;
            this.references = references;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetReferencesResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetReferencesResponse {
        
        public SetReferencesResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchTextDocument", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SearchTextDocumentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string indexName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string keyword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public SearcherParamType searcherParamType;
        
        public SearchTextDocumentRequest() {
        }
        
        public SearchTextDocumentRequest(string indexName, string keyword, SearcherParamType searcherParamType) {
            this.indexName = indexName;
            this.keyword = keyword;
            this.searcherParamType = searcherParamType;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchTextDocumentResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SearchTextDocumentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string[] SearchTextDocumentResult;
        
        public SearchTextDocumentResponse() {
        }
        
        public SearchTextDocumentResponse(string[] SearchTextDocumentResult) {
            this.SearchTextDocumentResult = SearchTextDocumentResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IndexQuery", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class IndexQueryRequest {
        
        public IndexQueryRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IndexQueryResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class IndexQueryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string[] IndexQueryResult;
        
        public IndexQueryResponse() {
        }
        
        public IndexQueryResponse(string[] IndexQueryResult) {
            this.IndexQueryResult = IndexQueryResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IndexComplexQuery", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class IndexComplexQueryRequest {
        
        public IndexComplexQueryRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IndexComplexQueryResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class IndexComplexQueryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string[] IndexComplexQueryResult;
        
        public IndexComplexQueryResponse() {
        }
        
        public IndexComplexQueryResponse(string[] IndexComplexQueryResult) {
            this.IndexComplexQueryResult = IndexComplexQueryResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityIndex", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetSecurityIndexRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string index;
        
        public GetSecurityIndexRequest() {
        }
        
        public GetSecurityIndexRequest(string index) {
            this.index = index;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityIndexResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetSecurityIndexResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public IndexSecurityMember[] GetSecurityIndexResult;
        
        public GetSecurityIndexResponse() {
        }
        
        public GetSecurityIndexResponse(IndexSecurityMember[] GetSecurityIndexResult) {
            this.GetSecurityIndexResult = GetSecurityIndexResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityIndexSession", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetSecurityIndexSessionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string guidSession;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string index;
        
        public GetSecurityIndexSessionRequest() {
        }
        
        public GetSecurityIndexSessionRequest(string guidSession, string index) {
            this.guidSession = guidSession;
            this.index = index;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityIndexSessionResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetSecurityIndexSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public IndexSecurityMember[] GetSecurityIndexSessionResult;
        
        public GetSecurityIndexSessionResponse() {
        }
        
        public GetSecurityIndexSessionResponse(IndexSecurityMember[] GetSecurityIndexSessionResult) {
            this.GetSecurityIndexSessionResult = GetSecurityIndexSessionResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTagsIndex", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTagsIndexRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string index;
        
        public GetTagsIndexRequest() {
        }
        
        public GetTagsIndexRequest(string index) {
            this.index = index;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTagsIndexResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTagsIndexResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public IndexTag[] GetTagsIndexResult;
        
        public GetTagsIndexResponse() {
        }
        
        public GetTagsIndexResponse(IndexTag[] GetTagsIndexResult) {
            this.GetTagsIndexResult = GetTagsIndexResult;
        }
    }
}
