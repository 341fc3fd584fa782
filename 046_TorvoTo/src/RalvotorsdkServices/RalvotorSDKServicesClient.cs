namespace TorvoTo.RalvotorsdkServices {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RalvotorSDKServicesClient : System.ServiceModel.ClientBase<IRalvotorSDKServices>, IRalvotorSDKServices {
        
        public RalvotorSDKServicesClient() {
        }
        
        public RalvotorSDKServicesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RalvotorSDKServicesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RalvotorSDKServicesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RalvotorSDKServicesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Documento getDoctoAlmacenDigital(SaciEntities.Sessions.Session session, Documento documento) {
            return base.Channel.getDoctoAlmacenDigital(session, documento);
        }
    }
}
