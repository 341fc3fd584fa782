namespace TorvoTo.DeliveryServices {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DeliveryClient : System.ServiceModel.ClientBase<IDelivery>, IDelivery {
        
        public DeliveryClient() {
        }
        
        public DeliveryClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DeliveryClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DeliveryClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DeliveryClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void DeliverFTP(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings, ConnectionSettings connectionSettings) {
            base.Channel.DeliverFTP(guidSession, guidDocument, documents, templateInfo, fixSettings, connectionSettings);
        }
        
        public void DeliverMail(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings, MailDocument mailDocument) {
            base.Channel.DeliverMail(guidSession, guidDocument, documents, templateInfo, fixSettings, mailDocument);
        }
        
        public void DeliverMail2(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings, MailDocument mailDocument, int compressedType) {
            base.Channel.DeliverMail2(guidSession, guidDocument, documents, templateInfo, fixSettings, mailDocument, compressedType);
        }
        
        public FileData DeliverFile(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings) {
            return base.Channel.DeliverFile(guidSession, guidDocument, documents, templateInfo, fixSettings);
        }
        
        public FileData[] DeliverFiles(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings, int compressedType) {
            return base.Channel.DeliverFiles(guidSession, guidDocument, documents, templateInfo, fixSettings, compressedType);
        }
        
        public System.IO.Stream DeliverFileStreaming(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings) {
            return base.Channel.DeliverFileStreaming(guidSession, guidDocument, documents, templateInfo, fixSettings);
        }
        
        public string DeliverFileUrl(string guidSession, string guidDocument, DocumentType[] documents, TemplateInfo templateInfo, FixSettings fixSettings) {
            return base.Channel.DeliverFileUrl(guidSession, guidDocument, documents, templateInfo, fixSettings);
        }
        
        public void DeliverMailBase(string guidSession, MailDocument mailDocument) {
            base.Channel.DeliverMailBase(guidSession, mailDocument);
        }
        
        public MailConfigsMailConfig[] GetMailConfig(string guidSession) {
            return base.Channel.GetMailConfig(guidSession);
        }
        
        public bool SaveMailConfig(string guidSession, MailConfigsMailConfig conToSave, SaveType saveType) {
            return base.Channel.SaveMailConfig(guidSession, conToSave, saveType);
        }
        
        public string ViewFileExplorer(string guidSession, string guidDocument) {
            return base.Channel.ViewFileExplorer(guidSession, guidDocument);
        }
        
        public string GetPDF(string guidSession, string guidDocument) {
            return base.Channel.GetPDF(guidSession, guidDocument);
        }
        
        public string SetFileExplorer(string guidSession, string guidDocument, string pathFile) {
            return base.Channel.SetFileExplorer(guidSession, guidDocument, pathFile);
        }
        
        public string ExportDocuments(string guidSession, string[] guidDocuments) {
            return base.Channel.ExportDocuments(guidSession, guidDocuments);
        }
        
        public string GetDocumentsSelectedDoctosDigitales(string guidSession, string[] guidDocuments, int option) {
            return base.Channel.GetDocumentsSelectedDoctosDigitales(guidSession, guidDocuments, option);
        }
    }
}
