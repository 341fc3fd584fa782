namespace TorvoTo.DigitalStorageDocStyleService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentFieldValues", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetDocumentFieldValuesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string guidSession;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string keyField;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string[] keyValueList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string[] fieldList;
        
        public GetDocumentFieldValuesRequest() {
        }
        
        public GetDocumentFieldValuesRequest(string guidSession, string keyField, string[] keyValueList, string[] fieldList) {
            this.guidSession = guidSession;
            this.keyField = keyField;
            this.keyValueList = keyValueList;
            this.fieldList = fieldList;
        }
    }
}
