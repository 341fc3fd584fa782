#pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public partial class AddendasMGW10010MGW10008SATBANCOS {
        
        private string cNOMBANCOORDENANTEField;
        
        private string cNOMBANCOBENEFICIARIOField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNOMBANCOORDENANTE {
            get {
                return this.cNOMBANCOORDENANTEField;
            }
            set {
                this.cNOMBANCOORDENANTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNOMBANCOBENEFICIARIO {
            get {
                return this.cNOMBANCOBENEFICIARIOField;
            }
            set {
                this.cNOMBANCOBENEFICIARIOField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public partial class AddendasMGW10010MGW10008COMPLCE11 {
        
        private string tIPOOPERACIONDESCField;
        
        private string cLAVEPEDIMENTODESCField;
        
        private string cLAVEINCOTERMDESCField;
        
        private string mOTIVOTRASLADODESCField;
        
        private string cLAVEPAISPROPIETARIO1DESCField;
        
        private string cLAVEPAISPROPIETARIO2DESCField;
        
        private string cLAVEPAISPROPIETARIO3DESCField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TIPOOPERACIONDESC {
            get {
                return this.tIPOOPERACIONDESCField;
            }
            set {
                this.tIPOOPERACIONDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CLAVEPEDIMENTODESC {
            get {
                return this.cLAVEPEDIMENTODESCField;
            }
            set {
                this.cLAVEPEDIMENTODESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CLAVEINCOTERMDESC {
            get {
                return this.cLAVEINCOTERMDESCField;
            }
            set {
                this.cLAVEINCOTERMDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MOTIVOTRASLADODESC {
            get {
                return this.mOTIVOTRASLADODESCField;
            }
            set {
                this.mOTIVOTRASLADODESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CLAVEPAISPROPIETARIO1DESC {
            get {
                return this.cLAVEPAISPROPIETARIO1DESCField;
            }
            set {
                this.cLAVEPAISPROPIETARIO1DESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CLAVEPAISPROPIETARIO2DESC {
            get {
                return this.cLAVEPAISPROPIETARIO2DESCField;
            }
            set {
                this.cLAVEPAISPROPIETARIO2DESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CLAVEPAISPROPIETARIO3DESC {
            get {
                return this.cLAVEPAISPROPIETARIO3DESCField;
            }
            set {
                this.cLAVEPAISPROPIETARIO3DESCField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public partial class AddendasMGW10010MGW10008ENVIOMERCANCIAS {
        
        private string cCODIGOMEDIOField;
        
        private string cCLAVEField;
        
        private string cNOMBREEMBARCField;
        
        private string cPERMSCTField;
        
        private string cNUMPERMISOSCTField;
        
        private string cTIPOEMBARCACIONField;
        
        private string cNOMBREASEGField;
        
        private string cNUMPOLIZASEGUROField;
        
        private string cMATRICULAField;
        
        private string cANIOEMBARCACIONField;
        
        private string cNACIONALIDADEMBARCField;
        
        private string cNUMEROOMIField;
        
        private string cNUMCERTITCField;
        
        private string cUNIDADESDEARQBRUTOField;
        
        private string cESLORAField;
        
        private string cMANGAField;
        
        private string cCALADOField;
        
        private string cLINEANAVIERAField;
        
        private string cNOMBREAGENTENAVIEROField;
        
        private string cNUMAUTORIZACIONNAVIEROField;
        
        private string cTIPOCARGAField;
        
        private string cNUMVIAJEField;
        
        private string cNUMCONOCEMBARCField;
        
        private string cTIPOCONTENEDORField;
        
        private string cMATRICULACONTENEDORField;
        
        private string cNUMPRECINTOField;
        
        private string cTRANSPINTERNACField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCODIGOMEDIO {
            get {
                return this.cCODIGOMEDIOField;
            }
            set {
                this.cCODIGOMEDIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCLAVE {
            get {
                return this.cCLAVEField;
            }
            set {
                this.cCLAVEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNOMBREEMBARC {
            get {
                return this.cNOMBREEMBARCField;
            }
            set {
                this.cNOMBREEMBARCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CPERMSCT {
            get {
                return this.cPERMSCTField;
            }
            set {
                this.cPERMSCTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMPERMISOSCT {
            get {
                return this.cNUMPERMISOSCTField;
            }
            set {
                this.cNUMPERMISOSCTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTIPOEMBARCACION {
            get {
                return this.cTIPOEMBARCACIONField;
            }
            set {
                this.cTIPOEMBARCACIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNOMBREASEG {
            get {
                return this.cNOMBREASEGField;
            }
            set {
                this.cNOMBREASEGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMPOLIZASEGURO {
            get {
                return this.cNUMPOLIZASEGUROField;
            }
            set {
                this.cNUMPOLIZASEGUROField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CMATRICULA {
            get {
                return this.cMATRICULAField;
            }
            set {
                this.cMATRICULAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CANIOEMBARCACION {
            get {
                return this.cANIOEMBARCACIONField;
            }
            set {
                this.cANIOEMBARCACIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNACIONALIDADEMBARC {
            get {
                return this.cNACIONALIDADEMBARCField;
            }
            set {
                this.cNACIONALIDADEMBARCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMEROOMI {
            get {
                return this.cNUMEROOMIField;
            }
            set {
                this.cNUMEROOMIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMCERTITC {
            get {
                return this.cNUMCERTITCField;
            }
            set {
                this.cNUMCERTITCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CUNIDADESDEARQBRUTO {
            get {
                return this.cUNIDADESDEARQBRUTOField;
            }
            set {
                this.cUNIDADESDEARQBRUTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CESLORA {
            get {
                return this.cESLORAField;
            }
            set {
                this.cESLORAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CMANGA {
            get {
                return this.cMANGAField;
            }
            set {
                this.cMANGAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCALADO {
            get {
                return this.cCALADOField;
            }
            set {
                this.cCALADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CLINEANAVIERA {
            get {
                return this.cLINEANAVIERAField;
            }
            set {
                this.cLINEANAVIERAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNOMBREAGENTENAVIERO {
            get {
                return this.cNOMBREAGENTENAVIEROField;
            }
            set {
                this.cNOMBREAGENTENAVIEROField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMAUTORIZACIONNAVIERO {
            get {
                return this.cNUMAUTORIZACIONNAVIEROField;
            }
            set {
                this.cNUMAUTORIZACIONNAVIEROField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTIPOCARGA {
            get {
                return this.cTIPOCARGAField;
            }
            set {
                this.cTIPOCARGAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMVIAJE {
            get {
                return this.cNUMVIAJEField;
            }
            set {
                this.cNUMVIAJEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMCONOCEMBARC {
            get {
                return this.cNUMCONOCEMBARCField;
            }
            set {
                this.cNUMCONOCEMBARCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTIPOCONTENEDOR {
            get {
                return this.cTIPOCONTENEDORField;
            }
            set {
                this.cTIPOCONTENEDORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CMATRICULACONTENEDOR {
            get {
                return this.cMATRICULACONTENEDORField;
            }
            set {
                this.cMATRICULACONTENEDORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMPRECINTO {
            get {
                return this.cNUMPRECINTOField;
            }
            set {
                this.cNUMPRECINTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTRANSPINTERNAC {
            get {
                return this.cTRANSPINTERNACField;
            }
            set {
                this.cTRANSPINTERNACField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public partial class AddendasMGW10010MGW10008CUENTAS {
        
        private string cRFCBANCOCLIENTEField;
        
        private string cNUMEROCUENTAField;
        
        private string cNOMBREBANCOEXTRANJEROField;
        
        private string cRFCBANCOField;
        
        private string cNUMEROCUENTAEMPRESAField;
        
        private string cNUMEROCUENTACLIENTEField;
        
        private string cRFCBANCOEMPRESAField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMEROCUENTA {
            get {
                return this.cNUMEROCUENTAField;
            }
            set {
                this.cNUMEROCUENTAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNOMBREBANCOEXTRANJERO {
            get {
                return this.cNOMBREBANCOEXTRANJEROField;
            }
            set {
                this.cNOMBREBANCOEXTRANJEROField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CRFCBANCO {
            get {
                return this.cRFCBANCOField;
            }
            set {
                this.cRFCBANCOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMEROCUENTAEMPRESA {
            get {
                return this.cNUMEROCUENTAEMPRESAField;
            }
            set {
                this.cNUMEROCUENTAEMPRESAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CRFCBANCOCLIENTE {
            get {
                return this.cRFCBANCOCLIENTEField;
            }
            set {
                this.cRFCBANCOCLIENTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMEROCUENTACLIENTE {
            get {
                return this.cNUMEROCUENTACLIENTEField;
            }
            set {
                this.cNUMEROCUENTACLIENTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CRFCBANCOEMPRESA {
            get {
                return this.cRFCBANCOEMPRESAField;
            }
            set {
                this.cRFCBANCOEMPRESAField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public partial class AddendasMGW10010MGW10008NOM10001 {
        
        private string cODIGOEMPLEADOField;
        
        private string nOMBRELARGOField;
        
        private string nOMBREField;
        
        private string aPELLIDOPATERNOField;
        
        private string aPELLIDOMATERNOField;
        
        private string lUGARNACIMIENTOField;
        
        private string eSTADOCIVILField;
        
        private string sEXOField;
        
        private string cURPIField;
        
        private string cURPFField;
        
        private string rFCField;
        
        private string hOMOCLAVEField;
        
        private string fECHANACIMIENTOField;
        
        private string nUMEROSEGUROSOCIALField;
        
        private string sUELDODIARIOField;
        
        private string fECHASUELDODIARIOField;
        
        private string sUELDOVARIABLEField;
        
        private string fECHASUELDOVARIABLEField;
        
        private string sUELDOINTEGRADOField;
        
        private string fECHASUELDOINTEGRADOField;
        
        private string tIPOCONTRATOField;
        
        private string dESCTIPOCONTRATOField;
        
        private string bASECOTIZACIONIMSSField;
        
        private string tIPOEMPLEADOField;
        
        private string bASEPAGOField;
        
        private string fORMAPAGOField;
        
        private string zONASALARIOField;
        
        private string tELEFONOField;
        
        private string cODIGOPOSTALField;
        
        private string dIRECCIONField;
        
        private string pOBLACIONField;
        
        private string eSTADOField;
        
        private string cAUSABAJAField;
        
        private string sUELDOBASELIQUIDACIONField;
        
        private string cAMPOEXTRA1Field;
        
        private string cAMPOEXTRA2Field;
        
        private string cAMPOEXTRA3Field;
        
        private string cCAMPOEXTRANUMERICO1Field;
        
        private string cCAMPOEXTRANUMERICO2Field;
        
        private string cCAMPOEXTRANUMERICO3Field;
        
        private string cCAMPOEXTRANUMERICO4Field;
        
        private string cCAMPOEXTRANUMERICO5Field;
        
        private string cORREOELECTRONICOField;
        
        private string tIPOREGIMENField;
        
        private string dESCTIPOREGIMENField;
        
        private string cLABEINTERBANCARIAField;
        
        private string fECHAALTAField;
        
        private string fECHABAJAField;
        
        private string fECHAREINGRESOField;
        
        private string iDEMPLEADOField;
        
        private string cDIASCOTIZADOSField;
        
        private string cDIASTRABAJADOSField;
        
        private string cDIASPAGADOSField;
        
        private string cDIASAUSENCIAField;
        
        private string cDIASINCAPACIDADESField;
        
        private string cDIASVACACIONESField;
        
        private string cDIASPROPSEPTIMOSField;
        
        private string cUENTAPAGOELECTRONICOField;
        
        private string sUCURSALPAGOELECTRONICOField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CODIGOEMPLEADO {
            get {
                return this.cODIGOEMPLEADOField;
            }
            set {
                this.cODIGOEMPLEADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOMBRELARGO {
            get {
                return this.nOMBRELARGOField;
            }
            set {
                this.nOMBRELARGOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOMBRE {
            get {
                return this.nOMBREField;
            }
            set {
                this.nOMBREField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string APELLIDOPATERNO {
            get {
                return this.aPELLIDOPATERNOField;
            }
            set {
                this.aPELLIDOPATERNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string APELLIDOMATERNO {
            get {
                return this.aPELLIDOMATERNOField;
            }
            set {
                this.aPELLIDOMATERNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LUGARNACIMIENTO {
            get {
                return this.lUGARNACIMIENTOField;
            }
            set {
                this.lUGARNACIMIENTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ESTADOCIVIL {
            get {
                return this.eSTADOCIVILField;
            }
            set {
                this.eSTADOCIVILField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SEXO {
            get {
                return this.sEXOField;
            }
            set {
                this.sEXOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CURPI {
            get {
                return this.cURPIField;
            }
            set {
                this.cURPIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CURPF {
            get {
                return this.cURPFField;
            }
            set {
                this.cURPFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RFC {
            get {
                return this.rFCField;
            }
            set {
                this.rFCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HOMOCLAVE {
            get {
                return this.hOMOCLAVEField;
            }
            set {
                this.hOMOCLAVEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FECHANACIMIENTO {
            get {
                return this.fECHANACIMIENTOField;
            }
            set {
                this.fECHANACIMIENTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NUMEROSEGUROSOCIAL {
            get {
                return this.nUMEROSEGUROSOCIALField;
            }
            set {
                this.nUMEROSEGUROSOCIALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SUELDODIARIO {
            get {
                return this.sUELDODIARIOField;
            }
            set {
                this.sUELDODIARIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FECHASUELDODIARIO {
            get {
                return this.fECHASUELDODIARIOField;
            }
            set {
                this.fECHASUELDODIARIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SUELDOVARIABLE {
            get {
                return this.sUELDOVARIABLEField;
            }
            set {
                this.sUELDOVARIABLEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FECHASUELDOVARIABLE {
            get {
                return this.fECHASUELDOVARIABLEField;
            }
            set {
                this.fECHASUELDOVARIABLEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SUELDOINTEGRADO {
            get {
                return this.sUELDOINTEGRADOField;
            }
            set {
                this.sUELDOINTEGRADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FECHASUELDOINTEGRADO {
            get {
                return this.fECHASUELDOINTEGRADOField;
            }
            set {
                this.fECHASUELDOINTEGRADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TIPOCONTRATO {
            get {
                return this.tIPOCONTRATOField;
            }
            set {
                this.tIPOCONTRATOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DESCTIPOCONTRATO {
            get {
                return this.dESCTIPOCONTRATOField;
            }
            set {
                this.dESCTIPOCONTRATOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BASECOTIZACIONIMSS {
            get {
                return this.bASECOTIZACIONIMSSField;
            }
            set {
                this.bASECOTIZACIONIMSSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TIPOEMPLEADO {
            get {
                return this.tIPOEMPLEADOField;
            }
            set {
                this.tIPOEMPLEADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BASEPAGO {
            get {
                return this.bASEPAGOField;
            }
            set {
                this.bASEPAGOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FORMAPAGO {
            get {
                return this.fORMAPAGOField;
            }
            set {
                this.fORMAPAGOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ZONASALARIO {
            get {
                return this.zONASALARIOField;
            }
            set {
                this.zONASALARIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TELEFONO {
            get {
                return this.tELEFONOField;
            }
            set {
                this.tELEFONOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CODIGOPOSTAL {
            get {
                return this.cODIGOPOSTALField;
            }
            set {
                this.cODIGOPOSTALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DIRECCION {
            get {
                return this.dIRECCIONField;
            }
            set {
                this.dIRECCIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string POBLACION {
            get {
                return this.pOBLACIONField;
            }
            set {
                this.pOBLACIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ESTADO {
            get {
                return this.eSTADOField;
            }
            set {
                this.eSTADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CAUSABAJA {
            get {
                return this.cAUSABAJAField;
            }
            set {
                this.cAUSABAJAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SUELDOBASELIQUIDACION {
            get {
                return this.sUELDOBASELIQUIDACIONField;
            }
            set {
                this.sUELDOBASELIQUIDACIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CAMPOEXTRA1 {
            get {
                return this.cAMPOEXTRA1Field;
            }
            set {
                this.cAMPOEXTRA1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CAMPOEXTRA2 {
            get {
                return this.cAMPOEXTRA2Field;
            }
            set {
                this.cAMPOEXTRA2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CAMPOEXTRA3 {
            get {
                return this.cAMPOEXTRA3Field;
            }
            set {
                this.cAMPOEXTRA3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCAMPOEXTRANUMERICO1 {
            get {
                return this.cCAMPOEXTRANUMERICO1Field;
            }
            set {
                this.cCAMPOEXTRANUMERICO1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCAMPOEXTRANUMERICO2 {
            get {
                return this.cCAMPOEXTRANUMERICO2Field;
            }
            set {
                this.cCAMPOEXTRANUMERICO2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCAMPOEXTRANUMERICO3 {
            get {
                return this.cCAMPOEXTRANUMERICO3Field;
            }
            set {
                this.cCAMPOEXTRANUMERICO3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCAMPOEXTRANUMERICO4 {
            get {
                return this.cCAMPOEXTRANUMERICO4Field;
            }
            set {
                this.cCAMPOEXTRANUMERICO4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCAMPOEXTRANUMERICO5 {
            get {
                return this.cCAMPOEXTRANUMERICO5Field;
            }
            set {
                this.cCAMPOEXTRANUMERICO5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CORREOELECTRONICO {
            get {
                return this.cORREOELECTRONICOField;
            }
            set {
                this.cORREOELECTRONICOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TIPOREGIMEN {
            get {
                return this.tIPOREGIMENField;
            }
            set {
                this.tIPOREGIMENField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DESCTIPOREGIMEN {
            get {
                return this.dESCTIPOREGIMENField;
            }
            set {
                this.dESCTIPOREGIMENField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CLABEINTERBANCARIA {
            get {
                return this.cLABEINTERBANCARIAField;
            }
            set {
                this.cLABEINTERBANCARIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FECHAALTA {
            get {
                return this.fECHAALTAField;
            }
            set {
                this.fECHAALTAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FECHABAJA {
            get {
                return this.fECHABAJAField;
            }
            set {
                this.fECHABAJAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FECHAREINGRESO {
            get {
                return this.fECHAREINGRESOField;
            }
            set {
                this.fECHAREINGRESOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IDEMPLEADO {
            get {
                return this.iDEMPLEADOField;
            }
            set {
                this.iDEMPLEADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDIASCOTIZADOS {
            get {
                return this.cDIASCOTIZADOSField;
            }
            set {
                this.cDIASCOTIZADOSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDIASTRABAJADOS {
            get {
                return this.cDIASTRABAJADOSField;
            }
            set {
                this.cDIASTRABAJADOSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDIASPAGADOS {
            get {
                return this.cDIASPAGADOSField;
            }
            set {
                this.cDIASPAGADOSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDIASAUSENCIA {
            get {
                return this.cDIASAUSENCIAField;
            }
            set {
                this.cDIASAUSENCIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDIASINCAPACIDADES {
            get {
                return this.cDIASINCAPACIDADESField;
            }
            set {
                this.cDIASINCAPACIDADESField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDIASVACACIONES {
            get {
                return this.cDIASVACACIONESField;
            }
            set {
                this.cDIASVACACIONESField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDIASPROPSEPTIMOS {
            get {
                return this.cDIASPROPSEPTIMOSField;
            }
            set {
                this.cDIASPROPSEPTIMOSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CUENTAPAGOELECTRONICO {
            get {
                return this.cUENTAPAGOELECTRONICOField;
            }
            set {
                this.cUENTAPAGOELECTRONICOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SUCURSALPAGOELECTRONICO {
            get {
                return this.sUCURSALPAGOELECTRONICOField;
            }
            set {
                this.sUCURSALPAGOELECTRONICOField = value;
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
    public partial class AddendasMGW10010MGW10008NOM10035 {
        
        private string cREGISTROIMSSField;
        
        private string cLASERIESGOTRABAJOField;
        
        private string fRACCIONRIESGOTRABAJOField;
        
        private string lOCALIDADREGPATRONALField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CREGISTROIMSS {
            get {
                return this.cREGISTROIMSSField;
            }
            set {
                this.cREGISTROIMSSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CLASERIESGOTRABAJO {
            get {
                return this.cLASERIESGOTRABAJOField;
            }
            set {
                this.cLASERIESGOTRABAJOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FRACCIONRIESGOTRABAJO {
            get {
                return this.fRACCIONRIESGOTRABAJOField;
            }
            set {
                this.fRACCIONRIESGOTRABAJOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LOCALIDADREGPATRONAL {
            get {
                return this.lOCALIDADREGPATRONALField;
            }
            set {
                this.lOCALIDADREGPATRONALField = value;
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
    public partial class AddendasMGW10010MGW10008NOM10006 {
        
        private string nUMEROPUESTOField;
        
        private string dESCRIPCIONField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NUMEROPUESTO {
            get {
                return this.nUMEROPUESTOField;
            }
            set {
                this.nUMEROPUESTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DESCRIPCION {
            get {
                return this.dESCRIPCIONField;
            }
            set {
                this.dESCRIPCIONField = value;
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

#pragma warning restore 1591
