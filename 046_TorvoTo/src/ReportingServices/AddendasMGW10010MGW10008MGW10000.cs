namespace TorvoTo.ReportingServices {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10008MGW10000 {
        
        private string cCFDIMPU01FieldField;
        
        private string cCFDIMPU02FieldField;
        
        private string cCFDIMPU03FieldField;
        
        private string cCFDIMPU04FieldField;
        
        private string cCFDIMPU05FieldField;
        
        private string cCURPEMPRESAFieldField;
        
        private string cFECDONATFieldField;
        
        private string cLEYENDON1FieldField;
        
        private string cLEYENDON2FieldField;
        
        private string cNOMBREDESCUENTOMOV1FieldField;
        
        private string cNOMBREDESCUENTOMOV2FieldField;
        
        private string cNOMBREDESCUENTOMOV3FieldField;
        
        private string cNOMBREDESCUENTOMOV4FieldField;
        
        private string cNOMBREDESCUENTOMOV5FieldField;
        
        private string cNOMBREEMPRESAFieldField;
        
        private string cNOMBREGASTO1FieldField;
        
        private string cNOMBREGASTO2FieldField;
        
        private string cNOMBREGASTO3FieldField;
        
        private string cNOMBREIMPUESTO1FieldField;
        
        private string cNOMBREIMPUESTO2FieldField;
        
        private string cNOMBREIMPUESTO3FieldField;
        
        private string cNOMBRERETENCION1FieldField;
        
        private string cNOMBRERETENCION2FieldField;
        
        private string cNUMDONATFieldField;
        
        private string cREGIMFISCFieldField;
        
        private string cREGISTROCAMARAFieldField;
        
        private string cREPRESENTANTELEGALFieldField;
        
        private string cRFCEMPRESAFieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCFDIMPU01Field {
            get {
                return this.cCFDIMPU01FieldField;
            }
            set {
                this.cCFDIMPU01FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCFDIMPU02Field {
            get {
                return this.cCFDIMPU02FieldField;
            }
            set {
                this.cCFDIMPU02FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCFDIMPU03Field {
            get {
                return this.cCFDIMPU03FieldField;
            }
            set {
                this.cCFDIMPU03FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCFDIMPU04Field {
            get {
                return this.cCFDIMPU04FieldField;
            }
            set {
                this.cCFDIMPU04FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCFDIMPU05Field {
            get {
                return this.cCFDIMPU05FieldField;
            }
            set {
                this.cCFDIMPU05FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCURPEMPRESAField {
            get {
                return this.cCURPEMPRESAFieldField;
            }
            set {
                this.cCURPEMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cFECDONATField {
            get {
                return this.cFECDONATFieldField;
            }
            set {
                this.cFECDONATFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cLEYENDON1Field {
            get {
                return this.cLEYENDON1FieldField;
            }
            set {
                this.cLEYENDON1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cLEYENDON2Field {
            get {
                return this.cLEYENDON2FieldField;
            }
            set {
                this.cLEYENDON2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBREDESCUENTOMOV1Field {
            get {
                return this.cNOMBREDESCUENTOMOV1FieldField;
            }
            set {
                this.cNOMBREDESCUENTOMOV1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBREDESCUENTOMOV2Field {
            get {
                return this.cNOMBREDESCUENTOMOV2FieldField;
            }
            set {
                this.cNOMBREDESCUENTOMOV2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBREDESCUENTOMOV3Field {
            get {
                return this.cNOMBREDESCUENTOMOV3FieldField;
            }
            set {
                this.cNOMBREDESCUENTOMOV3FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBREDESCUENTOMOV4Field {
            get {
                return this.cNOMBREDESCUENTOMOV4FieldField;
            }
            set {
                this.cNOMBREDESCUENTOMOV4FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBREDESCUENTOMOV5Field {
            get {
                return this.cNOMBREDESCUENTOMOV5FieldField;
            }
            set {
                this.cNOMBREDESCUENTOMOV5FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBREEMPRESAField {
            get {
                return this.cNOMBREEMPRESAFieldField;
            }
            set {
                this.cNOMBREEMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBREGASTO1Field {
            get {
                return this.cNOMBREGASTO1FieldField;
            }
            set {
                this.cNOMBREGASTO1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBREGASTO2Field {
            get {
                return this.cNOMBREGASTO2FieldField;
            }
            set {
                this.cNOMBREGASTO2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBREGASTO3Field {
            get {
                return this.cNOMBREGASTO3FieldField;
            }
            set {
                this.cNOMBREGASTO3FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBREIMPUESTO1Field {
            get {
                return this.cNOMBREIMPUESTO1FieldField;
            }
            set {
                this.cNOMBREIMPUESTO1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBREIMPUESTO2Field {
            get {
                return this.cNOMBREIMPUESTO2FieldField;
            }
            set {
                this.cNOMBREIMPUESTO2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBREIMPUESTO3Field {
            get {
                return this.cNOMBREIMPUESTO3FieldField;
            }
            set {
                this.cNOMBREIMPUESTO3FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBRERETENCION1Field {
            get {
                return this.cNOMBRERETENCION1FieldField;
            }
            set {
                this.cNOMBRERETENCION1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBRERETENCION2Field {
            get {
                return this.cNOMBRERETENCION2FieldField;
            }
            set {
                this.cNOMBRERETENCION2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNUMDONATField {
            get {
                return this.cNUMDONATFieldField;
            }
            set {
                this.cNUMDONATFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cREGIMFISCField {
            get {
                return this.cREGIMFISCFieldField;
            }
            set {
                this.cREGIMFISCFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cREGISTROCAMARAField {
            get {
                return this.cREGISTROCAMARAFieldField;
            }
            set {
                this.cREGISTROCAMARAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cREPRESENTANTELEGALField {
            get {
                return this.cREPRESENTANTELEGALFieldField;
            }
            set {
                this.cREPRESENTANTELEGALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cRFCEMPRESAField {
            get {
                return this.cRFCEMPRESAFieldField;
            }
            set {
                this.cRFCEMPRESAFieldField = value;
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
