namespace TorvoTo.ReportingServices {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AddendasMGW10010MGW10008NOM10043 {
        
        private string dIASANTIGUEDADFieldField;
        
        private string eNVIADOFieldField;
        
        private string fECHAEMISIONFieldField;
        
        private string fECHAFINALPAGOFieldField;
        
        private string fECHAINICIALPAGOFieldField;
        
        private string fECHAINICIORELLABORALFieldField;
        
        private string fECHAPAGOFieldField;
        
        private string gUIDDOCUMENTODSLFieldField;
        
        private string gUIDDOCUMENTOFieldField;
        
        private string nUMDIASPAGADOSFieldField;
        
        private string sBCFieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dIASANTIGUEDADField {
            get {
                return this.dIASANTIGUEDADFieldField;
            }
            set {
                this.dIASANTIGUEDADFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string eNVIADOField {
            get {
                return this.eNVIADOFieldField;
            }
            set {
                this.eNVIADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHAEMISIONField {
            get {
                return this.fECHAEMISIONFieldField;
            }
            set {
                this.fECHAEMISIONFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHAFINALPAGOField {
            get {
                return this.fECHAFINALPAGOFieldField;
            }
            set {
                this.fECHAFINALPAGOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHAINICIALPAGOField {
            get {
                return this.fECHAINICIALPAGOFieldField;
            }
            set {
                this.fECHAINICIALPAGOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHAINICIORELLABORALField {
            get {
                return this.fECHAINICIORELLABORALFieldField;
            }
            set {
                this.fECHAINICIORELLABORALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHAPAGOField {
            get {
                return this.fECHAPAGOFieldField;
            }
            set {
                this.fECHAPAGOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gUIDDOCUMENTODSLField {
            get {
                return this.gUIDDOCUMENTODSLFieldField;
            }
            set {
                this.gUIDDOCUMENTODSLFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gUIDDOCUMENTOField {
            get {
                return this.gUIDDOCUMENTOFieldField;
            }
            set {
                this.gUIDDOCUMENTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nUMDIASPAGADOSField {
            get {
                return this.nUMDIASPAGADOSFieldField;
            }
            set {
                this.nUMDIASPAGADOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sBCField {
            get {
                return this.sBCFieldField;
            }
            set {
                this.sBCFieldField = value;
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
