namespace TorvoTo.SaciStreamServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SaciStreamServices.ISaciServicesStream")]
    public interface ISaciServicesStream {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISaciServicesStream/GetStream", ReplyAction="http://tempuri.org/ISaciServicesStream/GetStreamResponse")]
        System.IO.Stream GetStream(string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISaciServicesStream/UploadStream", ReplyAction="http://tempuri.org/ISaciServicesStream/UploadStreamResponse")]
        string UploadStream(System.IO.Stream stream);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISaciServicesStream/EchoStream", ReplyAction="http://tempuri.org/ISaciServicesStream/EchoStreamResponse")]
        System.IO.Stream EchoStream(System.IO.Stream stream);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISaciServicesStream/GetReversedStream", ReplyAction="http://tempuri.org/ISaciServicesStream/GetReversedStreamResponse")]
        System.IO.Stream GetReversedStream();
    }
}
