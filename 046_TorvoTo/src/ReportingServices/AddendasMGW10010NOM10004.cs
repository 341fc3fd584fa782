namespace TorvoTo.ReportingServices {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010NOM10004 {
        
        private string dAUTOMATICOGLOBALFieldField;
        
        private string dAUTOMATICOLIQUIDACIONFieldField;
        
        private string dDESCRIPCIONFieldField;
        
        private string dESPECIEFieldField;
        
        private string dIMPRIMIRFieldField;
        
        private string dLEYENDAIMPORTE1FieldField;
        
        private string dLEYENDAIMPORTE2FieldField;
        
        private string dLEYENDAIMPORTE3FieldField;
        
        private string dLEYENDAIMPORTE4FieldField;
        
        private string dLEYENDAVALORFieldField;
        
        private string dNUMEROCONCEPTOFieldField;
        
        private string dTIPOCONCEPTOFieldField;
        
        private string pAUTOMATICOGLOBALFieldField;
        
        private string pAUTOMATICOLIQUIDACIONFieldField;
        
        private string pDESCRIPCIONFieldField;
        
        private string pESPECIEFieldField;
        
        private string pIMPRIMIRFieldField;
        
        private string pLEYENDAIMPORTE1FieldField;
        
        private string pLEYENDAIMPORTE2FieldField;
        
        private string pLEYENDAIMPORTE3FieldField;
        
        private string pLEYENDAIMPORTE4FieldField;
        
        private string pLEYENDAVALORFieldField;
        
        private string pNUMEROCONCEPTOFieldField;
        
        private string pTIPOCONCEPTOFieldField;
        
        private string valueFieldField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dAUTOMATICOGLOBALField {
            get {
                return this.dAUTOMATICOGLOBALFieldField;
            }
            set {
                this.dAUTOMATICOGLOBALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dAUTOMATICOLIQUIDACIONField {
            get {
                return this.dAUTOMATICOLIQUIDACIONFieldField;
            }
            set {
                this.dAUTOMATICOLIQUIDACIONFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dDESCRIPCIONField {
            get {
                return this.dDESCRIPCIONFieldField;
            }
            set {
                this.dDESCRIPCIONFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dESPECIEField {
            get {
                return this.dESPECIEFieldField;
            }
            set {
                this.dESPECIEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dIMPRIMIRField {
            get {
                return this.dIMPRIMIRFieldField;
            }
            set {
                this.dIMPRIMIRFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dLEYENDAIMPORTE1Field {
            get {
                return this.dLEYENDAIMPORTE1FieldField;
            }
            set {
                this.dLEYENDAIMPORTE1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dLEYENDAIMPORTE2Field {
            get {
                return this.dLEYENDAIMPORTE2FieldField;
            }
            set {
                this.dLEYENDAIMPORTE2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dLEYENDAIMPORTE3Field {
            get {
                return this.dLEYENDAIMPORTE3FieldField;
            }
            set {
                this.dLEYENDAIMPORTE3FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dLEYENDAIMPORTE4Field {
            get {
                return this.dLEYENDAIMPORTE4FieldField;
            }
            set {
                this.dLEYENDAIMPORTE4FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dLEYENDAVALORField {
            get {
                return this.dLEYENDAVALORFieldField;
            }
            set {
                this.dLEYENDAVALORFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dNUMEROCONCEPTOField {
            get {
                return this.dNUMEROCONCEPTOFieldField;
            }
            set {
                this.dNUMEROCONCEPTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dTIPOCONCEPTOField {
            get {
                return this.dTIPOCONCEPTOFieldField;
            }
            set {
                this.dTIPOCONCEPTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pAUTOMATICOGLOBALField {
            get {
                return this.pAUTOMATICOGLOBALFieldField;
            }
            set {
                this.pAUTOMATICOGLOBALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pAUTOMATICOLIQUIDACIONField {
            get {
                return this.pAUTOMATICOLIQUIDACIONFieldField;
            }
            set {
                this.pAUTOMATICOLIQUIDACIONFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pDESCRIPCIONField {
            get {
                return this.pDESCRIPCIONFieldField;
            }
            set {
                this.pDESCRIPCIONFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pESPECIEField {
            get {
                return this.pESPECIEFieldField;
            }
            set {
                this.pESPECIEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pIMPRIMIRField {
            get {
                return this.pIMPRIMIRFieldField;
            }
            set {
                this.pIMPRIMIRFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pLEYENDAIMPORTE1Field {
            get {
                return this.pLEYENDAIMPORTE1FieldField;
            }
            set {
                this.pLEYENDAIMPORTE1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pLEYENDAIMPORTE2Field {
            get {
                return this.pLEYENDAIMPORTE2FieldField;
            }
            set {
                this.pLEYENDAIMPORTE2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pLEYENDAIMPORTE3Field {
            get {
                return this.pLEYENDAIMPORTE3FieldField;
            }
            set {
                this.pLEYENDAIMPORTE3FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pLEYENDAIMPORTE4Field {
            get {
                return this.pLEYENDAIMPORTE4FieldField;
            }
            set {
                this.pLEYENDAIMPORTE4FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pLEYENDAVALORField {
            get {
                return this.pLEYENDAVALORFieldField;
            }
            set {
                this.pLEYENDAVALORFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pNUMEROCONCEPTOField {
            get {
                return this.pNUMEROCONCEPTOFieldField;
            }
            set {
                this.pNUMEROCONCEPTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pTIPOCONCEPTOField {
            get {
                return this.pTIPOCONCEPTOFieldField;
            }
            set {
                this.pTIPOCONCEPTOFieldField = value;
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
