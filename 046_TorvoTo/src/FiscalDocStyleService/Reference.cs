namespace TorvoTo.FiscalDocStyleService {
    
    #region StampingDoctoDigitalRequest
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StampingDoctoDigital", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class StampingDoctoDigitalRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string sessionGuid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string rfc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string certificateGuid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string documentGuid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string fileStreamGuid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public bool isDemo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public MetadataType documentType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public StampingDoctoDigitalFinalStatus finalStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public string appComment;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        public string appKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=11)]
        public string fileName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=12)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfString")]
        [System.Xml.Serialization.XmlArrayItemAttribute(NestingLevel=1)]
        public string[][] extraData;
        
        public StampingDoctoDigitalRequest() {
        }
        
        public StampingDoctoDigitalRequest(string sessionGuid, string rfc, string certificateGuid, string password, string documentGuid, string fileStreamGuid, bool isDemo, MetadataType documentType, StampingDoctoDigitalFinalStatus finalStatus, string appComment, string appKey, string fileName, string[][] extraData) {
            this.sessionGuid = sessionGuid;
            this.rfc = rfc;
            this.certificateGuid = certificateGuid;
            this.password = password;
            this.documentGuid = documentGuid;
            this.fileStreamGuid = fileStreamGuid;
            this.isDemo = isDemo;
            this.documentType = documentType;
            this.finalStatus = finalStatus;
            this.appComment = appComment;
            this.appKey = appKey;
            this.fileName = fileName;
            this.extraData = extraData;
        }
    }
    #endregion
    #region StampingDoctoDigitalResponse
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StampingDoctoDigitalResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class StampingDoctoDigitalResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string StampingDoctoDigitalResult;
        
        public StampingDoctoDigitalResponse() {
        }
        
        public StampingDoctoDigitalResponse(string StampingDoctoDigitalResult) {
            this.StampingDoctoDigitalResult = StampingDoctoDigitalResult;
        }
    }
    #endregion
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class StampServiceDocStyleClient : System.ServiceModel.ClientBase<IStampServiceDocStyle>, IStampServiceDocStyle {
        
        public StampServiceDocStyleClient() {
        }
        
        public StampServiceDocStyleClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public StampServiceDocStyleClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public StampServiceDocStyleClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public StampServiceDocStyleClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string StampingByString(string guidSession, string guidCertificate, string password, string guidDocument, string strComprobante, bool isDemo) {
            return base.Channel.StampingByString(guidSession, guidCertificate, password, guidDocument, strComprobante, isDemo);
        }
        
        public string StampDocument(string xmlParams) {
            return base.Channel.StampDocument(xmlParams);
        }
        
        public string GetTimbreItems(string xmlParams) {
            return base.Channel.GetTimbreItems(xmlParams);
        }
        
        public string StampingAditionalByString(string guidSession, string guidCertificate, string password, string guidDocument, string strComprobante, bool isDemo, AdditionalNominas value) {
            return base.Channel.StampingAditionalByString(guidSession, guidCertificate, password, guidDocument, strComprobante, isDemo, value);
        }
        
        public string StampingAditionalByString2(string guidSession, string guidCertificate, string password, string guidDocument, string strComprobante, bool isDemo, AdditionalNominas2 strValue) {
            return base.Channel.StampingAditionalByString2(guidSession, guidCertificate, password, guidDocument, strComprobante, isDemo, strValue);
        }
        
        public string StampingAccounting(string guidSession, string guidCertificate, string password, string guidDocument, PolizasDALRIREN comprobanteDALRIREN, bool isDemo, AdditionalAccounting additionalAccounting) {
            return base.Channel.StampingAccounting(guidSession, guidCertificate, password, guidDocument, comprobanteDALRIREN, isDemo, additionalAccounting);
        }
        
        public string StampingBriefAccounting(string guidSession, string guidCertificate, string password, string guidDocument, BalanzaDALRIREN comprobanteDALRIREN, bool isDemo, AdditionalAccounting additionalAccounting) {
            return base.Channel.StampingBriefAccounting(guidSession, guidCertificate, password, guidDocument, comprobanteDALRIREN, isDemo, additionalAccounting);
        }
        
        public string StampingAccountingCatalog(string guidSession, string guidCertificate, string password, string guidDocument, CatalogoDALRIREN comprobante, bool isDemo, AdditionalAccounting additionalAccounting) {
            return base.Channel.StampingAccountingCatalog(guidSession, guidCertificate, password, guidDocument, comprobante, isDemo, additionalAccounting);
        }
        
        public string StampingRetenciones(string guidSession, string guidCertificate, string password, string guidDocument, RetencionesDALRIREN comprobanteDALRIREN, bool isDemo, string xmlComplemento) {
            return base.Channel.StampingRetenciones(guidSession, guidCertificate, password, guidDocument, comprobanteDALRIREN, isDemo, xmlComplemento);
        }
        
        public string StampingAccounting_1_1(string guidSession, string guidCertificate, string password, string guidDocument, PolizasDALRIREN_1_1 comprobanteDALRIREN, bool isDemo, AdditionalAccounting additionalAccounting, StampingAccounting_1_1FinalStatus finalStatus) {
            return base.Channel.StampingAccounting_1_1(guidSession, guidCertificate, password, guidDocument, comprobanteDALRIREN, isDemo, additionalAccounting, finalStatus);
        }
        
        public string StampingAccounting_1_3(string guidSession, string guidCertificate, string password, string guidDocument, PolizasDALRIREN_1_3 comprobanteDALRIREN, bool isDemo, AdditionalAccounting additionalAccounting, StampingAccounting_1_3FinalStatus finalStatus) {
            return base.Channel.StampingAccounting_1_3(guidSession, guidCertificate, password, guidDocument, comprobanteDALRIREN, isDemo, additionalAccounting, finalStatus);
        }
        
        public string StampingBriefAccounting_1_1(string guidSession, string guidCertificate, string password, string guidDocument, BalanzaDALRIREN_1_1 comprobanteDALRIREN, bool isDemo, AdditionalAccounting additionalAccounting, StampingBriefAccounting_1_1FinalStatus finalStatus) {
            return base.Channel.StampingBriefAccounting_1_1(guidSession, guidCertificate, password, guidDocument, comprobanteDALRIREN, isDemo, additionalAccounting, finalStatus);
        }
        
        public string StampingBriefAccounting_1_3(string guidSession, string guidCertificate, string password, string guidDocument, BalanzaDALRIREN_1_3 comprobanteDALRIREN, bool isDemo, AdditionalAccounting additionalAccounting, StampingBriefAccounting_1_3FinalStatus finalStatus) {
            return base.Channel.StampingBriefAccounting_1_3(guidSession, guidCertificate, password, guidDocument, comprobanteDALRIREN, isDemo, additionalAccounting, finalStatus);
        }
        
        public string StampingAccountingCatalog_1_1(string guidSession, string guidCertificate, string password, string guidDocument, CatalogoDALRIREN_1_1 comprobanteDALRIREN, bool isDemo, AdditionalAccounting additionalAccounting, StampingAccountingCatalog_1_1FinalStatus finalStatus) {
            return base.Channel.StampingAccountingCatalog_1_1(guidSession, guidCertificate, password, guidDocument, comprobanteDALRIREN, isDemo, additionalAccounting, finalStatus);
        }
        
        public string StampingAccountingCatalog_1_3(string guidSession, string guidCertificate, string password, string guidDocument, CatalogoDALRIREN_1_3 comprobanteDALRIREN, bool isDemo, AdditionalAccounting additionalAccounting, StampingAccountingCatalog_1_3FinalStatus finalStatus) {
            return base.Channel.StampingAccountingCatalog_1_3(guidSession, guidCertificate, password, guidDocument, comprobanteDALRIREN, isDemo, additionalAccounting, finalStatus);
        }
        
        public string StampingAuxiliarCtas(string guidSession, string guidCertificate, string password, string guidDocument, AuxiliarCtasDALRIREN comprobanteDALRIREN, bool isDemo, AdditionalAccounting additionalAccounting, StampingAuxiliarCtasFinalStatus finalStatus) {
            return base.Channel.StampingAuxiliarCtas(guidSession, guidCertificate, password, guidDocument, comprobanteDALRIREN, isDemo, additionalAccounting, finalStatus);
        }
        
        public string StampingAuxiliarCtas_1_3(string guidSession, string guidCertificate, string password, string guidDocument, AuxiliarCtasDALRIREN_1_3 comprobanteDALRIREN, bool isDemo, AdditionalAccounting additionalAccounting, StampingAuxiliarCtas_1_3FinalStatus finalStatus) {
            return base.Channel.StampingAuxiliarCtas_1_3(guidSession, guidCertificate, password, guidDocument, comprobanteDALRIREN, isDemo, additionalAccounting, finalStatus);
        }
        
        public string StampingAuxiliarFolios(string guidSession, string guidCertificate, string password, string guidDocument, RepAuxFolDALRIREN comprobanteDALRIREN, bool isDemo, AdditionalAccounting additionalAccounting, StampingAuxiliarFoliosFinalStatus finalStatus) {
            return base.Channel.StampingAuxiliarFolios(guidSession, guidCertificate, password, guidDocument, comprobanteDALRIREN, isDemo, additionalAccounting, finalStatus);
        }
        
        public string StampingAuxiliarFolios_1_3(string guidSession, string guidCertificate, string password, string guidDocument, RepAuxFolDALRIREN_1_3 comprobanteDALRIREN, bool isDemo, AdditionalAccounting additionalAccounting, StampingAuxiliarFolios_1_3FinalStatus finalStatus) {
            return base.Channel.StampingAuxiliarFolios_1_3(guidSession, guidCertificate, password, guidDocument, comprobanteDALRIREN, isDemo, additionalAccounting, finalStatus);
        }
        
        public string SendDoctoDigitalStream(System.IO.Stream stream) {
            return base.Channel.SendDoctoDigitalStream(stream);
        }
        
        public string StampingDoctoDigital_1_0(string guidSession, string guidCertificate, string password, string guidDocument, string guidFileStream, bool isDemo, AdditionalAccounting additionalAccounting, MetadataType documentType, StampingDoctoDigital_1_0FinalStatus finalStatus) {
            return base.Channel.StampingDoctoDigital_1_0(guidSession, guidCertificate, password, guidDocument, guidFileStream, isDemo, additionalAccounting, documentType, finalStatus);
        }
        
        public string Stamping(string guidSession, string guidCertificate, string password, string guidDocument, Comprobante comprobante, bool isDemo) {
            return base.Channel.Stamping(guidSession, guidCertificate, password, guidDocument, comprobante, isDemo);
        }
        
        public System.DateTime GetCurrenPactDateTime(string guidSession) {
            return base.Channel.GetCurrenPactDateTime(guidSession);
        }
        
        public System.DateTime GetCurrenPactDateTimeRetenciones(string guidSession) {
            return base.Channel.GetCurrenPactDateTimeRetenciones(guidSession);
        }
        
        public TimbreFiscalDigital GetTimbre(string guidSession, string guidDocument) {
            return base.Channel.GetTimbre(guidSession, guidDocument);
        }
        
        public void RelateSessionWorker() {
            base.Channel.RelateSessionWorker();
        }
        
        public string GetOriginalString(string guidSession, string guidDocument, MetadataType documentType) {
            return base.Channel.GetOriginalString(guidSession, guidDocument, documentType);
        }
        
        public bool ValidateCertificatePassword(string guidSession, string guidCertificate, string password, string rfc) {
            return base.Channel.ValidateCertificatePassword(guidSession, guidCertificate, password, rfc);
        }
        
        public string CancelStamping(string guidSession, string guidCertificate, string password, Cancelacion cancelacion) {
            return base.Channel.CancelStamping(guidSession, guidCertificate, password, cancelacion);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StampingDoctoDigitalResponse IStampServiceDocStyle.StampingDoctoDigital(StampingDoctoDigitalRequest request) {
            return base.Channel.StampingDoctoDigital(request);
        }
        
        public string StampingDoctoDigital(string sessionGuid, string rfc, string certificateGuid, string password, string documentGuid, string fileStreamGuid, bool isDemo, MetadataType documentType, StampingDoctoDigitalFinalStatus finalStatus, string appComment, string appKey, string fileName, string[][] extraData) {
            StampingDoctoDigitalRequest inValue = new StampingDoctoDigitalRequest();
            inValue.sessionGuid = sessionGuid;
            inValue.rfc = rfc;
            inValue.certificateGuid = certificateGuid;
            inValue.password = password;
            inValue.documentGuid = documentGuid;
            inValue.fileStreamGuid = fileStreamGuid;
            inValue.isDemo = isDemo;
            inValue.documentType = documentType;
            inValue.finalStatus = finalStatus;
            inValue.appComment = appComment;
            inValue.appKey = appKey;
            inValue.fileName = fileName;
            inValue.extraData = extraData;
            StampingDoctoDigitalResponse retVal = ((IStampServiceDocStyle)(this)).StampingDoctoDigital(inValue);
            return retVal.StampingDoctoDigitalResult;
        }
        
        public DoctoDigitalStatusRemove[] RemoveDocQueue(string sessionGuid, string[] guidsDoctos) {
            return base.Channel.RemoveDocQueue(sessionGuid, guidsDoctos);
        }
        
        public DoctoDigitalStatusResult[] GetDoctoDigitalStatusList(string sessionGuid, string rfc, DoctoDigitalStatusParameters[] parametersList) {
            return base.Channel.GetDoctoDigitalStatusList(sessionGuid, rfc, parametersList);
        }
        
        public ResultadoCancelacion CancelStampingRetencion(string guidSession, string guidCertificate, string password, Cancelacion cancelacion) {
            return base.Channel.CancelStampingRetencion(guidSession, guidCertificate, password, cancelacion);
        }
        
        public string CancelStampingDocument(string CancelDocumentParams) {
            return base.Channel.CancelStampingDocument(CancelDocumentParams);
        }
        
        public ResultadoConsultaFolio SeguimientoCancelacionRetencion(string rfc, string Folio, string guidSession) {
            return base.Channel.SeguimientoCancelacionRetencion(rfc, Folio, guidSession);
        }
        
        public ValidationDocument[] SetDocument_XML_SetMetadataChargingProcess(string guidSession, UploadDocument document, MetadataChargingProcess metaData) {
            return base.Channel.SetDocument_XML_SetMetadataChargingProcess(guidSession, document, metaData);
        }
        
        public bool updateXML(string xpath, string attributeValue, string attributeName, string docguid, string guidSession) {
            return base.Channel.updateXML(xpath, attributeValue, attributeName, docguid, guidSession);
        }
        
        public string AdditionalServices(string documentParams, string requestServiceParams) {
            return base.Channel.AdditionalServices(documentParams, requestServiceParams);
        }
        
        public string GetUrlCaptcha(string urlRequest) {
            return base.Channel.GetUrlCaptcha(urlRequest);
        }
    }
}
