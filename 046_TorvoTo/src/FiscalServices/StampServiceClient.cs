namespace TorvoTo.FiscalServices {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class StampServiceClient : System.ServiceModel.ClientBase<IStampService>, IStampService {
        
        public StampServiceClient() {
        }
        
        public StampServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public StampServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public StampServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public StampServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string Stamping(string guidSession, string guidCertificate, string password, string guidDocument, FiscalServices.Comprobante comprobante, bool isDemo) {
            return base.Channel.Stamping(guidSession, guidCertificate, password, guidDocument, comprobante, isDemo);
        }
        
        public string StampingBase(string guidSession, string guidCertificate, string password, string guidDocument, FiscalServices.Comprobante comprobante, bool isDemo, FiscalServices.AdditionalNominas value) {
            return base.Channel.StampingBase(guidSession, guidCertificate, password, guidDocument, comprobante, isDemo, value);
        }
        
        public string Issue(string guidSession, string guidCertificate, string password, string guidDocument, FiscalServices.Comprobante1 comprobante) {
            return base.Channel.Issue(guidSession, guidCertificate, password, guidDocument, comprobante);
        }
        
        public string IssueBase(string guidSession, string guidCertificate, string password, string guidDocument, FiscalServices.Comprobante1 comprobante) {
            return base.Channel.IssueBase(guidSession, guidCertificate, password, guidDocument, comprobante);
        }
        
        public string CancelStamping(string guidSession, string guidCertificate, string password, FiscalServices.Cancelacion cancelacion) {
            return base.Channel.CancelStamping(guidSession, guidCertificate, password, cancelacion);
        }
        
        public string CancelStampingBase(string guidSession, string guidCertificate, string password, FiscalServices.Cancelacion cancelacion) {
            return base.Channel.CancelStampingBase(guidSession, guidCertificate, password, cancelacion);
        }
        
        public QueueProgress GetProgressSetDocuments(string guidSession, string guidQueue) {
            return base.Channel.GetProgressSetDocuments(guidSession, guidQueue);
        }
        
        public System.DateTime GetCurrenPactDateTime(string guidSession) {
            return base.Channel.GetCurrenPactDateTime(guidSession);
        }
        
        public string GetOriginalString(string guidSession, string guidDocument, FiscalServices.MetadataType documentType) {
            return base.Channel.GetOriginalString(guidSession, guidDocument, documentType);
        }
        
        public FiscalServices.TimbreFiscalDigital GetTimbre(string guidSession, string guidDocument) {
            return base.Channel.GetTimbre(guidSession, guidDocument);
        }
        
        public FiscalServices.ValidationDocument GetValidationDocument(string guidSession, string guidDocument) {
            return base.Channel.GetValidationDocument(guidSession, guidDocument);
        }
        
        public bool HasValidationDocument(string guidSession, string guidDocument) {
            return base.Channel.HasValidationDocument(guidSession, guidDocument);
        }
        
        public void LockCertificate(string guidSession, string guidCertificate, bool lockDocument) {
            base.Channel.LockCertificate(guidSession, guidCertificate, lockDocument);
        }
        
        public InformationList getStatusMetadataInfo(string NameList) {
            return base.Channel.getStatusMetadataInfo(NameList);
        }
        
        public void startDownloadList(string NameList) {
            base.Channel.startDownloadList(NameList);
        }
        
        public string SetDocuments(string guidSession, string objectPath) {
            return base.Channel.SetDocuments(guidSession, objectPath);
        }
        
        public string SetDocumentsIssued(string guidSession, string objectPath) {
            return base.Channel.SetDocumentsIssued(guidSession, objectPath);
        }
        
        public string SetDocumentsWithStatus(string guidSession, string objectPath, string metadataStatus) {
            return base.Channel.SetDocumentsWithStatus(guidSession, objectPath, metadataStatus);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetDocument_XMLResponse IStampService.SetDocument_XML(SetDocument_XMLRequest request) {
            return base.Channel.SetDocument_XML(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetDocument_XML_SetMetadataChargingProcessResponse IStampService.SetDocument_XML_SetMetadataChargingProcess(SetDocument_XML_SetMetadataChargingProcessRequest request) {
            return base.Channel.SetDocument_XML_SetMetadataChargingProcess(request);
        }
        
        public string SetDocuments_web(string guidSession, string objectPath, int isIssued, FiscalServices.MetadataChargingProcess metaData) {
            return base.Channel.SetDocuments_web(guidSession, objectPath, isIssued, metaData);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetDocuments_outResponse IStampService.SetDocuments_out(SetDocuments_outRequest request) {
            return base.Channel.SetDocuments_out(request);
        }
        
        public string SetDocuments_out(string guidQueue) {
            SetDocuments_outRequest inValue = new SetDocuments_outRequest();
            inValue.guidQueue = guidQueue;
            SetDocuments_outResponse retVal = ((IStampService)(this)).SetDocuments_out(inValue);
            return retVal.SetDocuments_outResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetDocumentsMetadataStreaming_outResponse IStampService.SetDocumentsMetadataStreaming_out(SetDocumentsMetadataStreaming_outRequest request) {
            return base.Channel.SetDocumentsMetadataStreaming_out(request);
        }
        
        public string SetDocumentsMetadataStreaming(System.IO.Stream stream) {
            return base.Channel.SetDocumentsMetadataStreaming(stream);
        }
        
        public bool ValidateCertificatePassword(string guidSession, string guidCertificate, string password, string rfc) {
            return base.Channel.ValidateCertificatePassword(guidSession, guidCertificate, password, rfc);
        }
        
        public bool ValidateCertificatePasswordBase(string guidSession, string guidCertificate, string password, string rfc) {
            return base.Channel.ValidateCertificatePasswordBase(guidSession, guidCertificate, password, rfc);
        }
        
        public FiscalServices.ValidationResult ValidateReceptionComprobante(string XmlComprobanteBase64, string RFC) {
            return base.Channel.ValidateReceptionComprobante(XmlComprobanteBase64, RFC);
        }
        
        public FiscalServices.ValidationResult ValidateReceptionComprobanteIssued(string XmlComprobanteBase64, string RFC) {
            return base.Channel.ValidateReceptionComprobanteIssued(XmlComprobanteBase64, RFC);
        }
        
        public FiscalServices.ValidationResult ValidateReceptionComprobanteWithoutValidation(string XmlComprobanteBase64, string RFC) {
            return base.Channel.ValidateReceptionComprobanteWithoutValidation(XmlComprobanteBase64, RFC);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDocFieldsUniqueInPeriodResponse IStampService.GetDocFieldsUniqueInPeriod(GetDocFieldsUniqueInPeriodRequest request) {
            return base.Channel.GetDocFieldsUniqueInPeriod(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDocFieldsInPeriodResponse IStampService.GetDocFieldsInPeriod(GetDocFieldsInPeriodRequest request) {
            return base.Channel.GetDocFieldsInPeriod(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DocumentsExistResponse IStampService.DocumentsExist(DocumentsExistRequest request) {
            return base.Channel.DocumentsExist(request);
        }
    }
}
