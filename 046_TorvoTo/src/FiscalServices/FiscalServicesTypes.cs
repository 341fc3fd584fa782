namespace TorvoTo.FiscalServices {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Comprobante {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Comprobante1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Cancelacion {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class TimbreFiscalDigital {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class AdditionalNominas {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class MetadataChargingProcess {
        
        private string ReferenciaField;
        
        private string ObservacionesField;
        
        private string ResponsableField;
        
        private string ProcesoField;
        
        public string Referencia {
            get {
                return this.ReferenciaField;
            }
            set {
                this.ReferenciaField = value;
            }
        }
        
        public string Observaciones {
            get {
                return this.ObservacionesField;
            }
            set {
                this.ObservacionesField = value;
            }
        }
        
        public string Responsable {
            get {
                return this.ResponsableField;
            }
            set {
                this.ResponsableField = value;
            }
        }
        
        public string Proceso {
            get {
                return this.ProcesoField;
            }
            set {
                this.ProcesoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ValidationResult {
        
        private bool IsValidField;
        
        private string RFCIssuerField;
        
        private string DateIssueField;
        
        private string SerialField;
        
        private string NumberField;
        
        private ValidationItemResult[] ValidationItemResultField;
        
        public bool IsValid {
            get {
                return this.IsValidField;
            }
            set {
                this.IsValidField = value;
            }
        }
        
        public string RFCIssuer {
            get {
                return this.RFCIssuerField;
            }
            set {
                this.RFCIssuerField = value;
            }
        }
        
        public string DateIssue {
            get {
                return this.DateIssueField;
            }
            set {
                this.DateIssueField = value;
            }
        }
        
        public string Serial {
            get {
                return this.SerialField;
            }
            set {
                this.SerialField = value;
            }
        }
        
        public string Number {
            get {
                return this.NumberField;
            }
            set {
                this.NumberField = value;
            }
        }
        
        public ValidationItemResult[] ValidationItemResult {
            get {
                return this.ValidationItemResultField;
            }
            set {
                this.ValidationItemResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ValidationItemResult {
        
        private string codeValidationField;
        
        private string descriptionValidationField;
        
        private TypeValidationResult validationResultField;
        
        private string descriptionResultField;
        
        public string codeValidation {
            get {
                return this.codeValidationField;
            }
            set {
                this.codeValidationField = value;
            }
        }
        
        public string descriptionValidation {
            get {
                return this.descriptionValidationField;
            }
            set {
                this.descriptionValidationField = value;
            }
        }
        
        public TypeValidationResult validationResult {
            get {
                return this.validationResultField;
            }
            set {
                this.validationResultField = value;
            }
        }
        
        public string descriptionResult {
            get {
                return this.descriptionResultField;
            }
            set {
                this.descriptionResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ValidationDocument {
        
        private string GuidDocumentField;
        
        private string FileNameField;
        
        private bool IsValidField;
        
        private ValidationResult[] ResultField;
        
        public string GuidDocument {
            get {
                return this.GuidDocumentField;
            }
            set {
                this.GuidDocumentField = value;
            }
        }
        
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                this.FileNameField = value;
            }
        }
        
        public bool IsValid {
            get {
                return this.IsValidField;
            }
            set {
                this.IsValidField = value;
            }
        }
        
        public ValidationResult[] Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class QueueProgress {
        
        private string GuidQueueField;
        
        private string MessageField;
        
        private int PercentageField;
        
        public string GuidQueue {
            get {
                return this.GuidQueueField;
            }
            set {
                this.GuidQueueField = value;
            }
        }
        
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        public int Percentage {
            get {
                return this.PercentageField;
            }
            set {
                this.PercentageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class InformationList {
        
        private string IndexNameField;
        
        private string IndexAliasField;
        
        private string StatusIndexField;
        
        private string InfomationUpdateField;
        
        private string TimeStampField;
        
        private int PorcentAutoDownloadField;
        
        public string IndexName {
            get {
                return this.IndexNameField;
            }
            set {
                this.IndexNameField = value;
            }
        }
        
        public string IndexAlias {
            get {
                return this.IndexAliasField;
            }
            set {
                this.IndexAliasField = value;
            }
        }
        
        public string StatusIndex {
            get {
                return this.StatusIndexField;
            }
            set {
                this.StatusIndexField = value;
            }
        }
        
        public string InfomationUpdate {
            get {
                return this.InfomationUpdateField;
            }
            set {
                this.InfomationUpdateField = value;
            }
        }
        
        public string TimeStamp {
            get {
                return this.TimeStampField;
            }
            set {
                this.TimeStampField = value;
            }
        }
        
        public int PorcentAutoDownload {
            get {
                return this.PorcentAutoDownloadField;
            }
            set {
                this.PorcentAutoDownloadField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetDocument_XML", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetDocument_XMLRequest {
        
        public SetDocument_XMLRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetDocument_XMLResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetDocument_XMLResponse {
        
        public SetDocument_XMLResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetDocument_XML_SetMetadataChargingProcess", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetDocument_XML_SetMetadataChargingProcessRequest {
        
        public SetDocument_XML_SetMetadataChargingProcessRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetDocument_XML_SetMetadataChargingProcessResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetDocument_XML_SetMetadataChargingProcessResponse {
        
        public SetDocument_XML_SetMetadataChargingProcessResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetDocuments_out", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetDocuments_outRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string guidQueue;
        
        public SetDocuments_outRequest() {
        }
        
        public SetDocuments_outRequest(string guidQueue) {
            this.guidQueue = guidQueue;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetDocuments_outResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetDocuments_outResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string SetDocuments_outResult;
        
        public SetDocuments_outResponse() {
        }
        
        public SetDocuments_outResponse(string SetDocuments_outResult) {
            this.SetDocuments_outResult = SetDocuments_outResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetDocumentsMetadataStreaming_out", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetDocumentsMetadataStreaming_outRequest {
        
        public SetDocumentsMetadataStreaming_outRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetDocumentsMetadataStreaming_outResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetDocumentsMetadataStreaming_outResponse {
        
        public SetDocumentsMetadataStreaming_outResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocFieldsUniqueInPeriod", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetDocFieldsUniqueInPeriodRequest {
        
        public GetDocFieldsUniqueInPeriodRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocFieldsUniqueInPeriodResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetDocFieldsUniqueInPeriodResponse {
        
        public GetDocFieldsUniqueInPeriodResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocFieldsInPeriod", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetDocFieldsInPeriodRequest {
        
        public GetDocFieldsInPeriodRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocFieldsInPeriodResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetDocFieldsInPeriodResponse {
        
        public GetDocFieldsInPeriodResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DocumentsExist", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DocumentsExistRequest {
        
        public DocumentsExistRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DocumentsExistResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DocumentsExistResponse {
        
        public DocumentsExistResponse() {
        }
    }
}
