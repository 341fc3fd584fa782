namespace TorvoTo.FiscalServices {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.sat.gob.mx/cfd/3")]
    public enum ComprobanteTipoDeComprobante {
        
        ingreso,
        
        egreso,
        
        traslado,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.sat.gob.mx/cfd/2")]
    public enum ComprobanteTipoDeComprobante1 {
        
        ingreso,
        
        egreso,
        
        traslado,
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="FiscalServices.IStampService")]
    public interface IStampService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/Stamping", ReplyAction="http://tempuri.org/IStampService/StampingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        string Stamping(string guidSession, string guidCertificate, string password, string guidDocument, FiscalServices.Comprobante comprobante, bool isDemo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/StampingBase", ReplyAction="http://tempuri.org/IStampService/StampingBaseResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        string StampingBase(string guidSession, string guidCertificate, string password, string guidDocument, FiscalServices.Comprobante comprobante, bool isDemo, FiscalServices.AdditionalNominas value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/Issue", ReplyAction="http://tempuri.org/IStampService/IssueResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        string Issue(string guidSession, string guidCertificate, string password, string guidDocument, FiscalServices.Comprobante1 comprobante);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/IssueBase", ReplyAction="http://tempuri.org/IStampService/IssueBaseResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        string IssueBase(string guidSession, string guidCertificate, string password, string guidDocument, FiscalServices.Comprobante1 comprobante);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/CancelStamping", ReplyAction="http://tempuri.org/IStampService/CancelStampingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        string CancelStamping(string guidSession, string guidCertificate, string password, FiscalServices.Cancelacion cancelacion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/CancelStampingBase", ReplyAction="http://tempuri.org/IStampService/CancelStampingBaseResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        string CancelStampingBase(string guidSession, string guidCertificate, string password, FiscalServices.Cancelacion cancelacion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/GetProgressSetDocuments", ReplyAction="http://tempuri.org/IStampService/GetProgressSetDocumentsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        QueueProgress GetProgressSetDocuments(string guidSession, string guidQueue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/GetCurrenPactDateTime", ReplyAction="http://tempuri.org/IStampService/GetCurrenPactDateTimeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        System.DateTime GetCurrenPactDateTime(string guidSession);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/GetOriginalString", ReplyAction="http://tempuri.org/IStampService/GetOriginalStringResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        string GetOriginalString(string guidSession, string guidDocument, FiscalServices.MetadataType documentType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/GetTimbre", ReplyAction="http://tempuri.org/IStampService/GetTimbreResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        FiscalServices.TimbreFiscalDigital GetTimbre(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/GetValidationDocument", ReplyAction="http://tempuri.org/IStampService/GetValidationDocumentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        FiscalServices.ValidationDocument GetValidationDocument(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/HasValidationDocument", ReplyAction="http://tempuri.org/IStampService/HasValidationDocumentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        bool HasValidationDocument(string guidSession, string guidDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/LockCertificate", ReplyAction="http://tempuri.org/IStampService/LockCertificateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void LockCertificate(string guidSession, string guidCertificate, bool lockDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/getStatusMetadataInfo", ReplyAction="http://tempuri.org/IStampService/getStatusMetadataInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        InformationList getStatusMetadataInfo(string NameList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/startDownloadList", ReplyAction="http://tempuri.org/IStampService/startDownloadListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        void startDownloadList(string NameList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/SetDocuments", ReplyAction="http://tempuri.org/IStampService/SetDocumentsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        string SetDocuments(string guidSession, string objectPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/SetDocumentsIssued", ReplyAction="http://tempuri.org/IStampService/SetDocumentsIssuedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        string SetDocumentsIssued(string guidSession, string objectPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/SetDocumentsWithStatus", ReplyAction="http://tempuri.org/IStampService/SetDocumentsWithStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        string SetDocumentsWithStatus(string guidSession, string objectPath, string metadataStatus);
        
        // CODEGEN: Generating message contract since the operation SetDocument_XML is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/SetDocument_XML", ReplyAction="http://tempuri.org/IStampService/SetDocument_XMLResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetDocument_XMLResponse SetDocument_XML(SetDocument_XMLRequest request);
        
        // CODEGEN: Generating message contract since the operation SetDocument_XML_SetMetadataChargingProcess is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/SetDocument_XML_SetMetadataChargingProcess", ReplyAction="http://tempuri.org/IStampService/SetDocument_XML_SetMetadataChargingProcessResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetDocument_XML_SetMetadataChargingProcessResponse SetDocument_XML_SetMetadataChargingProcess(SetDocument_XML_SetMetadataChargingProcessRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/SetDocuments_web", ReplyAction="http://tempuri.org/IStampService/SetDocuments_webResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        string SetDocuments_web(string guidSession, string objectPath, int isIssued, FiscalServices.MetadataChargingProcess metaData);
        
        // CODEGEN: Generating message contract since the operation SetDocuments_out is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/SetDocuments_out", ReplyAction="http://tempuri.org/IStampService/SetDocuments_outResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetDocuments_outResponse SetDocuments_out(SetDocuments_outRequest request);
        
        // CODEGEN: Generating message contract since the operation SetDocumentsMetadataStreaming_out is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/SetDocumentsMetadataStreaming_out", ReplyAction="http://tempuri.org/IStampService/SetDocumentsMetadataStreaming_outResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetDocumentsMetadataStreaming_outResponse SetDocumentsMetadataStreaming_out(SetDocumentsMetadataStreaming_outRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/SetDocumentsMetadataStreaming", ReplyAction="http://tempuri.org/IStampService/SetDocumentsMetadataStreamingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        string SetDocumentsMetadataStreaming(System.IO.Stream stream);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/ValidateCertificatePassword", ReplyAction="http://tempuri.org/IStampService/ValidateCertificatePasswordResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        bool ValidateCertificatePassword(string guidSession, string guidCertificate, string password, string rfc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/ValidateCertificatePasswordBase", ReplyAction="http://tempuri.org/IStampService/ValidateCertificatePasswordBaseResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        bool ValidateCertificatePasswordBase(string guidSession, string guidCertificate, string password, string rfc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/ValidateReceptionComprobante", ReplyAction="http://tempuri.org/IStampService/ValidateReceptionComprobanteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        FiscalServices.ValidationResult ValidateReceptionComprobante(string XmlComprobanteBase64, string RFC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/ValidateReceptionComprobanteIssued", ReplyAction="http://tempuri.org/IStampService/ValidateReceptionComprobanteIssuedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        FiscalServices.ValidationResult ValidateReceptionComprobanteIssued(string XmlComprobanteBase64, string RFC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/ValidateReceptionComprobanteWithoutValidation", ReplyAction="http://tempuri.org/IStampService/ValidateReceptionComprobanteWithoutValidationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        FiscalServices.ValidationResult ValidateReceptionComprobanteWithoutValidation(string XmlComprobanteBase64, string RFC);
        
        // CODEGEN: Generating message contract since the operation GetDocFieldsUniqueInPeriod is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/GetDocFieldsUniqueInPeriod", ReplyAction="http://tempuri.org/IStampService/GetDocFieldsUniqueInPeriodResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetDocFieldsUniqueInPeriodResponse GetDocFieldsUniqueInPeriod(GetDocFieldsUniqueInPeriodRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDocFieldsInPeriod is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/GetDocFieldsInPeriod", ReplyAction="http://tempuri.org/IStampService/GetDocFieldsInPeriodResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetDocFieldsInPeriodResponse GetDocFieldsInPeriod(GetDocFieldsInPeriodRequest request);
        
        // CODEGEN: Generating message contract since the operation DocumentsExist is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStampService/DocumentsExist", ReplyAction="http://tempuri.org/IStampService/DocumentsExistResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DocumentsExistResponse DocumentsExist(DocumentsExistRequest request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.britevex.com")]
    public enum MetadataType {
        
        NA,
        
        CFD,
        
        CFDI,
        
        Certificate,
        
        Metadata,
        
        Acuse,
        
        TimbreFiscal,
        
        ValidationResult,
        
        Other,
        
        Polizas,
        
        Balanza,
        
        CatalogoCuentas,
        
        Retenciones,
        
        AuxiliarFolios,
        
        AuxiliarCtas,
        
        DPIVA,
        
        CFD33cadClient,
        
        CFD33cadena,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum StatusQueue {
        
        Working,
        
        Failed,
        
        Finished,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    public enum TypeValidationResult {
        
        Error,
        
        Warning,
        
        OK,
        
        NA,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public enum UploadDocumentStatus {
        
        NA,
        
        SinEmitir,
        
        Emitido,
        
        Timbrado,
        
        Cancelado,
        
        Temporal,
        
        Recibido,
        
        PreCancelado,
    }
}
