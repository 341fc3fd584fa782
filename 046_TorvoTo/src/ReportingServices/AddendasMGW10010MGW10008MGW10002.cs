namespace TorvoTo.ReportingServices {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10008MGW10002 {
        
        private string cCODIGOCLIENTEFieldField;
        
        private string cCOMCOBROEXCEPCLIENTEFieldField;
        
        private string cCOMVENTAEXCEPCLIENTEFieldField;
        
        private string cCUENTAMENSAJERIAFieldField;
        
        private string cCURPFieldField;
        
        private string cDENCOMERCIALFieldField;
        
        private string cDIASCREDITOCLIENTEFieldField;
        
        private string cDIASCREDITOPROVEEDORFieldField;
        
        private string cESTATUSFieldField;
        
        private string cFECHAEXTRAFieldField;
        
        private string cIMPORTEEXTRA1FieldField;
        
        private string cIMPORTEEXTRA2FieldField;
        
        private string cIMPORTEEXTRA3FieldField;
        
        private string cIMPORTEEXTRA4FieldField;
        
        private string cIMPORTEEXTRA5FieldField;
        
        private string cINTERESMORATORIOFieldField;
        
        private string cLIMITECREDITOCLIENTEFieldField;
        
        private string cMENSAJERIAFieldField;
        
        private string cRAZONSOCIALFieldField;
        
        private string cREPLEGALFieldField;
        
        private string cRFCFieldField;
        
        private string cTEXTOEXTRA1FieldField;
        
        private string cTEXTOEXTRA2FieldField;
        
        private string cTEXTOEXTRA3FieldField;
        
        private string cTEXTOEXTRA4FieldField;
        
        private string cTEXTOEXTRA5FieldField;
        
        private string cTIPOCLIENTEFieldField;
        
        private string fMASCARILLAFieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCODIGOCLIENTEField {
            get {
                return this.cCODIGOCLIENTEFieldField;
            }
            set {
                this.cCODIGOCLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCOMCOBROEXCEPCLIENTEField {
            get {
                return this.cCOMCOBROEXCEPCLIENTEFieldField;
            }
            set {
                this.cCOMCOBROEXCEPCLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCOMVENTAEXCEPCLIENTEField {
            get {
                return this.cCOMVENTAEXCEPCLIENTEFieldField;
            }
            set {
                this.cCOMVENTAEXCEPCLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCUENTAMENSAJERIAField {
            get {
                return this.cCUENTAMENSAJERIAFieldField;
            }
            set {
                this.cCUENTAMENSAJERIAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCURPField {
            get {
                return this.cCURPFieldField;
            }
            set {
                this.cCURPFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDENCOMERCIALField {
            get {
                return this.cDENCOMERCIALFieldField;
            }
            set {
                this.cDENCOMERCIALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDIASCREDITOCLIENTEField {
            get {
                return this.cDIASCREDITOCLIENTEFieldField;
            }
            set {
                this.cDIASCREDITOCLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDIASCREDITOPROVEEDORField {
            get {
                return this.cDIASCREDITOPROVEEDORFieldField;
            }
            set {
                this.cDIASCREDITOPROVEEDORFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cESTATUSField {
            get {
                return this.cESTATUSFieldField;
            }
            set {
                this.cESTATUSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cFECHAEXTRAField {
            get {
                return this.cFECHAEXTRAFieldField;
            }
            set {
                this.cFECHAEXTRAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cIMPORTEEXTRA1Field {
            get {
                return this.cIMPORTEEXTRA1FieldField;
            }
            set {
                this.cIMPORTEEXTRA1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cIMPORTEEXTRA2Field {
            get {
                return this.cIMPORTEEXTRA2FieldField;
            }
            set {
                this.cIMPORTEEXTRA2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cIMPORTEEXTRA3Field {
            get {
                return this.cIMPORTEEXTRA3FieldField;
            }
            set {
                this.cIMPORTEEXTRA3FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cIMPORTEEXTRA4Field {
            get {
                return this.cIMPORTEEXTRA4FieldField;
            }
            set {
                this.cIMPORTEEXTRA4FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cIMPORTEEXTRA5Field {
            get {
                return this.cIMPORTEEXTRA5FieldField;
            }
            set {
                this.cIMPORTEEXTRA5FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cINTERESMORATORIOField {
            get {
                return this.cINTERESMORATORIOFieldField;
            }
            set {
                this.cINTERESMORATORIOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cLIMITECREDITOCLIENTEField {
            get {
                return this.cLIMITECREDITOCLIENTEFieldField;
            }
            set {
                this.cLIMITECREDITOCLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cMENSAJERIAField {
            get {
                return this.cMENSAJERIAFieldField;
            }
            set {
                this.cMENSAJERIAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cRAZONSOCIALField {
            get {
                return this.cRAZONSOCIALFieldField;
            }
            set {
                this.cRAZONSOCIALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cREPLEGALField {
            get {
                return this.cREPLEGALFieldField;
            }
            set {
                this.cREPLEGALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cRFCField {
            get {
                return this.cRFCFieldField;
            }
            set {
                this.cRFCFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTEXTOEXTRA1Field {
            get {
                return this.cTEXTOEXTRA1FieldField;
            }
            set {
                this.cTEXTOEXTRA1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTEXTOEXTRA2Field {
            get {
                return this.cTEXTOEXTRA2FieldField;
            }
            set {
                this.cTEXTOEXTRA2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTEXTOEXTRA3Field {
            get {
                return this.cTEXTOEXTRA3FieldField;
            }
            set {
                this.cTEXTOEXTRA3FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTEXTOEXTRA4Field {
            get {
                return this.cTEXTOEXTRA4FieldField;
            }
            set {
                this.cTEXTOEXTRA4FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTEXTOEXTRA5Field {
            get {
                return this.cTEXTOEXTRA5FieldField;
            }
            set {
                this.cTEXTOEXTRA5FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTIPOCLIENTEField {
            get {
                return this.cTIPOCLIENTEFieldField;
            }
            set {
                this.cTIPOCLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fMASCARILLAField {
            get {
                return this.fMASCARILLAFieldField;
            }
            set {
                this.fMASCARILLAFieldField = value;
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
