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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentType", Namespace="http://schemas.datacontract.org/2004/07/Delivery")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public partial class DocumentType : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TemplateInfo", Namespace="http://schemas.datacontract.org/2004/07/Delivery")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public partial class TemplateInfo : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FixSettings", Namespace="http://schemas.datacontract.org/2004/07/Delivery")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public partial class FixSettings : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConnectionSettings", Namespace="http://schemas.datacontract.org/2004/07/Delivery")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public partial class ConnectionSettings : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FileData", Namespace="http://schemas.datacontract.org/2004/07/Delivery")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public partial class FileData : object {
    }
}
