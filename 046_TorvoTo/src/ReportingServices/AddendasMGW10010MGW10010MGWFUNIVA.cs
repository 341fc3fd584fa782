namespace TorvoTo.ReportingServices {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10010MGWFUNIVA {
        
        private string fABONADOSOBREIVA10FieldField;
        
        private string fABONADOSOBREIVA15FieldField;
        
        private string fABONADOSOBREIVAOTROSFieldField;
        
        private string fABONADOSOBRENETO0FieldField;
        
        private string fABONADOSOBRENETO10FieldField;
        
        private string fABONADOSOBRENETO15FieldField;
        
        private string fABONADOSOBRENETOEXENTOFieldField;
        
        private string fABONADOSOBRENETOOTROSFieldField;
        
        private string fIMPORTEABONOFieldField;
        
        private string fIMPORTECARGOFieldField;
        
        private string fTOTALABONADO0FieldField;
        
        private string fTOTALABONADO10FieldField;
        
        private string fTOTALABONADO15FieldField;
        
        private string fTOTALABONADOEXENTOFieldField;
        
        private string fTOTALABONADOOTROSFieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fABONADOSOBREIVA10Field {
            get {
                return this.fABONADOSOBREIVA10FieldField;
            }
            set {
                this.fABONADOSOBREIVA10FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fABONADOSOBREIVA15Field {
            get {
                return this.fABONADOSOBREIVA15FieldField;
            }
            set {
                this.fABONADOSOBREIVA15FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fABONADOSOBREIVAOTROSField {
            get {
                return this.fABONADOSOBREIVAOTROSFieldField;
            }
            set {
                this.fABONADOSOBREIVAOTROSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fABONADOSOBRENETO0Field {
            get {
                return this.fABONADOSOBRENETO0FieldField;
            }
            set {
                this.fABONADOSOBRENETO0FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fABONADOSOBRENETO10Field {
            get {
                return this.fABONADOSOBRENETO10FieldField;
            }
            set {
                this.fABONADOSOBRENETO10FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fABONADOSOBRENETO15Field {
            get {
                return this.fABONADOSOBRENETO15FieldField;
            }
            set {
                this.fABONADOSOBRENETO15FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fABONADOSOBRENETOEXENTOField {
            get {
                return this.fABONADOSOBRENETOEXENTOFieldField;
            }
            set {
                this.fABONADOSOBRENETOEXENTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fABONADOSOBRENETOOTROSField {
            get {
                return this.fABONADOSOBRENETOOTROSFieldField;
            }
            set {
                this.fABONADOSOBRENETOOTROSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fIMPORTEABONOField {
            get {
                return this.fIMPORTEABONOFieldField;
            }
            set {
                this.fIMPORTEABONOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fIMPORTECARGOField {
            get {
                return this.fIMPORTECARGOFieldField;
            }
            set {
                this.fIMPORTECARGOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fTOTALABONADO0Field {
            get {
                return this.fTOTALABONADO0FieldField;
            }
            set {
                this.fTOTALABONADO0FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fTOTALABONADO10Field {
            get {
                return this.fTOTALABONADO10FieldField;
            }
            set {
                this.fTOTALABONADO10FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fTOTALABONADO15Field {
            get {
                return this.fTOTALABONADO15FieldField;
            }
            set {
                this.fTOTALABONADO15FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fTOTALABONADOEXENTOField {
            get {
                return this.fTOTALABONADOEXENTOFieldField;
            }
            set {
                this.fTOTALABONADOEXENTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fTOTALABONADOOTROSField {
            get {
                return this.fTOTALABONADOOTROSFieldField;
            }
            set {
                this.fTOTALABONADOOTROSFieldField = value;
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
