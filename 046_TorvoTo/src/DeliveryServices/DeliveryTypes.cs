namespace TorvoTo.DeliveryServices {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveType", Namespace="http://schemas.datacontract.org/2004/07/Delivery")]
    public enum SaveType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Insert,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Delete,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MailConfigsMailConfigMailService", Namespace="http://schemas.datacontract.org/2004/07/Delivery")]
    public enum MailConfigsMailConfigMailService : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Google,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MailConfigsMailConfig", Namespace="http://schemas.datacontract.org/2004/07/Delivery")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public partial class MailConfigsMailConfig : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MailConfigsMailConfigMailService mailService { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string servername { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string smtp { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int port { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool enableSSL { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool implicitSSL { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string username { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string password { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MailDocument", Namespace="http://schemas.datacontract.org/2004/07/Delivery")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public partial class MailDocument : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string From { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string To { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Body { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBodyHtml { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MailConfigsMailConfig MailConfig { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Atachment[] Atachments { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Atachment", Namespace="http://schemas.datacontract.org/2004/07/Delivery")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public partial class Atachment : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileContentB64 { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentType", Namespace="http://schemas.datacontract.org/2004/07/DSLCommon")]
    public enum DocumentType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        XML,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PDF,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HTML,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Document,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Metadata,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MetadataV3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        certificadopublico,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        XLSX,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Collection,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Manager,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CFDI,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Comprobante,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Certificado,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Accounting,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AuxiliarCtas,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AuxiliarFolios,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TipoDocumentoFDD", Namespace="http://schemas.datacontract.org/2004/07/EVVIMEXDelivery.Entities")]
    public enum TipoDocumentoFDD : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NA = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Comprobante = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OtrosDocumentos = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Retencion = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContElectronica = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TemplateInfo", Namespace="http://schemas.datacontract.org/2004/07/Delivery")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public partial class TemplateInfo : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TemplateFileName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OutputFileName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CompanyName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Serie { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Folio { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImagenCBB { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCanceled { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPreview { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCopy { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TipoDocumento { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TipoDocumentoFDD TipoDocumentoFDD { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FixSettings", Namespace="http://schemas.datacontract.org/2004/07/Delivery")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public partial class FixSettings : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Namespaces { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SchemaLocations { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplyFixes { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RemoveBlanks { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConnectionSettings", Namespace="http://schemas.datacontract.org/2004/07/Delivery")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public partial class ConnectionSettings : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Server { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Port { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemoteFolder { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsePassive { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FileData", Namespace="http://schemas.datacontract.org/2004/07/DSLCommon.Utilities")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public partial class FileData : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] FileContent { get; set; }
    }
}
