namespace TorvoTo.ReportingServices {
    using System;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AddendasMGW10010MGW10008NOM10032 {
        
        private string dESCRIPCIONFieldField;
        
        private string nUMEROHORASFieldField;
        
        private string nUMEROTURNOFieldField;
        
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dESCRIPCIONField {
            get {
                return this.dESCRIPCIONFieldField;
            }
            set {
                this.dESCRIPCIONFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nUMEROHORASField {
            get {
                return this.nUMEROHORASFieldField;
            }
            set {
                this.nUMEROHORASFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nUMEROTURNOField {
            get {
                return this.nUMEROTURNOFieldField;
            }
            set {
                this.nUMEROTURNOFieldField = value;
            }
        }
        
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

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AddendasMGW10010MGW10008NOM10023 {
        
        private string dIASDELPERIODOFieldField;
        
        private string eJERCICIOFieldField;
        
        private string nOMBRETIPOPERIODOFieldField;
        
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dIASDELPERIODOField {
            get {
                return this.dIASDELPERIODOFieldField;
            }
            set {
                this.dIASDELPERIODOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string eJERCICIOField {
            get {
                return this.eJERCICIOFieldField;
            }
            set {
                this.eJERCICIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nOMBRETIPOPERIODOField {
            get {
                return this.nOMBRETIPOPERIODOFieldField;
            }
            set {
                this.nOMBRETIPOPERIODOFieldField = value;
            }
        }
        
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

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AddendasMGW10010MGW10008NOM10006 {
        
        private string dESCRIPCIONFieldField;
        
        private string nUMEROPUESTOFieldField;
        
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dESCRIPCIONField {
            get {
                return this.dESCRIPCIONFieldField;
            }
            set {
                this.dESCRIPCIONFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nUMEROPUESTOField {
            get {
                return this.nUMEROPUESTOFieldField;
            }
            set {
                this.nUMEROPUESTOFieldField = value;
            }
        }
        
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

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AddendasMGW10010MGW10008NOM10003 {
        
        private string bENEFICIARIOFieldField;
        
        private string dESCRIPCIONFieldField;
        
        private string nUMERODEPARTAMENTOFieldField;
        
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string bENEFICIARIOField {
            get {
                return this.bENEFICIARIOFieldField;
            }
            set {
                this.bENEFICIARIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dESCRIPCIONField {
            get {
                return this.dESCRIPCIONFieldField;
            }
            set {
                this.dESCRIPCIONFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nUMERODEPARTAMENTOField {
            get {
                return this.nUMERODEPARTAMENTOFieldField;
            }
            set {
                this.nUMERODEPARTAMENTOFieldField = value;
            }
        }
        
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

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AddendasMGW10010MGW10008NOM10002 {
        
        private string cFINBIMESTREIMSSFieldField;
        
        private string cINICIOBIMESTREIMSSFieldField;
        
        private string dIASDEPAGOFieldField;
        
        private string eJERCICIOFieldField;
        
        private string fECHAFINFieldField;
        
        private string fECHAINICIOFieldField;
        
        private string fINEJERCICIOFieldField;
        
        private string fINMESFieldField;
        
        private string iNICIOEJERCICIOFieldField;
        
        private string iNICIOMESFieldField;
        
        private string mESFieldField;
        
        private string nUMEROPERIODOFieldField;
        
        private string sEPTIMOSFieldField;
        
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cFINBIMESTREIMSSField {
            get {
                return this.cFINBIMESTREIMSSFieldField;
            }
            set {
                this.cFINBIMESTREIMSSFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cINICIOBIMESTREIMSSField {
            get {
                return this.cINICIOBIMESTREIMSSFieldField;
            }
            set {
                this.cINICIOBIMESTREIMSSFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dIASDEPAGOField {
            get {
                return this.dIASDEPAGOFieldField;
            }
            set {
                this.dIASDEPAGOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string eJERCICIOField {
            get {
                return this.eJERCICIOFieldField;
            }
            set {
                this.eJERCICIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHAFINField {
            get {
                return this.fECHAFINFieldField;
            }
            set {
                this.fECHAFINFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHAINICIOField {
            get {
                return this.fECHAINICIOFieldField;
            }
            set {
                this.fECHAINICIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fINEJERCICIOField {
            get {
                return this.fINEJERCICIOFieldField;
            }
            set {
                this.fINEJERCICIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fINMESField {
            get {
                return this.fINMESFieldField;
            }
            set {
                this.fINMESFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string iNICIOEJERCICIOField {
            get {
                return this.iNICIOEJERCICIOFieldField;
            }
            set {
                this.iNICIOEJERCICIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string iNICIOMESField {
            get {
                return this.iNICIOMESFieldField;
            }
            set {
                this.iNICIOMESFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string mESField {
            get {
                return this.mESFieldField;
            }
            set {
                this.mESFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nUMEROPERIODOField {
            get {
                return this.nUMEROPERIODOFieldField;
            }
            set {
                this.nUMEROPERIODOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sEPTIMOSField {
            get {
                return this.sEPTIMOSFieldField;
            }
            set {
                this.sEPTIMOSFieldField = value;
            }
        }
        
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

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AddendasMGW10010MGW10008NOM10001 {
        
        private string aPELLIDOMATERNOFieldField;
        
        private string aPELLIDOPATERNOFieldField;
        
        private string bASECOTIZACIONIMSSFieldField;
        
        private string bASEPAGOFieldField;
        
        private string cAMPOEXTRA1FieldField;
        
        private string cAMPOEXTRA2FieldField;
        
        private string cAMPOEXTRA3FieldField;
        
        private string cAUSABAJAFieldField;
        
        private string cCAMPOEXTRANUMERICO1FieldField;
        
        private string cCAMPOEXTRANUMERICO2FieldField;
        
        private string cCAMPOEXTRANUMERICO3FieldField;
        
        private string cCAMPOEXTRANUMERICO4FieldField;
        
        private string cCAMPOEXTRANUMERICO5FieldField;
        
        private string cDIASAUSENCIAFieldField;
        
        private string cDIASCOTIZADOSFieldField;
        
        private string cDIASINCAPACIDADESFieldField;
        
        private string cDIASPAGADOSFieldField;
        
        private string cDIASPROPSEPTIMOSFieldField;
        
        private string cDIASTRABAJADOSFieldField;
        
        private string cDIASVACACIONESFieldField;
        
        private string cLABEINTERBANCARIAFieldField;
        
        private string cODIGOEMPLEADOFieldField;
        
        private string cODIGOPOSTALFieldField;
        
        private string cORREOELECTRONICOFieldField;
        
        private string cUENTAPAGOELECTRONICOFieldField;
        
        private string cURPFFieldField;
        
        private string cURPIFieldField;
        
        private string dIRECCIONFieldField;
        
        private string eSTADOCIVILFieldField;
        
        private string eSTADOFieldField;
        
        private string fECHAALTAFieldField;
        
        private string fECHABAJAFieldField;
        
        private string fECHANACIMIENTOFieldField;
        
        private string fECHAREINGRESOFieldField;
        
        private string fECHASUELDODIARIOFieldField;
        
        private string fECHASUELDOINTEGRADOFieldField;
        
        private string fECHASUELDOVARIABLEFieldField;
        
        private string fORMAPAGOFieldField;
        
        private string hOMOCLAVEFieldField;
        
        private string iDEMPLEADOFieldField;
        
        private string lUGARNACIMIENTOFieldField;
        
        private string nOMBREFieldField;
        
        private string nOMBRELARGOFieldField;
        
        private string nUMEROSEGUROSOCIALFieldField;
        
        private string pOBLACIONFieldField;
        
        private string rFCFieldField;
        
        private string sEXOFieldField;
        
        private string sUCURSALPAGOELECTRONICOFieldField;
        
        private string sUELDOBASELIQUIDACIONFieldField;
        
        private string sUELDODIARIOFieldField;
        
        private string sUELDOINTEGRADOFieldField;
        
        private string sUELDOVARIABLEFieldField;
        
        private string tELEFONOFieldField;
        
        private string tIPOCONTRATOFieldField;
        
        private string tIPOEMPLEADOFieldField;
        
        private string tIPOREGIMENFieldField;
        
        private string valueFieldField;
        
        private string zONASALARIOFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string aPELLIDOMATERNOField {
            get {
                return this.aPELLIDOMATERNOFieldField;
            }
            set {
                this.aPELLIDOMATERNOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string aPELLIDOPATERNOField {
            get {
                return this.aPELLIDOPATERNOFieldField;
            }
            set {
                this.aPELLIDOPATERNOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string bASECOTIZACIONIMSSField {
            get {
                return this.bASECOTIZACIONIMSSFieldField;
            }
            set {
                this.bASECOTIZACIONIMSSFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string bASEPAGOField {
            get {
                return this.bASEPAGOFieldField;
            }
            set {
                this.bASEPAGOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cAMPOEXTRA1Field {
            get {
                return this.cAMPOEXTRA1FieldField;
            }
            set {
                this.cAMPOEXTRA1FieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cAMPOEXTRA2Field {
            get {
                return this.cAMPOEXTRA2FieldField;
            }
            set {
                this.cAMPOEXTRA2FieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cAMPOEXTRA3Field {
            get {
                return this.cAMPOEXTRA3FieldField;
            }
            set {
                this.cAMPOEXTRA3FieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cAUSABAJAField {
            get {
                return this.cAUSABAJAFieldField;
            }
            set {
                this.cAUSABAJAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCAMPOEXTRANUMERICO1Field {
            get {
                return this.cCAMPOEXTRANUMERICO1FieldField;
            }
            set {
                this.cCAMPOEXTRANUMERICO1FieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCAMPOEXTRANUMERICO2Field {
            get {
                return this.cCAMPOEXTRANUMERICO2FieldField;
            }
            set {
                this.cCAMPOEXTRANUMERICO2FieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCAMPOEXTRANUMERICO3Field {
            get {
                return this.cCAMPOEXTRANUMERICO3FieldField;
            }
            set {
                this.cCAMPOEXTRANUMERICO3FieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCAMPOEXTRANUMERICO4Field {
            get {
                return this.cCAMPOEXTRANUMERICO4FieldField;
            }
            set {
                this.cCAMPOEXTRANUMERICO4FieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCAMPOEXTRANUMERICO5Field {
            get {
                return this.cCAMPOEXTRANUMERICO5FieldField;
            }
            set {
                this.cCAMPOEXTRANUMERICO5FieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDIASAUSENCIAField {
            get {
                return this.cDIASAUSENCIAFieldField;
            }
            set {
                this.cDIASAUSENCIAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDIASCOTIZADOSField {
            get {
                return this.cDIASCOTIZADOSFieldField;
            }
            set {
                this.cDIASCOTIZADOSFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDIASINCAPACIDADESField {
            get {
                return this.cDIASINCAPACIDADESFieldField;
            }
            set {
                this.cDIASINCAPACIDADESFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDIASPAGADOSField {
            get {
                return this.cDIASPAGADOSFieldField;
            }
            set {
                this.cDIASPAGADOSFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDIASPROPSEPTIMOSField {
            get {
                return this.cDIASPROPSEPTIMOSFieldField;
            }
            set {
                this.cDIASPROPSEPTIMOSFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDIASTRABAJADOSField {
            get {
                return this.cDIASTRABAJADOSFieldField;
            }
            set {
                this.cDIASTRABAJADOSFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDIASVACACIONESField {
            get {
                return this.cDIASVACACIONESFieldField;
            }
            set {
                this.cDIASVACACIONESFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cLABEINTERBANCARIAField {
            get {
                return this.cLABEINTERBANCARIAFieldField;
            }
            set {
                this.cLABEINTERBANCARIAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cODIGOEMPLEADOField {
            get {
                return this.cODIGOEMPLEADOFieldField;
            }
            set {
                this.cODIGOEMPLEADOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cODIGOPOSTALField {
            get {
                return this.cODIGOPOSTALFieldField;
            }
            set {
                this.cODIGOPOSTALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cORREOELECTRONICOField {
            get {
                return this.cORREOELECTRONICOFieldField;
            }
            set {
                this.cORREOELECTRONICOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cUENTAPAGOELECTRONICOField {
            get {
                return this.cUENTAPAGOELECTRONICOFieldField;
            }
            set {
                this.cUENTAPAGOELECTRONICOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cURPFField {
            get {
                return this.cURPFFieldField;
            }
            set {
                this.cURPFFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cURPIField {
            get {
                return this.cURPIFieldField;
            }
            set {
                this.cURPIFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dIRECCIONField {
            get {
                return this.dIRECCIONFieldField;
            }
            set {
                this.dIRECCIONFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string eSTADOCIVILField {
            get {
                return this.eSTADOCIVILFieldField;
            }
            set {
                this.eSTADOCIVILFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string eSTADOField {
            get {
                return this.eSTADOFieldField;
            }
            set {
                this.eSTADOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHAALTAField {
            get {
                return this.fECHAALTAFieldField;
            }
            set {
                this.fECHAALTAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHABAJAField {
            get {
                return this.fECHABAJAFieldField;
            }
            set {
                this.fECHABAJAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHANACIMIENTOField {
            get {
                return this.fECHANACIMIENTOFieldField;
            }
            set {
                this.fECHANACIMIENTOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHAREINGRESOField {
            get {
                return this.fECHAREINGRESOFieldField;
            }
            set {
                this.fECHAREINGRESOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHASUELDODIARIOField {
            get {
                return this.fECHASUELDODIARIOFieldField;
            }
            set {
                this.fECHASUELDODIARIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHASUELDOINTEGRADOField {
            get {
                return this.fECHASUELDOINTEGRADOFieldField;
            }
            set {
                this.fECHASUELDOINTEGRADOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHASUELDOVARIABLEField {
            get {
                return this.fECHASUELDOVARIABLEFieldField;
            }
            set {
                this.fECHASUELDOVARIABLEFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fORMAPAGOField {
            get {
                return this.fORMAPAGOFieldField;
            }
            set {
                this.fORMAPAGOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string hOMOCLAVEField {
            get {
                return this.hOMOCLAVEFieldField;
            }
            set {
                this.hOMOCLAVEFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string iDEMPLEADOField {
            get {
                return this.iDEMPLEADOFieldField;
            }
            set {
                this.iDEMPLEADOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string lUGARNACIMIENTOField {
            get {
                return this.lUGARNACIMIENTOFieldField;
            }
            set {
                this.lUGARNACIMIENTOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nOMBREField {
            get {
                return this.nOMBREFieldField;
            }
            set {
                this.nOMBREFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nOMBRELARGOField {
            get {
                return this.nOMBRELARGOFieldField;
            }
            set {
                this.nOMBRELARGOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nUMEROSEGUROSOCIALField {
            get {
                return this.nUMEROSEGUROSOCIALFieldField;
            }
            set {
                this.nUMEROSEGUROSOCIALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pOBLACIONField {
            get {
                return this.pOBLACIONFieldField;
            }
            set {
                this.pOBLACIONFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rFCField {
            get {
                return this.rFCFieldField;
            }
            set {
                this.rFCFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sEXOField {
            get {
                return this.sEXOFieldField;
            }
            set {
                this.sEXOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sUCURSALPAGOELECTRONICOField {
            get {
                return this.sUCURSALPAGOELECTRONICOFieldField;
            }
            set {
                this.sUCURSALPAGOELECTRONICOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sUELDOBASELIQUIDACIONField {
            get {
                return this.sUELDOBASELIQUIDACIONFieldField;
            }
            set {
                this.sUELDOBASELIQUIDACIONFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sUELDODIARIOField {
            get {
                return this.sUELDODIARIOFieldField;
            }
            set {
                this.sUELDODIARIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sUELDOINTEGRADOField {
            get {
                return this.sUELDOINTEGRADOFieldField;
            }
            set {
                this.sUELDOINTEGRADOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sUELDOVARIABLEField {
            get {
                return this.sUELDOVARIABLEFieldField;
            }
            set {
                this.sUELDOVARIABLEFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tELEFONOField {
            get {
                return this.tELEFONOFieldField;
            }
            set {
                this.tELEFONOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tIPOCONTRATOField {
            get {
                return this.tIPOCONTRATOFieldField;
            }
            set {
                this.tIPOCONTRATOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tIPOEMPLEADOField {
            get {
                return this.tIPOEMPLEADOFieldField;
            }
            set {
                this.tIPOEMPLEADOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tIPOREGIMENField {
            get {
                return this.tIPOREGIMENFieldField;
            }
            set {
                this.tIPOREGIMENFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string valueField {
            get {
                return this.valueFieldField;
            }
            set {
                this.valueFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string zONASALARIOField {
            get {
                return this.zONASALARIOFieldField;
            }
            set {
                this.zONASALARIOFieldField = value;
            }
        }
    }
}
