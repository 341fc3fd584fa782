namespace TorvoTo.RalvotorServices {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResponseEmpresaAfectarSaldosInventarios", Namespace="http://schemas.datacontract.org/2004/07/Dalriren.Com.Loader.Ralvotor")]
    [System.SerializableAttribute()]
    public partial class ResponseEmpresaAfectarSaldosInventarios : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aE01Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aE02Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aE03Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aE04Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aE05Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aE06Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aE07Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aE08Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aE09Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aE10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aE11Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aE12Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aE13Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aErroneosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aP01Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aP02Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aP03Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aP04Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aP05Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aP06Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aP07Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aP08Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aP09Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aP10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aP11Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aP12Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aP13Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aProcesadosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aRetornoField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aE01 {
            get {
                return this.aE01Field;
            }
            set {
                if ((this.aE01Field.Equals(value) != true)) {
                    this.aE01Field = value;
                    this.RaisePropertyChanged("aE01");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aE02 {
            get {
                return this.aE02Field;
            }
            set {
                if ((this.aE02Field.Equals(value) != true)) {
                    this.aE02Field = value;
                    this.RaisePropertyChanged("aE02");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aE03 {
            get {
                return this.aE03Field;
            }
            set {
                if ((this.aE03Field.Equals(value) != true)) {
                    this.aE03Field = value;
                    this.RaisePropertyChanged("aE03");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aE04 {
            get {
                return this.aE04Field;
            }
            set {
                if ((this.aE04Field.Equals(value) != true)) {
                    this.aE04Field = value;
                    this.RaisePropertyChanged("aE04");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aE05 {
            get {
                return this.aE05Field;
            }
            set {
                if ((this.aE05Field.Equals(value) != true)) {
                    this.aE05Field = value;
                    this.RaisePropertyChanged("aE05");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aE06 {
            get {
                return this.aE06Field;
            }
            set {
                if ((this.aE06Field.Equals(value) != true)) {
                    this.aE06Field = value;
                    this.RaisePropertyChanged("aE06");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aE07 {
            get {
                return this.aE07Field;
            }
            set {
                if ((this.aE07Field.Equals(value) != true)) {
                    this.aE07Field = value;
                    this.RaisePropertyChanged("aE07");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aE08 {
            get {
                return this.aE08Field;
            }
            set {
                if ((this.aE08Field.Equals(value) != true)) {
                    this.aE08Field = value;
                    this.RaisePropertyChanged("aE08");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aE09 {
            get {
                return this.aE09Field;
            }
            set {
                if ((this.aE09Field.Equals(value) != true)) {
                    this.aE09Field = value;
                    this.RaisePropertyChanged("aE09");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aE10 {
            get {
                return this.aE10Field;
            }
            set {
                if ((this.aE10Field.Equals(value) != true)) {
                    this.aE10Field = value;
                    this.RaisePropertyChanged("aE10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aE11 {
            get {
                return this.aE11Field;
            }
            set {
                if ((this.aE11Field.Equals(value) != true)) {
                    this.aE11Field = value;
                    this.RaisePropertyChanged("aE11");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aE12 {
            get {
                return this.aE12Field;
            }
            set {
                if ((this.aE12Field.Equals(value) != true)) {
                    this.aE12Field = value;
                    this.RaisePropertyChanged("aE12");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aE13 {
            get {
                return this.aE13Field;
            }
            set {
                if ((this.aE13Field.Equals(value) != true)) {
                    this.aE13Field = value;
                    this.RaisePropertyChanged("aE13");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aErroneos {
            get {
                return this.aErroneosField;
            }
            set {
                if ((this.aErroneosField.Equals(value) != true)) {
                    this.aErroneosField = value;
                    this.RaisePropertyChanged("aErroneos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aP01 {
            get {
                return this.aP01Field;
            }
            set {
                if ((this.aP01Field.Equals(value) != true)) {
                    this.aP01Field = value;
                    this.RaisePropertyChanged("aP01");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aP02 {
            get {
                return this.aP02Field;
            }
            set {
                if ((this.aP02Field.Equals(value) != true)) {
                    this.aP02Field = value;
                    this.RaisePropertyChanged("aP02");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aP03 {
            get {
                return this.aP03Field;
            }
            set {
                if ((this.aP03Field.Equals(value) != true)) {
                    this.aP03Field = value;
                    this.RaisePropertyChanged("aP03");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aP04 {
            get {
                return this.aP04Field;
            }
            set {
                if ((this.aP04Field.Equals(value) != true)) {
                    this.aP04Field = value;
                    this.RaisePropertyChanged("aP04");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aP05 {
            get {
                return this.aP05Field;
            }
            set {
                if ((this.aP05Field.Equals(value) != true)) {
                    this.aP05Field = value;
                    this.RaisePropertyChanged("aP05");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aP06 {
            get {
                return this.aP06Field;
            }
            set {
                if ((this.aP06Field.Equals(value) != true)) {
                    this.aP06Field = value;
                    this.RaisePropertyChanged("aP06");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aP07 {
            get {
                return this.aP07Field;
            }
            set {
                if ((this.aP07Field.Equals(value) != true)) {
                    this.aP07Field = value;
                    this.RaisePropertyChanged("aP07");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aP08 {
            get {
                return this.aP08Field;
            }
            set {
                if ((this.aP08Field.Equals(value) != true)) {
                    this.aP08Field = value;
                    this.RaisePropertyChanged("aP08");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aP09 {
            get {
                return this.aP09Field;
            }
            set {
                if ((this.aP09Field.Equals(value) != true)) {
                    this.aP09Field = value;
                    this.RaisePropertyChanged("aP09");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aP10 {
            get {
                return this.aP10Field;
            }
            set {
                if ((this.aP10Field.Equals(value) != true)) {
                    this.aP10Field = value;
                    this.RaisePropertyChanged("aP10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aP11 {
            get {
                return this.aP11Field;
            }
            set {
                if ((this.aP11Field.Equals(value) != true)) {
                    this.aP11Field = value;
                    this.RaisePropertyChanged("aP11");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aP12 {
            get {
                return this.aP12Field;
            }
            set {
                if ((this.aP12Field.Equals(value) != true)) {
                    this.aP12Field = value;
                    this.RaisePropertyChanged("aP12");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aP13 {
            get {
                return this.aP13Field;
            }
            set {
                if ((this.aP13Field.Equals(value) != true)) {
                    this.aP13Field = value;
                    this.RaisePropertyChanged("aP13");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aProcesados {
            get {
                return this.aProcesadosField;
            }
            set {
                if ((this.aProcesadosField.Equals(value) != true)) {
                    this.aProcesadosField = value;
                    this.RaisePropertyChanged("aProcesados");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aRetorno {
            get {
                return this.aRetornoField;
            }
            set {
                if ((this.aRetornoField.Equals(value) != true)) {
                    this.aRetornoField = value;
                    this.RaisePropertyChanged("aRetorno");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DoctoAlmacenDigital", Namespace="http://schemas.datacontract.org/2004/07/Dalriren.Com.Loader.Ralvotor")]
    [System.SerializableAttribute()]
    public partial class DoctoAlmacenDigital : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string aGuidIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aIdAlmacenDigitalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aIdDocumentoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aRetornoField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string aGuidID {
            get {
                return this.aGuidIDField;
            }
            set {
                if ((object.ReferenceEquals(this.aGuidIDField, value) != true)) {
                    this.aGuidIDField = value;
                    this.RaisePropertyChanged("aGuidID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aIdAlmacenDigital {
            get {
                return this.aIdAlmacenDigitalField;
            }
            set {
                if ((this.aIdAlmacenDigitalField.Equals(value) != true)) {
                    this.aIdAlmacenDigitalField = value;
                    this.RaisePropertyChanged("aIdAlmacenDigital");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aIdDocumento {
            get {
                return this.aIdDocumentoField;
            }
            set {
                if ((this.aIdDocumentoField.Equals(value) != true)) {
                    this.aIdDocumentoField = value;
                    this.RaisePropertyChanged("aIdDocumento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aRetorno {
            get {
                return this.aRetornoField;
            }
            set {
                if ((this.aRetornoField.Equals(value) != true)) {
                    this.aRetornoField = value;
                    this.RaisePropertyChanged("aRetorno");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResponseAbrirITabla", Namespace="http://schemas.datacontract.org/2004/07/Dalriren.Com.Loader.Ralvotor")]
    [System.SerializableAttribute()]
    public partial class ResponseAbrirITabla : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string aBufferNombreCortoCamposField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string aBufferNombreLargoCamposField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string aBufferRegistroField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string aBufferTamanoCamposField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string aBufferTipoCamposField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string aConfiguracionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aIndiceITField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string aIndicePrimarioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aNumeroCamposField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aRetornoField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string aBufferNombreCortoCampos {
            get {
                return this.aBufferNombreCortoCamposField;
            }
            set {
                if ((object.ReferenceEquals(this.aBufferNombreCortoCamposField, value) != true)) {
                    this.aBufferNombreCortoCamposField = value;
                    this.RaisePropertyChanged("aBufferNombreCortoCampos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string aBufferNombreLargoCampos {
            get {
                return this.aBufferNombreLargoCamposField;
            }
            set {
                if ((object.ReferenceEquals(this.aBufferNombreLargoCamposField, value) != true)) {
                    this.aBufferNombreLargoCamposField = value;
                    this.RaisePropertyChanged("aBufferNombreLargoCampos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string aBufferRegistro {
            get {
                return this.aBufferRegistroField;
            }
            set {
                if ((object.ReferenceEquals(this.aBufferRegistroField, value) != true)) {
                    this.aBufferRegistroField = value;
                    this.RaisePropertyChanged("aBufferRegistro");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string aBufferTamanoCampos {
            get {
                return this.aBufferTamanoCamposField;
            }
            set {
                if ((object.ReferenceEquals(this.aBufferTamanoCamposField, value) != true)) {
                    this.aBufferTamanoCamposField = value;
                    this.RaisePropertyChanged("aBufferTamanoCampos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string aBufferTipoCampos {
            get {
                return this.aBufferTipoCamposField;
            }
            set {
                if ((object.ReferenceEquals(this.aBufferTipoCamposField, value) != true)) {
                    this.aBufferTipoCamposField = value;
                    this.RaisePropertyChanged("aBufferTipoCampos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string aConfiguracion {
            get {
                return this.aConfiguracionField;
            }
            set {
                if ((object.ReferenceEquals(this.aConfiguracionField, value) != true)) {
                    this.aConfiguracionField = value;
                    this.RaisePropertyChanged("aConfiguracion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aIndiceIT {
            get {
                return this.aIndiceITField;
            }
            set {
                if ((this.aIndiceITField.Equals(value) != true)) {
                    this.aIndiceITField = value;
                    this.RaisePropertyChanged("aIndiceIT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string aIndicePrimario {
            get {
                return this.aIndicePrimarioField;
            }
            set {
                if ((object.ReferenceEquals(this.aIndicePrimarioField, value) != true)) {
                    this.aIndicePrimarioField = value;
                    this.RaisePropertyChanged("aIndicePrimario");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aNumeroCampos {
            get {
                return this.aNumeroCamposField;
            }
            set {
                if ((this.aNumeroCamposField.Equals(value) != true)) {
                    this.aNumeroCamposField = value;
                    this.RaisePropertyChanged("aNumeroCampos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aRetorno {
            get {
                return this.aRetornoField;
            }
            set {
                if ((this.aRetornoField.Equals(value) != true)) {
                    this.aRetornoField = value;
                    this.RaisePropertyChanged("aRetorno");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResponseArrCamposItabla", Namespace="http://schemas.datacontract.org/2004/07/Dalriren.Com.Loader.Ralvotor")]
    [System.SerializableAttribute()]
    public partial class ResponseArrCamposItabla : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string aArrCamposField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short aNumCamposField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aRetornoField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string aArrCampos {
            get {
                return this.aArrCamposField;
            }
            set {
                if ((object.ReferenceEquals(this.aArrCamposField, value) != true)) {
                    this.aArrCamposField = value;
                    this.RaisePropertyChanged("aArrCampos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short aNumCampos {
            get {
                return this.aNumCamposField;
            }
            set {
                if ((this.aNumCamposField.Equals(value) != true)) {
                    this.aNumCamposField = value;
                    this.RaisePropertyChanged("aNumCampos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aRetorno {
            get {
                return this.aRetornoField;
            }
            set {
                if ((this.aRetornoField.Equals(value) != true)) {
                    this.aRetornoField = value;
                    this.RaisePropertyChanged("aRetorno");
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
}
