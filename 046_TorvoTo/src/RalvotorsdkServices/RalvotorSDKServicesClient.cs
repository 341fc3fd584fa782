namespace TorvoTo.RalvotorsdkServices {
    
    // Client of 002's Ralvotor.IRalvotorSDKServices (the accounting system's SDK service of the SACi server), with
    // the operation its callers use; Documento is the data contract of 002's Ralvotor.Com.Session.Documento.
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Documento", Namespace="http://schemas.datacontract.org/2004/07/Ralvotor.Com.Session")]
    public partial class Documento : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DoctoModelo { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fecha { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Folio { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdDocto { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdSecudoc { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Serie { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RalvotorsdkServices.IRalvotorSDKServices")]
    public interface IRalvotorSDKServices {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorSDKServices/getDoctoAlmacenDigital", ReplyAction="http://tempuri.org/IRalvotorSDKServices/getDoctoAlmacenDigitalResponse")]
        Documento getDoctoAlmacenDigital(SaciEntities.Sessions.Session session, Documento documento);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RalvotorSDKServicesClient : System.ServiceModel.ClientBase<IRalvotorSDKServices>, IRalvotorSDKServices {
        
        public RalvotorSDKServicesClient() {
        }
        
        public RalvotorSDKServicesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RalvotorSDKServicesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Documento getDoctoAlmacenDigital(SaciEntities.Sessions.Session session, Documento documento) {
            return base.Channel.getDoctoAlmacenDigital(session, documento);
        }
    }
}
