using System;

namespace TorvoTo.ReportingServices {

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AddendasMGW10010MGW10008CFDNOMINA {
        
        private string aNTIGUEDADFieldField;
        
        private string bANCOFieldField;
        
        private string cLABEFieldField;
        
        private string cURPFieldField;
        
        private string dEPARTAMENTOFieldField;
        
        private string dESCUENTOFieldField;
        
        private string dIASFieldField;
        
        private string dIASINCAPACIDADFieldField;
        
        private string dTOTALEXENTOFieldField;
        
        private string dTOTALGRAVADOFieldField;
        
        private string eJERCICIONOMINAFieldField;
        
        private string fECHAFINALPAGOFieldField;
        
        private string fECHAFINALPERPAGOFieldField;
        
        private string fECHAINICIALPAGOFieldField;
        
        private string fECHAINICIALPERPAGOFieldField;
        
        private string fECHAINICIORELLABORALFieldField;
        
        private string fECHAPAGOFieldField;
        
        private string hORASEXTRAFieldField;
        
        private string iMPORTEPAGADOFieldField;
        
        private string nETONOMINAFieldField;
        
        private string nUMDIASPAGADOSFieldField;
        
        private string nUMEMPLEADOFieldField;
        
        private string nUMEROPERIODONOMINAFieldField;
        
        private string nUMSEGURIDADSOCIALFieldField;
        
        private string oBSERVACIONESNOMINAFieldField;
        
        private string pERIODICIDADPAGOFieldField;
        
        private string pTOTALEXENTOFieldField;
        
        private string pTOTALGRAVADOFieldField;
        
        private string pUESTOFieldField;
        
        private string rEGISTROPATRONALFieldField;
        
        private string rIESGOPUESTOFieldField;
        
        private string sALARIOBASECOTAPORFieldField;
        
        private string sALARIODIARIOINTEGRADOFieldField;
        
        private string tIPOCONTRATOFieldField;
        
        private string tIPOHORASFieldField;
        
        private string tIPOINCAPACIDADFieldField;
        
        private string tIPOJORNADAFieldField;
        
        private string tIPOREGIMENFieldField;
        
        private string tIPOSALARIOFieldField;
        
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string aNTIGUEDADField {
            get {
                return this.aNTIGUEDADFieldField;
            }
            set {
                this.aNTIGUEDADFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string bANCOField {
            get {
                return this.bANCOFieldField;
            }
            set {
                this.bANCOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cLABEField {
            get {
                return this.cLABEFieldField;
            }
            set {
                this.cLABEFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cURPField {
            get {
                return this.cURPFieldField;
            }
            set {
                this.cURPFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dEPARTAMENTOField {
            get {
                return this.dEPARTAMENTOFieldField;
            }
            set {
                this.dEPARTAMENTOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dESCUENTOField {
            get {
                return this.dESCUENTOFieldField;
            }
            set {
                this.dESCUENTOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dIASField {
            get {
                return this.dIASFieldField;
            }
            set {
                this.dIASFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dIASINCAPACIDADField {
            get {
                return this.dIASINCAPACIDADFieldField;
            }
            set {
                this.dIASINCAPACIDADFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dTOTALEXENTOField {
            get {
                return this.dTOTALEXENTOFieldField;
            }
            set {
                this.dTOTALEXENTOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dTOTALGRAVADOField {
            get {
                return this.dTOTALGRAVADOFieldField;
            }
            set {
                this.dTOTALGRAVADOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string eJERCICIONOMINAField {
            get {
                return this.eJERCICIONOMINAFieldField;
            }
            set {
                this.eJERCICIONOMINAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHAFINALPAGOField {
            get {
                return this.fECHAFINALPAGOFieldField;
            }
            set {
                this.fECHAFINALPAGOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHAFINALPERPAGOField {
            get {
                return this.fECHAFINALPERPAGOFieldField;
            }
            set {
                this.fECHAFINALPERPAGOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHAINICIALPAGOField {
            get {
                return this.fECHAINICIALPAGOFieldField;
            }
            set {
                this.fECHAINICIALPAGOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHAINICIALPERPAGOField {
            get {
                return this.fECHAINICIALPERPAGOFieldField;
            }
            set {
                this.fECHAINICIALPERPAGOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHAINICIORELLABORALField {
            get {
                return this.fECHAINICIORELLABORALFieldField;
            }
            set {
                this.fECHAINICIORELLABORALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHAPAGOField {
            get {
                return this.fECHAPAGOFieldField;
            }
            set {
                this.fECHAPAGOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string hORASEXTRAField {
            get {
                return this.hORASEXTRAFieldField;
            }
            set {
                this.hORASEXTRAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string iMPORTEPAGADOField {
            get {
                return this.iMPORTEPAGADOFieldField;
            }
            set {
                this.iMPORTEPAGADOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nETONOMINAField {
            get {
                return this.nETONOMINAFieldField;
            }
            set {
                this.nETONOMINAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nUMDIASPAGADOSField {
            get {
                return this.nUMDIASPAGADOSFieldField;
            }
            set {
                this.nUMDIASPAGADOSFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nUMEMPLEADOField {
            get {
                return this.nUMEMPLEADOFieldField;
            }
            set {
                this.nUMEMPLEADOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nUMEROPERIODONOMINAField {
            get {
                return this.nUMEROPERIODONOMINAFieldField;
            }
            set {
                this.nUMEROPERIODONOMINAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nUMSEGURIDADSOCIALField {
            get {
                return this.nUMSEGURIDADSOCIALFieldField;
            }
            set {
                this.nUMSEGURIDADSOCIALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string oBSERVACIONESNOMINAField {
            get {
                return this.oBSERVACIONESNOMINAFieldField;
            }
            set {
                this.oBSERVACIONESNOMINAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pERIODICIDADPAGOField {
            get {
                return this.pERIODICIDADPAGOFieldField;
            }
            set {
                this.pERIODICIDADPAGOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pTOTALEXENTOField {
            get {
                return this.pTOTALEXENTOFieldField;
            }
            set {
                this.pTOTALEXENTOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pTOTALGRAVADOField {
            get {
                return this.pTOTALGRAVADOFieldField;
            }
            set {
                this.pTOTALGRAVADOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pUESTOField {
            get {
                return this.pUESTOFieldField;
            }
            set {
                this.pUESTOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rEGISTROPATRONALField {
            get {
                return this.rEGISTROPATRONALFieldField;
            }
            set {
                this.rEGISTROPATRONALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rIESGOPUESTOField {
            get {
                return this.rIESGOPUESTOFieldField;
            }
            set {
                this.rIESGOPUESTOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sALARIOBASECOTAPORField {
            get {
                return this.sALARIOBASECOTAPORFieldField;
            }
            set {
                this.sALARIOBASECOTAPORFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sALARIODIARIOINTEGRADOField {
            get {
                return this.sALARIODIARIOINTEGRADOFieldField;
            }
            set {
                this.sALARIODIARIOINTEGRADOFieldField = value;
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
        public string tIPOHORASField {
            get {
                return this.tIPOHORASFieldField;
            }
            set {
                this.tIPOHORASFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tIPOINCAPACIDADField {
            get {
                return this.tIPOINCAPACIDADFieldField;
            }
            set {
                this.tIPOINCAPACIDADFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tIPOJORNADAField {
            get {
                return this.tIPOJORNADAFieldField;
            }
            set {
                this.tIPOJORNADAFieldField = value;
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
        public string tIPOSALARIOField {
            get {
                return this.tIPOSALARIOFieldField;
            }
            set {
                this.tIPOSALARIOFieldField = value;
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
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AddendasMGW10010MGW10008CFDIMPLOCAL {
        
        private string rETENCIONIMPLOCFieldField;
        
        private string rETENCIONIMPORTEFieldField;
        
        private string rETENCIONTASAFieldField;
        
        private string tOTALDERETENCIONESFieldField;

        private string tOTALDETRASLADADOSFieldField;

        private string tRASLADOIMPLOCFieldField;

        private string tRASLADOIMPORTEFieldField;

        private string tRASLADOTASAFieldField;

        private string valueFieldField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string rETENCIONIMPLOCField {
            get {
                return this.rETENCIONIMPLOCFieldField;
            }
            set {
                this.rETENCIONIMPLOCFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string rETENCIONIMPORTEField {
            get {
                return this.rETENCIONIMPORTEFieldField;
            }
            set {
                this.rETENCIONIMPORTEFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string rETENCIONTASAField {
            get {
                return this.rETENCIONTASAFieldField;
            }
            set {
                this.rETENCIONTASAFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string tOTALDERETENCIONESField {
            get {
                return this.tOTALDERETENCIONESFieldField;
            }
            set {
                this.tOTALDERETENCIONESFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string tOTALDETRASLADADOSField {
            get {
                return this.tOTALDETRASLADADOSFieldField;
            }
            set {
                this.tOTALDETRASLADADOSFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string tRASLADOIMPLOCField {
            get {
                return this.tRASLADOIMPLOCFieldField;
            }
            set {
                this.tRASLADOIMPLOCFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string tRASLADOIMPORTEField {
            get {
                return this.tRASLADOIMPORTEFieldField;
            }
            set {
                this.tRASLADOIMPORTEFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string tRASLADOTASAField {
            get {
                return this.tRASLADOTASAFieldField;
            }
            set {
                this.tRASLADOTASAFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string valueField {
            get {
                return this.valueFieldField;
            }
            set {
                this.valueFieldField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AddendasMGW10010MGW10008CFDEMISORREGIMENFISCAL {
        
        private string rEGIMENFISCALFieldField;
        
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rEGIMENFISCALField {
            get {
                return this.rEGIMENFISCALFieldField;
            }
            set {
                this.rEGIMENFISCALFieldField = value;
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
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AddendasMGW10010MGW10008CFDEMISOR {
        
        private string cALLEFieldField;
        
        private string cODIGOPOSTALFieldField;
        
        private string cOLONIAFieldField;
        
        private string cURPFieldField;
        
        private string eSTADOFieldField;
        
        private string lOCALIDADFieldField;
        
        private string mUNICIPIOFieldField;
        
        private string nOEXTERIORFieldField;
        
        private string nOINTERIORFieldField;
        
        private string nOMBREFieldField;
        
        private string pAISFieldField;
        
        private string rEFERENCIAFieldField;
        
        private string rFCFieldField;
        
        private string valueFieldField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cALLEField {
            get {
                return this.cALLEFieldField;
            }
            set {
                this.cALLEFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cODIGOPOSTALField {
            get {
                return this.cODIGOPOSTALFieldField;
            }
            set {
                this.cODIGOPOSTALFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cOLONIAField {
            get {
                return this.cOLONIAFieldField;
            }
            set {
                this.cOLONIAFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cURPField {
            get {
                return this.cURPFieldField;
            }
            set {
                this.cURPFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string eSTADOField {
            get {
                return this.eSTADOFieldField;
            }
            set {
                this.eSTADOFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string lOCALIDADField {
            get {
                return this.lOCALIDADFieldField;
            }
            set {
                this.lOCALIDADFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string mUNICIPIOField {
            get {
                return this.mUNICIPIOFieldField;
            }
            set {
                this.mUNICIPIOFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string nOEXTERIORField {
            get {
                return this.nOEXTERIORFieldField;
            }
            set {
                this.nOEXTERIORFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string nOINTERIORField {
            get {
                return this.nOINTERIORFieldField;
            }
            set {
                this.nOINTERIORFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string nOMBREField {
            get {
                return this.nOMBREFieldField;
            }
            set {
                this.nOMBREFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string pAISField {
            get {
                return this.pAISFieldField;
            }
            set {
                this.pAISFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string rEFERENCIAField {
            get {
                return this.rEFERENCIAFieldField;
            }
            set {
                this.rEFERENCIAFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string rFCField {
            get {
                return this.rFCFieldField;
            }
            set {
                this.rFCFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string valueField {
            get {
                return this.valueFieldField;
            }
            set {
                this.valueFieldField = value;
            }
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AddendasMGW10010MGW10008CFDEMISOREXPEDIDOEN {
        
        private string cALLEFieldField;
        
        private string cODIGOPOSTALFieldField;
        
        private string cOLONIAFieldField;
        
        private string cURPFieldField;
        
        private string eSTADOFieldField;
        
        private string lOCALIDADFieldField;
        
        private string mUNICIPIOFieldField;
        
        private string nOEXTERIORFieldField;
        
        private string nOINTERIORFieldField;
        
        private string pAISFieldField;
        
        private string rEFERENCIAFieldField;
        
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cALLEField {
            get {
                return this.cALLEFieldField;
            }
            set {
                this.cALLEFieldField = value;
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
        public string cOLONIAField {
            get {
                return this.cOLONIAFieldField;
            }
            set {
                this.cOLONIAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cURPField {
            get {
                return this.cURPFieldField;
            }
            set {
                this.cURPFieldField = value;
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
        public string lOCALIDADField {
            get {
                return this.lOCALIDADFieldField;
            }
            set {
                this.lOCALIDADFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string mUNICIPIOField {
            get {
                return this.mUNICIPIOFieldField;
            }
            set {
                this.mUNICIPIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nOEXTERIORField {
            get {
                return this.nOEXTERIORFieldField;
            }
            set {
                this.nOEXTERIORFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nOINTERIORField {
            get {
                return this.nOINTERIORFieldField;
            }
            set {
                this.nOINTERIORFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pAISField {
            get {
                return this.pAISFieldField;
            }
            set {
                this.pAISFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rEFERENCIAField {
            get {
                return this.rEFERENCIAFieldField;
            }
            set {
                this.rEFERENCIAFieldField = value;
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
}
