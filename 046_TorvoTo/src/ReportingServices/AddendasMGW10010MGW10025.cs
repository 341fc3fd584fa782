namespace TorvoTo.ReportingServices {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10025 {
        
        private string cADUANAFieldField;
        
        private string cFECHACADUCIDADFieldField;
        
        private string cFECHAFABRICACIONFieldField;
        
        private string cFECHAPEDIMENTOFieldField;
        
        private string cNUMEROLOTEFieldField;
        
        private string cPEDIMENTOFieldField;
        
        private string valueFieldField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cADUANAField {
            get {
                return this.cADUANAFieldField;
            }
            set {
                this.cADUANAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cFECHACADUCIDADField {
            get {
                return this.cFECHACADUCIDADFieldField;
            }
            set {
                this.cFECHACADUCIDADFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cFECHAFABRICACIONField {
            get {
                return this.cFECHAFABRICACIONFieldField;
            }
            set {
                this.cFECHAFABRICACIONFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cFECHAPEDIMENTOField {
            get {
                return this.cFECHAPEDIMENTOFieldField;
            }
            set {
                this.cFECHAPEDIMENTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNUMEROLOTEField {
            get {
                return this.cNUMEROLOTEFieldField;
            }
            set {
                this.cNUMEROLOTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPEDIMENTOField {
            get {
                return this.cPEDIMENTOFieldField;
            }
            set {
                this.cPEDIMENTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string valueField {
            get {
                return this.valueFieldField;
            }
            set {
                this.valueFieldField = value;
            }
        }
    }
}
