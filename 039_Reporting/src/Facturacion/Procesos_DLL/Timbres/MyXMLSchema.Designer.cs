    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public partial class AddendasMGW10010MGW10032 {
        
        private string cCOSTOField;
        
        private string cFECHACADUCIDADField;
        
        private string cFECHAFABRICACIONField;
        
        private string cFECHAPEDIMENTOField;
        
        private string cNUMEROLOTEField;
        
        private string cNUMEROSERIEField;
        
        private string cPEDIMENTOField;
        
        private string cTIPOCAMBIOField;
        
        private string fNUMEROLOTEMOVTOField;
        
        private string fPEDIMENTOSMOVTOField;
        
        private string fFECHAPEDIMMOVTOField;
        
        private string fFECHACADLOTEMOVTOField;
        
        private string fFECHAFABLOTEMOVTOField;
        
        private string cNUMADUANAField;
        
        private string cAGENCIAADUANAField;
        
        private string cNUMEROPEDIMENTOField;
        
        private string cNUMEROPEDIMENTOPARTEField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCOSTO {
            get {
                return this.cCOSTOField;
            }
            set {
                this.cCOSTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CFECHACADUCIDAD {
            get {
                return this.cFECHACADUCIDADField;
            }
            set {
                this.cFECHACADUCIDADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CFECHAFABRICACION {
            get {
                return this.cFECHAFABRICACIONField;
            }
            set {
                this.cFECHAFABRICACIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CFECHAPEDIMENTO {
            get {
                return this.cFECHAPEDIMENTOField;
            }
            set {
                this.cFECHAPEDIMENTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMEROLOTE {
            get {
                return this.cNUMEROLOTEField;
            }
            set {
                this.cNUMEROLOTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMEROSERIE {
            get {
                return this.cNUMEROSERIEField;
            }
            set {
                this.cNUMEROSERIEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CPEDIMENTO {
            get {
                return this.cPEDIMENTOField;
            }
            set {
                this.cPEDIMENTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTIPOCAMBIO {
            get {
                return this.cTIPOCAMBIOField;
            }
            set {
                this.cTIPOCAMBIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FNUMEROLOTEMOVTO {
            get {
                return this.fNUMEROLOTEMOVTOField;
            }
            set {
                this.fNUMEROLOTEMOVTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FPEDIMENTOSMOVTO {
            get {
                return this.fPEDIMENTOSMOVTOField;
            }
            set {
                this.fPEDIMENTOSMOVTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FFECHAPEDIMMOVTO {
            get {
                return this.fFECHAPEDIMMOVTOField;
            }
            set {
                this.fFECHAPEDIMMOVTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FFECHACADLOTEMOVTO {
            get {
                return this.fFECHACADLOTEMOVTOField;
            }
            set {
                this.fFECHACADLOTEMOVTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FFECHAFABLOTEMOVTO {
            get {
                return this.fFECHAFABLOTEMOVTOField;
            }
            set {
                this.fFECHAFABLOTEMOVTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMADUANA {
            get {
                return this.cNUMADUANAField;
            }
            set {
                this.cNUMADUANAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CAGENCIAADUANA {
            get {
                return this.cAGENCIAADUANAField;
            }
            set {
                this.cAGENCIAADUANAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMEROPEDIMENTO {
            get {
                return this.cNUMEROPEDIMENTOField;
            }
            set {
                this.cNUMEROPEDIMENTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMEROPEDIMENTOPARTE {
            get {
                return this.cNUMEROPEDIMENTOPARTEField;
            }
            set {
                this.cNUMEROPEDIMENTOPARTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public partial class AddendasMGW10010MGW10003 {
        
        private string cCODIGOALMACENField;
        
        private string cNOMBREALMACENField;
        
        private string cFECHAEXTRAField;
        
        private string cIMPORTEEXTRA1Field;
        
        private string cIMPORTEEXTRA2Field;
        
        private string cIMPORTEEXTRA3Field;
        
        private string cIMPORTEEXTRA4Field;
        
        private string cTEXTOEXTRA1Field;
        
        private string cTEXTOEXTRA2Field;
        
        private string cTEXTOEXTRA3Field;
        
        private string fCODIGOALMACENENTRADAField;
        
        private string fNOMBREALMACENENTRADAField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCODIGOALMACEN {
            get {
                return this.cCODIGOALMACENField;
            }
            set {
                this.cCODIGOALMACENField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNOMBREALMACEN {
            get {
                return this.cNOMBREALMACENField;
            }
            set {
                this.cNOMBREALMACENField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CFECHAEXTRA {
            get {
                return this.cFECHAEXTRAField;
            }
            set {
                this.cFECHAEXTRAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CIMPORTEEXTRA1 {
            get {
                return this.cIMPORTEEXTRA1Field;
            }
            set {
                this.cIMPORTEEXTRA1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CIMPORTEEXTRA2 {
            get {
                return this.cIMPORTEEXTRA2Field;
            }
            set {
                this.cIMPORTEEXTRA2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CIMPORTEEXTRA3 {
            get {
                return this.cIMPORTEEXTRA3Field;
            }
            set {
                this.cIMPORTEEXTRA3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CIMPORTEEXTRA4 {
            get {
                return this.cIMPORTEEXTRA4Field;
            }
            set {
                this.cIMPORTEEXTRA4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTEXTOEXTRA1 {
            get {
                return this.cTEXTOEXTRA1Field;
            }
            set {
                this.cTEXTOEXTRA1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTEXTOEXTRA2 {
            get {
                return this.cTEXTOEXTRA2Field;
            }
            set {
                this.cTEXTOEXTRA2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTEXTOEXTRA3 {
            get {
                return this.cTEXTOEXTRA3Field;
            }
            set {
                this.cTEXTOEXTRA3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FCODIGOALMACENENTRADA {
            get {
                return this.fCODIGOALMACENENTRADAField;
            }
            set {
                this.fCODIGOALMACENENTRADAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FNOMBREALMACENENTRADA {
            get {
                return this.fNOMBREALMACENENTRADAField;
            }
            set {
                this.fNOMBREALMACENENTRADAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
