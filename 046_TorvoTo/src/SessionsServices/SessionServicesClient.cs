namespace TorvoTo.SessionsServices {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SessionServicesClient : System.ServiceModel.ClientBase<ISessionServices>, ISessionServices {
        
        public SessionServicesClient() {
        }
        
        public SessionServicesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SessionServicesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SessionServicesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SessionServicesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void Ping() {
            base.Channel.Ping();
        }
        
        public SaciEntities.Sessions.Session[] GetSessions() {
            return base.Channel.GetSessions();
        }
        
        public void SetValue(SaciEntities.Sessions.Session session, string name, string value) {
            base.Channel.SetValue(session, name, value);
        }
        
        public void SetValueExt(SaciEntities.Sessions.Session session, string name, string value) {
            base.Channel.SetValueExt(session, name, value);
        }
        
        public string GetValue(SaciEntities.Sessions.Session session, string name) {
            return base.Channel.GetValue(session, name);
        }
        
        public string GetValueExt(SaciEntities.Sessions.Session session, string name, int chunk) {
            return base.Channel.GetValueExt(session, name, chunk);
        }
        
        public void RemoveValue(string strsession, string name) {
            base.Channel.RemoveValue(strsession, name);
        }
        
        public int GetValueLength(SaciEntities.Sessions.Session session, string name) {
            return base.Channel.GetValueLength(session, name);
        }
        
        public string[] GetValues(SaciEntities.Sessions.Session session) {
            return base.Channel.GetValues(session);
        }
        
        public SaciEntities.Sessions.Session SetSession(SaciEntities.Sessions.Session session) {
            return base.Channel.SetSession(session);
        }
        
        public void Release(SaciEntities.Sessions.Session session) {
            base.Channel.Release(session);
        }
        
        public SaciEntities.Sessions.Session GetSession(SaciEntities.Sessions.Session session) {
            return base.Channel.GetSession(session);
        }
        
        public void SetValueObSession(SaciEntities.Sessions.Session session, string name, SaciEntities.Sessions.Etc.ObSession value) {
            base.Channel.SetValueObSession(session, name, value);
        }
        
        public SaciEntities.Sessions.Etc.ObSession GetValueObSession(SaciEntities.Sessions.Session session, string name) {
            return base.Channel.GetValueObSession(session, name);
        }
    }
}
