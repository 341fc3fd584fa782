namespace TorvoTo.ReportingServices {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10010MGWFACIVA {
        
        private string cFECHAFieldField;
        
        private string cFECHAVENCIMIENTOFieldField;
        
        private string cFOLIOFieldField;
        
        private string cNETOFieldField;
        
        private string cPENDIENTEFieldField;
        
        private string cSERIEDOCUMENTOFieldField;
        
        private string cTIPOCAMBIOFieldField;
        
        private string cTOTALFieldField;
        
        private string cTOTALUNIDADESFieldField;
        
        private string cUNIDADESPENDIENTESFieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cFECHAField {
            get {
                return this.cFECHAFieldField;
            }
            set {
                this.cFECHAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cFECHAVENCIMIENTOField {
            get {
                return this.cFECHAVENCIMIENTOFieldField;
            }
            set {
                this.cFECHAVENCIMIENTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cFOLIOField {
            get {
                return this.cFOLIOFieldField;
            }
            set {
                this.cFOLIOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNETOField {
            get {
                return this.cNETOFieldField;
            }
            set {
                this.cNETOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPENDIENTEField {
            get {
                return this.cPENDIENTEFieldField;
            }
            set {
                this.cPENDIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cSERIEDOCUMENTOField {
            get {
                return this.cSERIEDOCUMENTOFieldField;
            }
            set {
                this.cSERIEDOCUMENTOFieldField = value;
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
        public string cTOTALField {
            get {
                return this.cTOTALFieldField;
            }
            set {
                this.cTOTALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTOTALUNIDADESField {
            get {
                return this.cTOTALUNIDADESFieldField;
            }
            set {
                this.cTOTALUNIDADESFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cUNIDADESPENDIENTESField {
            get {
                return this.cUNIDADESPENDIENTESFieldField;
            }
            set {
                this.cUNIDADESPENDIENTESFieldField = value;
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
