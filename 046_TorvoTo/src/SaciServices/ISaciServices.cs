namespace TorvoTo.SaciServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SaciServices.ISaciServices")]
    public interface ISaciServices {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISaciServices/Ping", ReplyAction="http://tempuri.org/ISaciServices/PingResponse")]
        void Ping();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISaciServices/GetProducts", ReplyAction="http://tempuri.org/ISaciServices/GetProductsResponse")]
        ProductsInfo GetProducts();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISaciServices/GetApplicationInfo", ReplyAction="http://tempuri.org/ISaciServices/GetApplicationInfoResponse")]
        ApplicationInfo GetApplicationInfo();
    }
}
