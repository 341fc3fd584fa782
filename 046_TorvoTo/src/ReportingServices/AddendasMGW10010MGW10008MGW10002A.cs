namespace TorvoTo.ReportingServices {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10008MGW10002A {
        
        private string cCIUDADCLIENTEFieldField;
        
        private string cCODIGOPOSTALCLIENTEFieldField;
        
        private string cCOLONIACLIENTEFieldField;
        
        private string cDIRECCIONWEBCLIENTEFieldField;
        
        private string cEMAILCLIENTEFieldField;
        
        private string cESTADOCLIENTEFieldField;
        
        private string cMUNICIPIOCLIENTEFieldField;
        
        private string cNOMBRECALLECLIENTEFieldField;
        
        private string cNUMEROEXTERIORCLIENTEFieldField;
        
        private string cNUMEROINTERIORCLIENTEFieldField;
        
        private string cPAISCLIENTEFieldField;
        
        private string cTELEFONO1CLIENTEFieldField;
        
        private string cTELEFONO2CLIENTEFieldField;
        
        private string cTELEFONO3CLIENTEFieldField;
        
        private string cTELEFONO4CLIENTEFieldField;
        
        private string cTEXTOEXTRACLIENTEFieldField;
        
        private string fNOMBRECALLENUMEROCLIENTEFieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCIUDADCLIENTEField {
            get {
                return this.cCIUDADCLIENTEFieldField;
            }
            set {
                this.cCIUDADCLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCODIGOPOSTALCLIENTEField {
            get {
                return this.cCODIGOPOSTALCLIENTEFieldField;
            }
            set {
                this.cCODIGOPOSTALCLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCOLONIACLIENTEField {
            get {
                return this.cCOLONIACLIENTEFieldField;
            }
            set {
                this.cCOLONIACLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDIRECCIONWEBCLIENTEField {
            get {
                return this.cDIRECCIONWEBCLIENTEFieldField;
            }
            set {
                this.cDIRECCIONWEBCLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cEMAILCLIENTEField {
            get {
                return this.cEMAILCLIENTEFieldField;
            }
            set {
                this.cEMAILCLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cESTADOCLIENTEField {
            get {
                return this.cESTADOCLIENTEFieldField;
            }
            set {
                this.cESTADOCLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cMUNICIPIOCLIENTEField {
            get {
                return this.cMUNICIPIOCLIENTEFieldField;
            }
            set {
                this.cMUNICIPIOCLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBRECALLECLIENTEField {
            get {
                return this.cNOMBRECALLECLIENTEFieldField;
            }
            set {
                this.cNOMBRECALLECLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNUMEROEXTERIORCLIENTEField {
            get {
                return this.cNUMEROEXTERIORCLIENTEFieldField;
            }
            set {
                this.cNUMEROEXTERIORCLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNUMEROINTERIORCLIENTEField {
            get {
                return this.cNUMEROINTERIORCLIENTEFieldField;
            }
            set {
                this.cNUMEROINTERIORCLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPAISCLIENTEField {
            get {
                return this.cPAISCLIENTEFieldField;
            }
            set {
                this.cPAISCLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO1CLIENTEField {
            get {
                return this.cTELEFONO1CLIENTEFieldField;
            }
            set {
                this.cTELEFONO1CLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO2CLIENTEField {
            get {
                return this.cTELEFONO2CLIENTEFieldField;
            }
            set {
                this.cTELEFONO2CLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO3CLIENTEField {
            get {
                return this.cTELEFONO3CLIENTEFieldField;
            }
            set {
                this.cTELEFONO3CLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO4CLIENTEField {
            get {
                return this.cTELEFONO4CLIENTEFieldField;
            }
            set {
                this.cTELEFONO4CLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTEXTOEXTRACLIENTEField {
            get {
                return this.cTEXTOEXTRACLIENTEFieldField;
            }
            set {
                this.cTEXTOEXTRACLIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fNOMBRECALLENUMEROCLIENTEField {
            get {
                return this.fNOMBRECALLENUMEROCLIENTEFieldField;
            }
            set {
                this.fNOMBRECALLENUMEROCLIENTEFieldField = value;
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
