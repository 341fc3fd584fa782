namespace TorvoTo.ReportingServices {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010NOM10008 {
        
        private string dIMPORTE1FieldField;
        
        private string dIMPORTE1REPORTADOFieldField;
        
        private string dIMPORTE2FieldField;
        
        private string dIMPORTE2REPORTADOFieldField;
        
        private string dIMPORTE3FieldField;
        
        private string dIMPORTE3REPORTADOFieldField;
        
        private string dIMPORTE4FieldField;
        
        private string dIMPORTE4REPORTADOFieldField;
        
        private string dIMPORTETOTALFieldField;
        
        private string dIMPORTETOTALREPORTADOFieldField;
        
        private string dVALORFieldField;
        
        private string pIMPORTE1FieldField;
        
        private string pIMPORTE1REPORTADOFieldField;
        
        private string pIMPORTE2FieldField;
        
        private string pIMPORTE2REPORTADOFieldField;
        
        private string pIMPORTE3FieldField;
        
        private string pIMPORTE3REPORTADOFieldField;
        
        private string pIMPORTE4FieldField;
        
        private string pIMPORTE4REPORTADOFieldField;
        
        private string pIMPORTETOTALFieldField;
        
        private string pIMPORTETOTALREPORTADOFieldField;
        
        private string pVALORFieldField;
        
        private string valueFieldField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dIMPORTE1Field {
            get {
                return this.dIMPORTE1FieldField;
            }
            set {
                this.dIMPORTE1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dIMPORTE1REPORTADOField {
            get {
                return this.dIMPORTE1REPORTADOFieldField;
            }
            set {
                this.dIMPORTE1REPORTADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dIMPORTE2Field {
            get {
                return this.dIMPORTE2FieldField;
            }
            set {
                this.dIMPORTE2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dIMPORTE2REPORTADOField {
            get {
                return this.dIMPORTE2REPORTADOFieldField;
            }
            set {
                this.dIMPORTE2REPORTADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dIMPORTE3Field {
            get {
                return this.dIMPORTE3FieldField;
            }
            set {
                this.dIMPORTE3FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dIMPORTE3REPORTADOField {
            get {
                return this.dIMPORTE3REPORTADOFieldField;
            }
            set {
                this.dIMPORTE3REPORTADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dIMPORTE4Field {
            get {
                return this.dIMPORTE4FieldField;
            }
            set {
                this.dIMPORTE4FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dIMPORTE4REPORTADOField {
            get {
                return this.dIMPORTE4REPORTADOFieldField;
            }
            set {
                this.dIMPORTE4REPORTADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dIMPORTETOTALField {
            get {
                return this.dIMPORTETOTALFieldField;
            }
            set {
                this.dIMPORTETOTALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dIMPORTETOTALREPORTADOField {
            get {
                return this.dIMPORTETOTALREPORTADOFieldField;
            }
            set {
                this.dIMPORTETOTALREPORTADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dVALORField {
            get {
                return this.dVALORFieldField;
            }
            set {
                this.dVALORFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pIMPORTE1Field {
            get {
                return this.pIMPORTE1FieldField;
            }
            set {
                this.pIMPORTE1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pIMPORTE1REPORTADOField {
            get {
                return this.pIMPORTE1REPORTADOFieldField;
            }
            set {
                this.pIMPORTE1REPORTADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pIMPORTE2Field {
            get {
                return this.pIMPORTE2FieldField;
            }
            set {
                this.pIMPORTE2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pIMPORTE2REPORTADOField {
            get {
                return this.pIMPORTE2REPORTADOFieldField;
            }
            set {
                this.pIMPORTE2REPORTADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pIMPORTE3Field {
            get {
                return this.pIMPORTE3FieldField;
            }
            set {
                this.pIMPORTE3FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pIMPORTE3REPORTADOField {
            get {
                return this.pIMPORTE3REPORTADOFieldField;
            }
            set {
                this.pIMPORTE3REPORTADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pIMPORTE4Field {
            get {
                return this.pIMPORTE4FieldField;
            }
            set {
                this.pIMPORTE4FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pIMPORTE4REPORTADOField {
            get {
                return this.pIMPORTE4REPORTADOFieldField;
            }
            set {
                this.pIMPORTE4REPORTADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pIMPORTETOTALField {
            get {
                return this.pIMPORTETOTALFieldField;
            }
            set {
                this.pIMPORTETOTALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pIMPORTETOTALREPORTADOField {
            get {
                return this.pIMPORTETOTALREPORTADOFieldField;
            }
            set {
                this.pIMPORTETOTALREPORTADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pVALORField {
            get {
                return this.pVALORFieldField;
            }
            set {
                this.pVALORFieldField = value;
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
