namespace TorvoTo.ReportingServices {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10032 {
        
        private string cAGENCIAADUANAFieldField;
        
        private string cCOSTOFieldField;
        
        private string cFECHACADUCIDADFieldField;
        
        private string cFECHAFABRICACIONFieldField;
        
        private string cFECHAPEDIMENTOFieldField;
        
        private string cNUMADUANAFieldField;
        
        private string cNUMEROLOTEFieldField;
        
        private string cNUMEROSERIEFieldField;
        
        private string cPEDIMENTOFieldField;
        
        private string cTIPOCAMBIOFieldField;
        
        private string fFECHACADLOTEMOVTOFieldField;
        
        private string fFECHAFABLOTEMOVTOFieldField;
        
        private string fFECHAPEDIMMOVTOFieldField;
        
        private string fNUMEROLOTEMOVTOFieldField;
        
        private string fPEDIMENTOSMOVTOFieldField;
        
        private string valueFieldField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cAGENCIAADUANAField {
            get {
                return this.cAGENCIAADUANAFieldField;
            }
            set {
                this.cAGENCIAADUANAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCOSTOField {
            get {
                return this.cCOSTOFieldField;
            }
            set {
                this.cCOSTOFieldField = value;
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
        public string cNUMADUANAField {
            get {
                return this.cNUMADUANAFieldField;
            }
            set {
                this.cNUMADUANAFieldField = value;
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
        public string cNUMEROSERIEField {
            get {
                return this.cNUMEROSERIEFieldField;
            }
            set {
                this.cNUMEROSERIEFieldField = value;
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
        public string cTIPOCAMBIOField {
            get {
                return this.cTIPOCAMBIOFieldField;
            }
            set {
                this.cTIPOCAMBIOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fFECHACADLOTEMOVTOField {
            get {
                return this.fFECHACADLOTEMOVTOFieldField;
            }
            set {
                this.fFECHACADLOTEMOVTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fFECHAFABLOTEMOVTOField {
            get {
                return this.fFECHAFABLOTEMOVTOFieldField;
            }
            set {
                this.fFECHAFABLOTEMOVTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fFECHAPEDIMMOVTOField {
            get {
                return this.fFECHAPEDIMMOVTOFieldField;
            }
            set {
                this.fFECHAPEDIMMOVTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fNUMEROLOTEMOVTOField {
            get {
                return this.fNUMEROLOTEMOVTOFieldField;
            }
            set {
                this.fNUMEROLOTEMOVTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fPEDIMENTOSMOVTOField {
            get {
                return this.fPEDIMENTOSMOVTOFieldField;
            }
            set {
                this.fPEDIMENTOSMOVTOFieldField = value;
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
