namespace TorvoTo.ReportingServices {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10010MGW10020 {
        
        private string fCLASIFPROD1FieldField;
        
        private string fCLASIFPROD2FieldField;
        
        private string fCLASIFPROD3FieldField;
        
        private string fCLASIFPROD4FieldField;
        
        private string fCLASIFPROD5FieldField;
        
        private string fCLASIFPROD6FieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fCLASIFPROD1Field {
            get {
                return this.fCLASIFPROD1FieldField;
            }
            set {
                this.fCLASIFPROD1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fCLASIFPROD2Field {
            get {
                return this.fCLASIFPROD2FieldField;
            }
            set {
                this.fCLASIFPROD2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fCLASIFPROD3Field {
            get {
                return this.fCLASIFPROD3FieldField;
            }
            set {
                this.fCLASIFPROD3FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fCLASIFPROD4Field {
            get {
                return this.fCLASIFPROD4FieldField;
            }
            set {
                this.fCLASIFPROD4FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fCLASIFPROD5Field {
            get {
                return this.fCLASIFPROD5FieldField;
            }
            set {
                this.fCLASIFPROD5FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fCLASIFPROD6Field {
            get {
                return this.fCLASIFPROD6FieldField;
            }
            set {
                this.fCLASIFPROD6FieldField = value;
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
