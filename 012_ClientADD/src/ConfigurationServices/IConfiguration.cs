namespace TorvoTo.ConfigurationServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ConfigurationServices.IConfiguration")]
    public interface IConfiguration {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfiguration/Load", ReplyAction="http://tempuri.org/IConfiguration/LoadResponse")]
        void Load(string componentName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfiguration/GetValues", ReplyAction="http://tempuri.org/IConfiguration/GetValuesResponse")]
        System.Collections.Generic.Dictionary<string, TorvoTo.ConfigurationServices.entry> GetValues(string componentName, string sectionName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfiguration/GetValueToString", ReplyAction="http://tempuri.org/IConfiguration/GetValueToStringResponse")]
        string GetValueToString(string componentName, string sectionName, string keyName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfiguration/GetValue", ReplyAction="http://tempuri.org/IConfiguration/GetValueResponse")]
        object GetValue(string componentName, string sectionName, string keyName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfiguration/Write", ReplyAction="http://tempuri.org/IConfiguration/WriteResponse")]
        void Write(string componentName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfiguration/SetValues", ReplyAction="http://tempuri.org/IConfiguration/SetValuesResponse")]
        void SetValues(string componentName, string sectionName, System.Collections.Generic.Dictionary<string, TorvoTo.ConfigurationServices.entry> values);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfiguration/Reload", ReplyAction="http://tempuri.org/IConfiguration/ReloadResponse")]
        void Reload(string componentName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfiguration/GetValidSections", ReplyAction="http://tempuri.org/IConfiguration/GetValidSectionsResponse")]
        string[] GetValidSections();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfiguration/GetEntryValue", ReplyAction="http://tempuri.org/IConfiguration/GetEntryValueResponse")]
        TorvoTo.ConfigurationServices.entry GetEntryValue(string componentName, string sectionName, string keyName);
    }
}
