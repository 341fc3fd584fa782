namespace TorvoTo.RalvotorsdkServices {
    
    /// <summary>
    /// Contract of the Ralvotor SDK service (002 Ralvotor.RalvotorSDKServices, hosted by the SACi server):
    /// the operations its callers use.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RalvotorsdkServices.IRalvotorSDKServices")]
    public interface IRalvotorSDKServices {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorSDKServices/getDoctoAlmacenDigital", ReplyAction="http://tempuri.org/IRalvotorSDKServices/getDoctoAlmacenDigitalResponse")]
        Documento getDoctoAlmacenDigital(SaciEntities.Sessions.Session session, Documento documento);
    }
}
