namespace TorvoTo.ConfigurationServices {
    [System.Runtime.Serialization.DataContractAttribute(Name="entry", Namespace="http://schemas.datacontract.org/2004/07/DalrirenConfig")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class entry : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        private string descriptionFieldField;
        private string keyFieldField;
        private bool lockAttributesFieldField;
        private bool lockItemFieldField;
        private string valueFieldField;
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string descriptionField {
            get {
                return this.descriptionFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.descriptionFieldField, value) != true)) {
                    this.descriptionFieldField = value;
                    this.RaisePropertyChanged("descriptionField");
                }
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string keyField {
            get {
                return this.keyFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.keyFieldField, value) != true)) {
                    this.keyFieldField = value;
                    this.RaisePropertyChanged("keyField");
                }
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool lockAttributesField {
            get {
                return this.lockAttributesFieldField;
            }
            set {
                if ((this.lockAttributesFieldField.Equals(value) != true)) {
                    this.lockAttributesFieldField = value;
                    this.RaisePropertyChanged("lockAttributesField");
                }
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool lockItemField {
            get {
                return this.lockItemFieldField;
            }
            set {
                if ((this.lockItemFieldField.Equals(value) != true)) {
                    this.lockItemFieldField = value;
                    this.RaisePropertyChanged("lockItemField");
                }
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string valueField {
            get {
                return this.valueFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.valueFieldField, value) != true)) {
                    this.valueFieldField = value;
                    this.RaisePropertyChanged("valueField");
                }
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    /// <summary>
    /// <para>Defines the <see cref="ConfigurationClient" /> class which exposes a client endpoint to access the Windows Communication Foundation service.</para>
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ConfigurationClient : System.ServiceModel.ClientBase<TorvoTo.ConfigurationServices.IConfiguration>, TorvoTo.ConfigurationServices.IConfiguration {
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ConfigurationClient" /> class.</para>
        /// </summary>
        public ConfigurationClient() {
        }
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ConfigurationClient" /> class.</para>
        /// </summary>
        /// <param name="endpointConfigurationName">Configuration name.</param>
        public ConfigurationClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ConfigurationClient" /> class.</para>
        /// </summary>
        /// <param name="endpointConfigurationName">Configuration name.</param>
        /// <param name="remoteAddress">Remote Address.</param>
        public ConfigurationClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ConfigurationClient" /> class.</para>
        /// </summary>
        /// <param name="endpointConfigurationName">Configuration name.</param>
        /// <param name="remoteAddress">Remote Address.</param>
        public ConfigurationClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ConfigurationClient" /> class.</para>
        /// </summary>
        public ConfigurationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        public void Load(string componentName) {
            base.Channel.Load(componentName);
        }
        public System.Collections.Generic.Dictionary<string, TorvoTo.ConfigurationServices.entry> GetValues(string componentName, string sectionName) {
            return base.Channel.GetValues(componentName, sectionName);
        }
        public string GetValueToString(string componentName, string sectionName, string keyName) {
            return base.Channel.GetValueToString(componentName, sectionName, keyName);
        }
        public object GetValue(string componentName, string sectionName, string keyName) {
            return base.Channel.GetValue(componentName, sectionName, keyName);
        }
        public void Write(string componentName) {
            base.Channel.Write(componentName);
        }
        public void SetValues(string componentName, string sectionName, System.Collections.Generic.Dictionary<string, TorvoTo.ConfigurationServices.entry> values) {
            base.Channel.SetValues(componentName, sectionName, values);
        }
        public void Reload(string componentName) {
            base.Channel.Reload(componentName);
        }
        public string[] GetValidSections() {
            return base.Channel.GetValidSections();
        }
        public TorvoTo.ConfigurationServices.entry GetEntryValue(string componentName, string sectionName, string keyName) {
            return base.Channel.GetEntryValue(componentName, sectionName, keyName);
        }
    }
}
