namespace TorvoTo.SecurityService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SecurityServicesClient : System.ServiceModel.ClientBase<ISecurityServices>, ISecurityServices {
        
        public SecurityServicesClient() {
        }
        
        public SecurityServicesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SecurityServicesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SecurityServicesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SecurityServicesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public SaciEntities.Sessions.Session Login(SaciEntities.Sessions.Session session) {
            return base.Channel.Login(session);
        }
        
        public void Release(SaciEntities.Sessions.Session session) {
            base.Channel.Release(session);
        }
        
        public bool Authorize(string guidSession, System.Guid guidFeature) {
            return base.Channel.Authorize(guidSession, guidFeature);
        }
    }
}
