namespace TorvoTo.ReportingServices {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010CFDVEHICULOS {
        
        private string aDUANAFieldField;
        
        private string cANTIDADFieldField;
        
        private string cLAVEVEHICULARFieldField;
        
        private string dESCRIPCIONFieldField;
        
        private string fECHAFieldField;
        
        private string iMPORTEFieldField;
        
        private string iNFORMACIONADUANERAFieldField;
        
        private string nOIDENTIFICACIONFieldField;
        
        private string nUMEROFieldField;
        
        private string uNIDADFieldField;
        
        private string vALORUNITARIOFieldField;
        
        private string vERSIONFieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string aDUANAField {
            get {
                return this.aDUANAFieldField;
            }
            set {
                this.aDUANAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cANTIDADField {
            get {
                return this.cANTIDADFieldField;
            }
            set {
                this.cANTIDADFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cLAVEVEHICULARField {
            get {
                return this.cLAVEVEHICULARFieldField;
            }
            set {
                this.cLAVEVEHICULARFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dESCRIPCIONField {
            get {
                return this.dESCRIPCIONFieldField;
            }
            set {
                this.dESCRIPCIONFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHAField {
            get {
                return this.fECHAFieldField;
            }
            set {
                this.fECHAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string iMPORTEField {
            get {
                return this.iMPORTEFieldField;
            }
            set {
                this.iMPORTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string iNFORMACIONADUANERAField {
            get {
                return this.iNFORMACIONADUANERAFieldField;
            }
            set {
                this.iNFORMACIONADUANERAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nOIDENTIFICACIONField {
            get {
                return this.nOIDENTIFICACIONFieldField;
            }
            set {
                this.nOIDENTIFICACIONFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nUMEROField {
            get {
                return this.nUMEROFieldField;
            }
            set {
                this.nUMEROFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string uNIDADField {
            get {
                return this.uNIDADFieldField;
            }
            set {
                this.uNIDADFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string vALORUNITARIOField {
            get {
                return this.vALORUNITARIOFieldField;
            }
            set {
                this.vALORUNITARIOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string vERSIONField {
            get {
                return this.vERSIONFieldField;
            }
            set {
                this.vERSIONFieldField = value;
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010CFDPRERDIAL {
        
        private string cUENTAPREDIALFieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cUENTAPREDIALField {
            get {
                return this.cUENTAPREDIALFieldField;
            }
            set {
                this.cUENTAPREDIALFieldField = value;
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010CFDEDUCATIVAS {
        
        private string aUTRVOEFieldField;
        
        private string cURPFieldField;
        
        private string nIVELEDUCATIVOFieldField;
        
        private string nOMBREALUMNOFieldField;
        
        private string rFCPAGOFieldField;
        
        private string vERSIONFieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string aUTRVOEField {
            get {
                return this.aUTRVOEFieldField;
            }
            set {
                this.aUTRVOEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cURPField {
            get {
                return this.cURPFieldField;
            }
            set {
                this.cURPFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nIVELEDUCATIVOField {
            get {
                return this.nIVELEDUCATIVOFieldField;
            }
            set {
                this.nIVELEDUCATIVOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nOMBREALUMNOField {
            get {
                return this.nOMBREALUMNOFieldField;
            }
            set {
                this.nOMBREALUMNOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rFCPAGOField {
            get {
                return this.rFCPAGOFieldField;
            }
            set {
                this.rFCPAGOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string vERSIONField {
            get {
                return this.vERSIONFieldField;
            }
            set {
                this.vERSIONFieldField = value;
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
