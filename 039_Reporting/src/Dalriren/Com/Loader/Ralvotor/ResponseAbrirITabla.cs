namespace Dalriren.Com.Loader.Ralvotor {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Representa la respuesta de la operación AbrirITabla.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResponseAbrirITabla", Namespace="http://schemas.datacontract.org/2004/07/Dalriren.Com.Loader.Ralvotor")]
    public partial class ResponseAbrirITabla : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string aBufferNombreCortoCamposField;
        
        private string aBufferNombreLargoCamposField;
        
        private string aBufferRegistroField;
        
        private string aBufferTamanoCamposField;
        
        private string aBufferTipoCamposField;
        
        private string aConfiguracionField;
        
        private int aIndiceITField;
        
        private string aIndicePrimarioField;
        
        private int aNumeroCamposField;
        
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
                this.aBufferNombreCortoCamposField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string aBufferNombreLargoCampos {
            get {
                return this.aBufferNombreLargoCamposField;
            }
            set {
                this.aBufferNombreLargoCamposField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string aBufferRegistro {
            get {
                return this.aBufferRegistroField;
            }
            set {
                this.aBufferRegistroField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string aBufferTamanoCampos {
            get {
                return this.aBufferTamanoCamposField;
            }
            set {
                this.aBufferTamanoCamposField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string aBufferTipoCampos {
            get {
                return this.aBufferTipoCamposField;
            }
            set {
                this.aBufferTipoCamposField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string aConfiguracion {
            get {
                return this.aConfiguracionField;
            }
            set {
                this.aConfiguracionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aIndiceIT {
            get {
                return this.aIndiceITField;
            }
            set {
                this.aIndiceITField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string aIndicePrimario {
            get {
                return this.aIndicePrimarioField;
            }
            set {
                this.aIndicePrimarioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aNumeroCampos {
            get {
                return this.aNumeroCamposField;
            }
            set {
                this.aNumeroCamposField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aRetorno {
            get {
                return this.aRetornoField;
            }
            set {
                this.aRetornoField = value;
            }
        }
    }
}
