namespace TorvoTo.ReportingServices {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AddendasMGW10010MGW10008NOMFUNCIONES {
        
        private string f_ATRBFieldField;
        
        private string f_ATRYFieldField;
        
        private string f_CASTFieldField;
        
        private string f_ENFGFieldField;
        
        private string f_ESNETOREPORTADOFieldField;
        
        private string f_FINJFieldField;
        
        private string f_HE1FieldField;
        
        private string f_HE2FieldField;
        
        private string f_HE3FieldField;
        
        private string f_HE4FieldField;
        
        private string f_HE5FieldField;
        
        private string f_INCFieldField;
        
        private string f_MATFieldField;
        
        private string f_NETOFieldField;
        
        private string f_PCSFieldField;
        
        private string f_PSSFieldField;
        
        private string f_RETFieldField;
        
        private string f_TOTALDEDUCCIONESFieldField;
        
        private string f_TOTALHORASTRABAJADASFieldField;
        
        private string f_TOTALPERCEPCIONESFieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_ATRBField {
            get {
                return this.f_ATRBFieldField;
            }
            set {
                this.f_ATRBFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_ATRYField {
            get {
                return this.f_ATRYFieldField;
            }
            set {
                this.f_ATRYFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_CASTField {
            get {
                return this.f_CASTFieldField;
            }
            set {
                this.f_CASTFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_ENFGField {
            get {
                return this.f_ENFGFieldField;
            }
            set {
                this.f_ENFGFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_ESNETOREPORTADOField {
            get {
                return this.f_ESNETOREPORTADOFieldField;
            }
            set {
                this.f_ESNETOREPORTADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_FINJField {
            get {
                return this.f_FINJFieldField;
            }
            set {
                this.f_FINJFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_HE1Field {
            get {
                return this.f_HE1FieldField;
            }
            set {
                this.f_HE1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_HE2Field {
            get {
                return this.f_HE2FieldField;
            }
            set {
                this.f_HE2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_HE3Field {
            get {
                return this.f_HE3FieldField;
            }
            set {
                this.f_HE3FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_HE4Field {
            get {
                return this.f_HE4FieldField;
            }
            set {
                this.f_HE4FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_HE5Field {
            get {
                return this.f_HE5FieldField;
            }
            set {
                this.f_HE5FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_INCField {
            get {
                return this.f_INCFieldField;
            }
            set {
                this.f_INCFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_MATField {
            get {
                return this.f_MATFieldField;
            }
            set {
                this.f_MATFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_NETOField {
            get {
                return this.f_NETOFieldField;
            }
            set {
                this.f_NETOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_PCSField {
            get {
                return this.f_PCSFieldField;
            }
            set {
                this.f_PCSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_PSSField {
            get {
                return this.f_PSSFieldField;
            }
            set {
                this.f_PSSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_RETField {
            get {
                return this.f_RETFieldField;
            }
            set {
                this.f_RETFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_TOTALDEDUCCIONESField {
            get {
                return this.f_TOTALDEDUCCIONESFieldField;
            }
            set {
                this.f_TOTALDEDUCCIONESFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_TOTALHORASTRABAJADASField {
            get {
                return this.f_TOTALHORASTRABAJADASFieldField;
            }
            set {
                this.f_TOTALHORASTRABAJADASFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_TOTALPERCEPCIONESField {
            get {
                return this.f_TOTALPERCEPCIONESFieldField;
            }
            set {
                this.f_TOTALPERCEPCIONESFieldField = value;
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
