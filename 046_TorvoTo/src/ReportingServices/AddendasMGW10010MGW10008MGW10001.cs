namespace TorvoTo.ReportingServices {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10008MGW10001 {
        
        private string cCODIGOAGENTEFieldField;
        
        private string cCOMISIONCOBROAGENTEFieldField;
        
        private string cCOMISIONVENTAAGENTEFieldField;
        
        private string cFECHAEXTRAFieldField;
        
        private string cIMPORTEEXTRA1FieldField;
        
        private string cIMPORTEEXTRA2FieldField;
        
        private string cIMPORTEEXTRA3FieldField;
        
        private string cIMPORTEEXTRA4FieldField;
        
        private string cNOMBREAGENTEFieldField;
        
        private string cTEXTOEXTRA1FieldField;
        
        private string cTEXTOEXTRA2FieldField;
        
        private string cTEXTOEXTRA3FieldField;
        
        private string fMASCARILLAFieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCODIGOAGENTEField {
            get {
                return this.cCODIGOAGENTEFieldField;
            }
            set {
                this.cCODIGOAGENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCOMISIONCOBROAGENTEField {
            get {
                return this.cCOMISIONCOBROAGENTEFieldField;
            }
            set {
                this.cCOMISIONCOBROAGENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCOMISIONVENTAAGENTEField {
            get {
                return this.cCOMISIONVENTAAGENTEFieldField;
            }
            set {
                this.cCOMISIONVENTAAGENTEFieldField = value;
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
        public string cNOMBREAGENTEField {
            get {
                return this.cNOMBREAGENTEFieldField;
            }
            set {
                this.cNOMBREAGENTEFieldField = value;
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
