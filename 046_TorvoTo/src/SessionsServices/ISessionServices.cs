namespace TorvoTo.SessionsServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SessionsServices.ISessionServices")]
    public interface ISessionServices {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionServices/Ping", ReplyAction="http://tempuri.org/ISessionServices/PingResponse")]
        void Ping();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionServices/GetSessions", ReplyAction="http://tempuri.org/ISessionServices/GetSessionsResponse")]
        SaciEntities.Sessions.Session[] GetSessions();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionServices/SetValue", ReplyAction="http://tempuri.org/ISessionServices/SetValueResponse")]
        void SetValue(SaciEntities.Sessions.Session session, string name, string value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionServices/SetValueExt", ReplyAction="http://tempuri.org/ISessionServices/SetValueExtResponse")]
        void SetValueExt(SaciEntities.Sessions.Session session, string name, string value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionServices/GetValue", ReplyAction="http://tempuri.org/ISessionServices/GetValueResponse")]
        string GetValue(SaciEntities.Sessions.Session session, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionServices/GetValueExt", ReplyAction="http://tempuri.org/ISessionServices/GetValueExtResponse")]
        string GetValueExt(SaciEntities.Sessions.Session session, string name, int chunk);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionServices/RemoveValue", ReplyAction="http://tempuri.org/ISessionServices/RemoveValueResponse")]
        void RemoveValue(string strsession, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionServices/GetValueLength", ReplyAction="http://tempuri.org/ISessionServices/GetValueLengthResponse")]
        int GetValueLength(SaciEntities.Sessions.Session session, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionServices/GetValues", ReplyAction="http://tempuri.org/ISessionServices/GetValuesResponse")]
        string[] GetValues(SaciEntities.Sessions.Session session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionServices/SetSession", ReplyAction="http://tempuri.org/ISessionServices/SetSessionResponse")]
        SaciEntities.Sessions.Session SetSession(SaciEntities.Sessions.Session session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionServices/Release", ReplyAction="http://tempuri.org/ISessionServices/ReleaseResponse")]
        void Release(SaciEntities.Sessions.Session session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionServices/GetSession", ReplyAction="http://tempuri.org/ISessionServices/GetSessionResponse")]
        SaciEntities.Sessions.Session GetSession(SaciEntities.Sessions.Session session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionServices/SetValueObSession", ReplyAction="http://tempuri.org/ISessionServices/SetValueObSessionResponse")]
        void SetValueObSession(SaciEntities.Sessions.Session session, string name, SaciEntities.Sessions.Etc.ObSession value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionServices/GetValueObSession", ReplyAction="http://tempuri.org/ISessionServices/GetValueObSessionResponse")]
        SaciEntities.Sessions.Etc.ObSession GetValueObSession(SaciEntities.Sessions.Session session, string name);
    }
}
