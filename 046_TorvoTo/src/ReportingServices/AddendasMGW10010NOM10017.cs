namespace TorvoTo.ReportingServices {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010NOM10017 {
        
        private string dDESCRIPCIONFieldField;
        
        private string dFECHAINICIOTARJETAFieldField;
        
        private string dFECHAREGISTROFieldField;
        
        private string dMONTOACUMULADOFieldField;
        
        private string dMONTOLIMITEFieldField;
        
        private string dNUMEROCONTROLFieldField;
        
        private string dSALDOFieldField;
        
        private string dTIPOFieldField;
        
        private string dVALORFieldField;
        
        private string dVECESAPLICADOFieldField;
        
        private string dVECESAPLICARFieldField;
        
        private string pDESCRIPCIONFieldField;
        
        private string pFECHAINICIOTARJETAFieldField;
        
        private string pFECHAREGISTROFieldField;
        
        private string pMONTOACUMULADOFieldField;
        
        private string pMONTOLIMITEFieldField;
        
        private string pNUMEROCONTROLFieldField;
        
        private string pSALDOFieldField;
        
        private string pTIPOFieldField;
        
        private string pVALORFieldField;
        
        private string pVECESAPLICADOFieldField;
        
        private string pVECESAPLICARFieldField;
        
        private string valueFieldField;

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
        public string dFECHAINICIOTARJETAField {
            get {
                return this.dFECHAINICIOTARJETAFieldField;
            }
            set {
                this.dFECHAINICIOTARJETAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dFECHAREGISTROField {
            get {
                return this.dFECHAREGISTROFieldField;
            }
            set {
                this.dFECHAREGISTROFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dMONTOACUMULADOField {
            get {
                return this.dMONTOACUMULADOFieldField;
            }
            set {
                this.dMONTOACUMULADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dMONTOLIMITEField {
            get {
                return this.dMONTOLIMITEFieldField;
            }
            set {
                this.dMONTOLIMITEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dNUMEROCONTROLField {
            get {
                return this.dNUMEROCONTROLFieldField;
            }
            set {
                this.dNUMEROCONTROLFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dSALDOField {
            get {
                return this.dSALDOFieldField;
            }
            set {
                this.dSALDOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dTIPOField {
            get {
                return this.dTIPOFieldField;
            }
            set {
                this.dTIPOFieldField = value;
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
        public string dVECESAPLICADOField {
            get {
                return this.dVECESAPLICADOFieldField;
            }
            set {
                this.dVECESAPLICADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dVECESAPLICARField {
            get {
                return this.dVECESAPLICARFieldField;
            }
            set {
                this.dVECESAPLICARFieldField = value;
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
        public string pFECHAINICIOTARJETAField {
            get {
                return this.pFECHAINICIOTARJETAFieldField;
            }
            set {
                this.pFECHAINICIOTARJETAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pFECHAREGISTROField {
            get {
                return this.pFECHAREGISTROFieldField;
            }
            set {
                this.pFECHAREGISTROFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pMONTOACUMULADOField {
            get {
                return this.pMONTOACUMULADOFieldField;
            }
            set {
                this.pMONTOACUMULADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pMONTOLIMITEField {
            get {
                return this.pMONTOLIMITEFieldField;
            }
            set {
                this.pMONTOLIMITEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pNUMEROCONTROLField {
            get {
                return this.pNUMEROCONTROLFieldField;
            }
            set {
                this.pNUMEROCONTROLFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pSALDOField {
            get {
                return this.pSALDOFieldField;
            }
            set {
                this.pSALDOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pTIPOField {
            get {
                return this.pTIPOFieldField;
            }
            set {
                this.pTIPOFieldField = value;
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
        public string pVECESAPLICADOField {
            get {
                return this.pVECESAPLICADOFieldField;
            }
            set {
                this.pVECESAPLICADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pVECESAPLICARField {
            get {
                return this.pVECESAPLICARFieldField;
            }
            set {
                this.pVECESAPLICARFieldField = value;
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
