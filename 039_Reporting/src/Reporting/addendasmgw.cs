#pragma warning disable 1591

    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public partial class AddendasMGW10010MGW10008CFDDOCUMENTOS {
        
        private string cERTIFICADOField;
        
        private string tIPODECOMPROBANTEField;
        
        private string cADENAORIGINALField;
        
        private string mETODODEPAGOField;
        
        private string mETODODEPAGOCODField;
        
        private string sELLOField;
        
        private string sELLOCFDField;
        
        private string sELLOSATField;
        
        private string gUIDField;
        
        private string vERSIONField;
        
        private string fECHACREACIONField;
        
        private string fECHATIMBRADOField;
        
        private string aUTORField;
        
        private string nOCERTIFICADOField;
        
        private string nOCERTIFICADOSATField;
        
        private string aCUSEDERECIBOField;
        
        private string fECHAField;
        
        private string lUGAREXPEDICIONField;
        
        private string lEESTADOField;
        
        private string lEMUNICIPIOField;
        
        private string lELOCALIDADField;
        
        private string cONDICIONESDEPAGOField;
        
        private string cONDICIONESENVIOField;
        
        private string uUIDField;
        
        private string dOCUMENTOMODELOField;
        
        private string cONCEPTOField;
        
        private string sERIEField;
        
        private string fOLIOField;
        
        private string fORMADEPAGOField;
        
        private string nUMCTAPAGField;
        
        private string nUMCTAPAGOField;
        
        private string cNUMCTAPAGOField;
        
        private string cNUMCTAPAGField;
        
        private string fOLIOFISCALORIGField;
        
        private string sERIEFOLIOFISCALORIGField;
        
        private string fECHAFOLIOFISCALORIGField;
        
        private string aNOAPROBACIONField;
        
        private string nOAPROBACIONField;
        
        private string tIPODECOMPROBANTEDESCField;
        
        private string cONFIRMACIÓNField;
        
        private string fORMADEPAGODESCField;
        
        private string valueField;
        
        private string pERIODICIDADFACTURAGLOBALField;
        
        private string pERIODICIDADFACTURAGLOBALDESCField;
        
        private string mESESFACTURAGLOBALField;
        
        private string mESESFACTURAGLOBALDESCField;
        
        private string aNIOFACTURAGLOBALField;
        
        private string eXPORTACIONFACTURAField;
        
        private string eXPORTACIONFACTURADESCField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CERTIFICADO {
            get {
                return this.cERTIFICADOField;
            }
            set {
                this.cERTIFICADOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TIPODECOMPROBANTE {
            get {
                return this.tIPODECOMPROBANTEField;
            }
            set {
                this.tIPODECOMPROBANTEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CADENAORIGINAL {
            get {
                return this.cADENAORIGINALField;
            }
            set {
                this.cADENAORIGINALField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string METODODEPAGO {
            get {
                return this.mETODODEPAGOField;
            }
            set {
                this.mETODODEPAGOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string METODODEPAGOCOD {
            get {
                return this.mETODODEPAGOCODField;
            }
            set {
                this.mETODODEPAGOCODField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SELLO {
            get {
                return this.sELLOField;
            }
            set {
                this.sELLOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SELLOCFD {
            get {
                return this.sELLOCFDField;
            }
            set {
                this.sELLOCFDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SELLOSAT {
            get {
                return this.sELLOSATField;
            }
            set {
                this.sELLOSATField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GUID {
            get {
                return this.gUIDField;
            }
            set {
                this.gUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VERSION {
            get {
                return this.vERSIONField;
            }
            set {
                this.vERSIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FECHACREACION {
            get {
                return this.fECHACREACIONField;
            }
            set {
                this.fECHACREACIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FECHATIMBRADO {
            get {
                return this.fECHATIMBRADOField;
            }
            set {
                this.fECHATIMBRADOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOR {
            get {
                return this.aUTORField;
            }
            set {
                this.aUTORField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOCERTIFICADO {
            get {
                return this.nOCERTIFICADOField;
            }
            set {
                this.nOCERTIFICADOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOCERTIFICADOSAT {
            get {
                return this.nOCERTIFICADOSATField;
            }
            set {
                this.nOCERTIFICADOSATField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ACUSEDERECIBO {
            get {
                return this.aCUSEDERECIBOField;
            }
            set {
                this.aCUSEDERECIBOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FECHA {
            get {
                return this.fECHAField;
            }
            set {
                this.fECHAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LUGAREXPEDICION {
            get {
                return this.lUGAREXPEDICIONField;
            }
            set {
                this.lUGAREXPEDICIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LEESTADO {
            get {
                return this.lEESTADOField;
            }
            set {
                this.lEESTADOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LEMUNICIPIO {
            get {
                return this.lEMUNICIPIOField;
            }
            set {
                this.lEMUNICIPIOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LELOCALIDAD {
            get {
                return this.lELOCALIDADField;
            }
            set {
                this.lELOCALIDADField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CONDICIONESDEPAGO {
            get {
                return this.cONDICIONESDEPAGOField;
            }
            set {
                this.cONDICIONESDEPAGOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CONDICIONESENVIO {
            get {
                return this.cONDICIONESENVIOField;
            }
            set {
                this.cONDICIONESENVIOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UUID {
            get {
                return this.uUIDField;
            }
            set {
                this.uUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOCUMENTOMODELO {
            get {
                return this.dOCUMENTOMODELOField;
            }
            set {
                this.dOCUMENTOMODELOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CONCEPTO {
            get {
                return this.cONCEPTOField;
            }
            set {
                this.cONCEPTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SERIE {
            get {
                return this.sERIEField;
            }
            set {
                this.sERIEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FOLIO {
            get {
                return this.fOLIOField;
            }
            set {
                this.fOLIOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FORMADEPAGO {
            get {
                return this.fORMADEPAGOField;
            }
            set {
                this.fORMADEPAGOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NUMCTAPAG {
            get {
                return this.nUMCTAPAGField;
            }
            set {
                this.nUMCTAPAGField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NUMCTAPAGO {
            get {
                return this.nUMCTAPAGOField;
            }
            set {
                this.nUMCTAPAGOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMCTAPAGO {
            get {
                return this.cNUMCTAPAGOField;
            }
            set {
                this.cNUMCTAPAGOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMCTAPAG {
            get {
                return this.cNUMCTAPAGField;
            }
            set {
                this.cNUMCTAPAGField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FOLIOFISCALORIG {
            get {
                return this.fOLIOFISCALORIGField;
            }
            set {
                this.fOLIOFISCALORIGField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SERIEFOLIOFISCALORIG {
            get {
                return this.sERIEFOLIOFISCALORIGField;
            }
            set {
                this.sERIEFOLIOFISCALORIGField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FECHAFOLIOFISCALORIG {
            get {
                return this.fECHAFOLIOFISCALORIGField;
            }
            set {
                this.fECHAFOLIOFISCALORIGField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ANOAPROBACION {
            get {
                return this.aNOAPROBACIONField;
            }
            set {
                this.aNOAPROBACIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOAPROBACION {
            get {
                return this.nOAPROBACIONField;
            }
            set {
                this.nOAPROBACIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TIPODECOMPROBANTEDESC {
            get {
                return this.tIPODECOMPROBANTEDESCField;
            }
            set {
                this.tIPODECOMPROBANTEDESCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CONFIRMACIÓN {
            get {
                return this.cONFIRMACIÓNField;
            }
            set {
                this.cONFIRMACIÓNField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FORMADEPAGODESC {
            get {
                return this.fORMADEPAGODESCField;
            }
            set {
                this.fORMADEPAGODESCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PERIODICIDADFACTURAGLOBAL {
            get {
                return this.pERIODICIDADFACTURAGLOBALField;
            }
            set {
                this.pERIODICIDADFACTURAGLOBALField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PERIODICIDADFACTURAGLOBALDESC {
            get {
                return this.pERIODICIDADFACTURAGLOBALDESCField;
            }
            set {
                this.pERIODICIDADFACTURAGLOBALDESCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MESESFACTURAGLOBAL {
            get {
                return this.mESESFACTURAGLOBALField;
            }
            set {
                this.mESESFACTURAGLOBALField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MESESFACTURAGLOBALDESC {
            get {
                return this.mESESFACTURAGLOBALDESCField;
            }
            set {
                this.mESESFACTURAGLOBALDESCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ANIOFACTURAGLOBAL {
            get {
                return this.aNIOFACTURAGLOBALField;
            }
            set {
                this.aNIOFACTURAGLOBALField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EXPORTACIONFACTURA {
            get {
                return this.eXPORTACIONFACTURAField;
            }
            set {
                this.eXPORTACIONFACTURAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EXPORTACIONFACTURADESC {
            get {
                return this.eXPORTACIONFACTURADESCField;
            }
            set {
                this.eXPORTACIONFACTURADESCField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public partial class AddendasMGW10010MGW10008CFDEMISOR {
        
        private string rFCField;
        
        private string nOMBREField;
        
        private string cALLEField;
        
        private string nOEXTERIORField;
        
        private string nOINTERIORField;
        
        private string cOLONIAField;
        
        private string lOCALIDADField;
        
        private string rEFERENCIAField;
        
        private string mUNICIPIOField;
        
        private string eSTADOField;
        
        private string pAISField;
        
        private string cODIGOPOSTALField;
        
        private string cURPField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RFC {
            get {
                return this.rFCField;
            }
            set {
                this.rFCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOMBRE {
            get {
                return this.nOMBREField;
            }
            set {
                this.nOMBREField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CALLE {
            get {
                return this.cALLEField;
            }
            set {
                this.cALLEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOEXTERIOR {
            get {
                return this.nOEXTERIORField;
            }
            set {
                this.nOEXTERIORField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOINTERIOR {
            get {
                return this.nOINTERIORField;
            }
            set {
                this.nOINTERIORField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string COLONIA {
            get {
                return this.cOLONIAField;
            }
            set {
                this.cOLONIAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LOCALIDAD {
            get {
                return this.lOCALIDADField;
            }
            set {
                this.lOCALIDADField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string REFERENCIA {
            get {
                return this.rEFERENCIAField;
            }
            set {
                this.rEFERENCIAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MUNICIPIO {
            get {
                return this.mUNICIPIOField;
            }
            set {
                this.mUNICIPIOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ESTADO {
            get {
                return this.eSTADOField;
            }
            set {
                this.eSTADOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PAIS {
            get {
                return this.pAISField;
            }
            set {
                this.pAISField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CODIGOPOSTAL {
            get {
                return this.cODIGOPOSTALField;
            }
            set {
                this.cODIGOPOSTALField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CURP {
            get {
                return this.cURPField;
            }
            set {
                this.cURPField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public partial class AddendasMGW10010MGW10008CFDEMISOREXPEDIDOEN {
        
        private string cALLEField;
        
        private string nOEXTERIORField;
        
        private string nOINTERIORField;
        
        private string cOLONIAField;
        
        private string lOCALIDADField;
        
        private string rEFERENCIAField;
        
        private string mUNICIPIOField;
        
        private string eSTADOField;
        
        private string pAISField;
        
        private string cODIGOPOSTALField;
        
        private string cURPField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CALLE {
            get {
                return this.cALLEField;
            }
            set {
                this.cALLEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOEXTERIOR {
            get {
                return this.nOEXTERIORField;
            }
            set {
                this.nOEXTERIORField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOINTERIOR {
            get {
                return this.nOINTERIORField;
            }
            set {
                this.nOINTERIORField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string COLONIA {
            get {
                return this.cOLONIAField;
            }
            set {
                this.cOLONIAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LOCALIDAD {
            get {
                return this.lOCALIDADField;
            }
            set {
                this.lOCALIDADField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string REFERENCIA {
            get {
                return this.rEFERENCIAField;
            }
            set {
                this.rEFERENCIAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MUNICIPIO {
            get {
                return this.mUNICIPIOField;
            }
            set {
                this.mUNICIPIOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ESTADO {
            get {
                return this.eSTADOField;
            }
            set {
                this.eSTADOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PAIS {
            get {
                return this.pAISField;
            }
            set {
                this.pAISField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CODIGOPOSTAL {
            get {
                return this.cODIGOPOSTALField;
            }
            set {
                this.cODIGOPOSTALField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CURP {
            get {
                return this.cURPField;
            }
            set {
                this.cURPField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public partial class AddendasMGW10010MGW10008CFDEMISORREGIMENFISCAL {
        
        private string rEGIMENFISCALField;
        
        private string dESCREGIMENFISCALField;
        
        private string rEGIMENFISCALDESCField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string REGIMENFISCAL {
            get {
                return this.rEGIMENFISCALField;
            }
            set {
                this.rEGIMENFISCALField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DESCREGIMENFISCAL {
            get {
                return this.dESCREGIMENFISCALField;
            }
            set {
                this.dESCREGIMENFISCALField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string REGIMENFISCALDESC {
            get {
                return this.rEGIMENFISCALDESCField;
            }
            set {
                this.rEGIMENFISCALDESCField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public partial class AddendasMGW10010MGW10008CFDRECEPTOR {
        
        private string rFCField;
        
        private string nOMBREField;
        
        private string cALLEField;
        
        private string nOEXTERIORField;
        
        private string nOINTERIORField;
        
        private string cOLONIAField;
        
        private string lOCALIDADField;
        
        private string rEFERENCIAField;
        
        private string mUNICIPIOField;
        
        private string eSTADOField;
        
        private string pAISField;
        
        private string cODIGOPOSTALField;
        
        private string cURPField;
        
        private string uSOCFDIDESCField;
        
        private string uSOCFDICODField;
        
        private string rESIDENCIAFISCALField;
        
        private string nUMREGIDTRIBField;
        
        private string rEGIMENFISCALField;
        
        private string rEGIMENFISCALDESCField;
        
        private string dOMICILIOFISCALField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RFC {
            get {
                return this.rFCField;
            }
            set {
                this.rFCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOMBRE {
            get {
                return this.nOMBREField;
            }
            set {
                this.nOMBREField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CALLE {
            get {
                return this.cALLEField;
            }
            set {
                this.cALLEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOEXTERIOR {
            get {
                return this.nOEXTERIORField;
            }
            set {
                this.nOEXTERIORField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOINTERIOR {
            get {
                return this.nOINTERIORField;
            }
            set {
                this.nOINTERIORField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string COLONIA {
            get {
                return this.cOLONIAField;
            }
            set {
                this.cOLONIAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LOCALIDAD {
            get {
                return this.lOCALIDADField;
            }
            set {
                this.lOCALIDADField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string REFERENCIA {
            get {
                return this.rEFERENCIAField;
            }
            set {
                this.rEFERENCIAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MUNICIPIO {
            get {
                return this.mUNICIPIOField;
            }
            set {
                this.mUNICIPIOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ESTADO {
            get {
                return this.eSTADOField;
            }
            set {
                this.eSTADOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PAIS {
            get {
                return this.pAISField;
            }
            set {
                this.pAISField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CODIGOPOSTAL {
            get {
                return this.cODIGOPOSTALField;
            }
            set {
                this.cODIGOPOSTALField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CURP {
            get {
                return this.cURPField;
            }
            set {
                this.cURPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string USOCFDIDESC {
            get {
                return this.uSOCFDIDESCField;
            }
            set {
                this.uSOCFDIDESCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string USOCFDICOD {
            get {
                return this.uSOCFDICODField;
            }
            set {
                this.uSOCFDICODField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RESIDENCIAFISCAL {
            get {
                return this.rESIDENCIAFISCALField;
            }
            set {
                this.rESIDENCIAFISCALField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NUMREGIDTRIB {
            get {
                return this.nUMREGIDTRIBField;
            }
            set {
                this.nUMREGIDTRIBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string REGIMENFISCAL {
            get {
                return this.rEGIMENFISCALField;
            }
            set {
                this.rEGIMENFISCALField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string REGIMENFISCALDESC {
            get {
                return this.rEGIMENFISCALDESCField;
            }
            set {
                this.rEGIMENFISCALDESCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOFISCAL {
            get {
                return this.dOMICILIOFISCALField;
            }
            set {
                this.dOMICILIOFISCALField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public partial class AddendasMGW10010MGW10008CFDRECEPTORENVIO {
        
        private string cALLEField;
        
        private string nOEXTERIORField;
        
        private string nOINTERIORField;
        
        private string cOLONIAField;
        
        private string lOCALIDADField;
        
        private string rEFERENCIAField;
        
        private string mUNICIPIOField;
        
        private string eSTADOField;
        
        private string pAISField;
        
        private string cODIGOPOSTALField;
        
        private string cURPField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CALLE {
            get {
                return this.cALLEField;
            }
            set {
                this.cALLEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOEXTERIOR {
            get {
                return this.nOEXTERIORField;
            }
            set {
                this.nOEXTERIORField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOINTERIOR {
            get {
                return this.nOINTERIORField;
            }
            set {
                this.nOINTERIORField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string COLONIA {
            get {
                return this.cOLONIAField;
            }
            set {
                this.cOLONIAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LOCALIDAD {
            get {
                return this.lOCALIDADField;
            }
            set {
                this.lOCALIDADField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string REFERENCIA {
            get {
                return this.rEFERENCIAField;
            }
            set {
                this.rEFERENCIAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MUNICIPIO {
            get {
                return this.mUNICIPIOField;
            }
            set {
                this.mUNICIPIOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ESTADO {
            get {
                return this.eSTADOField;
            }
            set {
                this.eSTADOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PAIS {
            get {
                return this.pAISField;
            }
            set {
                this.pAISField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CODIGOPOSTAL {
            get {
                return this.cODIGOPOSTALField;
            }
            set {
                this.cODIGOPOSTALField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CURP {
            get {
                return this.cURPField;
            }
            set {
                this.cURPField = value;
            }
        }
        
        /// <remarks/>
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


#pragma warning restore 1591
