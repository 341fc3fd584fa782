namespace TorvoTo.DeliveryServices {
    
    /// <summary>
    /// Contract of the delivery service (011 Delivery.Delivery, hosted by the SACi server).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="DeliveryServices.IDelivery")]
    public interface IDelivery {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelivery/DeliverFTP", ReplyAction="http://tempuri.org/IDelivery/DeliverFTPResponse")]
        void DeliverFTP(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings, ConnectionSettings connectionSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelivery/DeliverMail", ReplyAction="http://tempuri.org/IDelivery/DeliverMailResponse")]
        void DeliverMail(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings, MailDocument mailDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelivery/DeliverMail2", ReplyAction="http://tempuri.org/IDelivery/DeliverMail2Response")]
        void DeliverMail2(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings, MailDocument mailDocument, int compressedType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelivery/DeliverFile", ReplyAction="http://tempuri.org/IDelivery/DeliverFileResponse")]
        FileData DeliverFile(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelivery/DeliverFiles", ReplyAction="http://tempuri.org/IDelivery/DeliverFilesResponse")]
        FileData[] DeliverFiles(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings, int compressedType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelivery/DeliverFileStreaming", ReplyAction="http://tempuri.org/IDelivery/DeliverFileStreamingResponse")]
        System.IO.Stream DeliverFileStreaming(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelivery/DeliverFileUrl", ReplyAction="http://tempuri.org/IDelivery/DeliverFileUrlResponse")]
        string DeliverFileUrl(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelivery/DeliverMailBase", ReplyAction="http://tempuri.org/IDelivery/DeliverMailBaseResponse")]
        void DeliverMailBase(string guidSession, MailDocument mailDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelivery/GetMailConfig", ReplyAction="http://tempuri.org/IDelivery/GetMailConfigResponse")]
        MailConfigsMailConfig[] GetMailConfig(string guidSession);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelivery/SaveMailConfig", ReplyAction="http://tempuri.org/IDelivery/SaveMailConfigResponse")]
        bool SaveMailConfig(string guidSession, MailConfigsMailConfig conToSave, SaveType saveType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelivery/ViewFileExplorer", ReplyAction="http://tempuri.org/IDelivery/ViewFileExplorerResponse")]
        string ViewFileExplorer(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelivery/GetPDF", ReplyAction="http://tempuri.org/IDelivery/GetPDFResponse")]
        string GetPDF(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelivery/SetFileExplorer", ReplyAction="http://tempuri.org/IDelivery/SetFileExplorerResponse")]
        string SetFileExplorer(string guidSession, string guidDocument, string pathFile);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelivery/ExportDocuments", ReplyAction="http://tempuri.org/IDelivery/ExportDocumentsResponse")]
        string ExportDocuments(string guidSession, string[] guidDocuments);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelivery/GetDocumentsSelectedDoctosDigitales", ReplyAction="http://tempuri.org/IDelivery/GetDocumentsSelectedDoctosDigitalesResponse")]
        string GetDocumentsSelectedDoctosDigitales(string guidSession, string[] guidDocuments, int option);
    }
}
