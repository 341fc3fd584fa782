namespace TorvoTo.SecurityService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SecurityService.ISecurityServices")]
    public interface ISecurityServices {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityServices/Login", ReplyAction="http://tempuri.org/ISecurityServices/LoginResponse")]
        SaciEntities.Sessions.Session Login(SaciEntities.Sessions.Session session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityServices/Release", ReplyAction="http://tempuri.org/ISecurityServices/ReleaseResponse")]
        void Release(SaciEntities.Sessions.Session session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityServices/Authorize", ReplyAction="http://tempuri.org/ISecurityServices/AuthorizeResponse")]
        bool Authorize(string guidSession, System.Guid guidFeature);
    }
}
