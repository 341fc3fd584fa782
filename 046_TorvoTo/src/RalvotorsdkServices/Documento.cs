namespace TorvoTo.RalvotorsdkServices {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Documento", Namespace="http://schemas.datacontract.org/2004/07/Ralvotor.Com.Session")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public partial class Documento : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fecha { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DoctoModelo { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Folio { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdDocto { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdSecudoc { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Serie { get; set; }
    }
}
