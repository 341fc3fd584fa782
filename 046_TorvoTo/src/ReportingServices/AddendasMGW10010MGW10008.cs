namespace TorvoTo.ReportingServices {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10008 {
        
        private string cCONTADORPAGINAFieldField;
        
        private string cCOPIAFieldField;
        
        private string cCUENTAMENSAJERIAFieldField;
        
        private string cDESCUENTOMOVFieldField;
        
        private string cDESCUENTOPRONTOPAGOFieldField;
        
        private string cDESTINATARIOFieldField;
        
        private AddendasMGW10010MGW10008CFDAUXILIARCTAS cFDAUXILIARCTASFieldField;
        
        private AddendasMGW10010MGW10008CFDBALANZA cFDBALANZAFieldField;
        
        private AddendasMGW10010MGW10008CFDCUENTAS cFDCUENTASFieldField;
        
        private AddendasMGW10010MGW10008CFDDOCTODIGITAL cFDDOCTODIGITALFieldField;
        
        private AddendasMGW10010MGW10008CFDDOCUMENTOS cFDDOCUMENTOSFieldField;
        
        private AddendasMGW10010MGW10008CFDEMISOREXPEDIDOEN cFDEMISOREXPEDIDOENFieldField;
        
        private AddendasMGW10010MGW10008CFDEMISOR cFDEMISORFieldField;
        
        private AddendasMGW10010MGW10008CFDEMISORREGIMENFISCAL cFDEMISORREGIMENFISCALFieldField;
        
        private AddendasMGW10010MGW10008CFDIMPLOCAL cFDIMPLOCALFieldField;
        
        private AddendasMGW10010MGW10008CFDNOMINA cFDNOMINAFieldField;
        
        private AddendasMGW10010MGW10008CFDNOTARIA cFDNOTARIAFieldField;
        
        private AddendasMGW10010MGW10008CFDPOLIZAS cFDPOLIZASFieldField;
        
        private AddendasMGW10010MGW10008CFDRECEPTORENVIO cFDRECEPTORENVIOFieldField;
        
        private AddendasMGW10010MGW10008CFDRECEPTOR cFDRECEPTORFieldField;
        
        private AddendasMGW10010MGW10008CFDREPAUXFOL cFDREPAUXFOLFieldField;
        
        private AddendasMGW10010MGW10008CFDRETENCIONES cFDRETENCIONESFieldField;
        
        private AddendasMGW10010MGW10008CFDTOTALES cFDTOTALESFieldField;
        
        private string cFECHAENTREGARECEPCIONFieldField;
        
        private string cFECHAEXTRAFieldField;
        
        private string cFECHAFieldField;
        
        private string cFECHAPRONTOPAGOFieldField;
        
        private string cFECHAVENCIMIENTOFieldField;
        
        private string cFOLIOFieldField;
        
        private string cGASTO1FieldField;
        
        private string cGASTO2FieldField;
        
        private string cGASTO3FieldField;
        
        private string cIDDOCUMENTOFieldField;
        
        private string cIDDOCUMENTOREPORTEPAGINAFieldField;
        
        private string cIMPORTEEXTRA1FieldField;
        
        private string cIMPORTEEXTRA2FieldField;
        
        private string cIMPORTEEXTRA3FieldField;
        
        private string cIMPORTEEXTRA4FieldField;
        
        private string cIMPUESTO1FieldField;
        
        private string cIMPUESTO2FieldField;
        
        private string cIMPUESTO3FieldField;
        
        private string cMENSAJERIAFieldField;
        
        private string cNETOFieldField;
        
        private string cNUMEROCAJASFieldField;
        
        private string cNUMEROGUIAFieldField;
        
        private string cOBSERVACIONESFieldField;
        
        private string cPENDIENTEFieldField;
        
        private string cPESOFieldField;
        
        private string cPORCENTAJEIMPUESTO1FieldField;
        
        private string cPORCENTAJEIMPUESTO2FieldField;
        
        private string cPORCENTAJEIMPUESTO3FieldField;
        
        private string cPORCENTAJEINTERESFieldField;
        
        private string cPORCENTAJERETENCION1FieldField;
        
        private string cPORCENTAJERETENCION2FieldField;
        
        private string cRAZONSOCIALFieldField;
        
        private string cREFERENCIAFieldField;
        
        private string cRETENCION1FieldField;
        
        private string cRETENCION2FieldField;
        
        private string cRFCFieldField;
        
        private string cSERIEDOCUMENTOFieldField;
        
        private string cTEXTOCANCELADOFieldField;
        
        private string cTEXTOCOPIAFieldField;
        
        private string cTEXTOEXTRA1FieldField;
        
        private string cTEXTOEXTRA2FieldField;
        
        private string cTEXTOEXTRA3FieldField;
        
        private string cTEXTOPREVIEWFieldField;
        
        private string cTIPOCAMBIOFieldField;
        
        private string cTOTALFieldField;
        
        private string cTOTALPAGINASFieldField;
        
        private string cTOTALUNIDADESFieldField;
        
        private string fBASE0FieldField;
        
        private string fBASE10FieldField;
        
        private string fBASE15FieldField;
        
        private string fBASEEXENTAFieldField;
        
        private string fDESCUENTOS1MOVTOSFieldField;
        
        private string fDESCUENTOS2MOVTOSFieldField;
        
        private string fDESCUENTOS3MOVTOSFieldField;
        
        private string fDESCUENTOS4MOVTOSFieldField;
        
        private string fDESCUENTOS5MOVTOSFieldField;
        
        private string fIMPTESEXTRA1MOVTOSFieldField;
        
        private string fIMPTESEXTRA2MOVTOSFieldField;
        
        private string fIMPTESEXTRA3MOVTOSFieldField;
        
        private string fIMPTESEXTRA4MOVTOSFieldField;
        
        private string fIVA10FieldField;
        
        private string fIVA15FieldField;
        
        private string fOTRABASEFieldField;
        
        private string fPRIMERCPTOPAGOFieldField;
        
        private string fTOTDESCTOSMOVTOSFieldField;
        
        private AddendasMGW10010MGW10008Funciones funcionesFieldField;
        
        private AddendasMGW10010MGW10008Imagenes imagenesFieldField;
        
        private AddendasMGW10010MGW10008MGW10000A mGW10000AFieldField;
        
        private AddendasMGW10010MGW10008MGW10000 mGW10000FieldField;
        
        private AddendasMGW10010MGW10008MGW10001 mGW10001FieldField;
        
        private AddendasMGW10010MGW10008MGW10002A mGW10002AFieldField;
        
        private AddendasMGW10010MGW10008MGW10002 mGW10002FieldField;
        
        private AddendasMGW10010MGW10008MGW10006 mGW10006FieldField;
        
        private AddendasMGW10010MGW10008MGW10007 mGW10007FieldField;
        
        private AddendasMGW10010MGW10008MGW10008A mGW10008AFieldField;
        
        private AddendasMGW10010MGW10008MGW10008B mGW10008BFieldField;
        
        private AddendasMGW10010MGW10008MGW10009 mGW10009FieldField;
        
        private AddendasMGW10010MGW10008MGW10011C mGW10011CFieldField;
        
        private AddendasMGW10010MGW10008MGW10034 mGW10034FieldField;
        
        private AddendasMGW10010MGW10008MGW10041 mGW10041FieldField;
        
        private AddendasMGW10010MGW10008MGW10042 mGW10042FieldField;
        
        private AddendasMGW10010MGW10008MGW10043 mGW10043FieldField;
        
        private AddendasMGW10010MGW10008MGW10045 mGW10045FieldField;
        
        private AddendasMGW10010MGW10008MGWEMAIL mGWEMAILFieldField;
        
        private AddendasMGW10010MGW10008NOM10000 nOM10000FieldField;
        
        private AddendasMGW10010MGW10008NOM10001 nOM10001FieldField;
        
        private AddendasMGW10010MGW10008NOM10002 nOM10002FieldField;
        
        private AddendasMGW10010MGW10008NOM10003 nOM10003FieldField;
        
        private AddendasMGW10010MGW10008NOM10006 nOM10006FieldField;
        
        private AddendasMGW10010MGW10008NOM10023 nOM10023FieldField;
        
        private AddendasMGW10010MGW10008NOM10032 nOM10032FieldField;
        
        private AddendasMGW10010MGW10008NOM10035 nOM10035FieldField;
        
        private AddendasMGW10010MGW10008NOM10043 nOM10043FieldField;
        
        private AddendasMGW10010MGW10008NOMFUNCIONES nOMFUNCIONESFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCONTADORPAGINAField {
            get {
                return this.cCONTADORPAGINAFieldField;
            }
            set {
                this.cCONTADORPAGINAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCOPIAField {
            get {
                return this.cCOPIAFieldField;
            }
            set {
                this.cCOPIAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCUENTAMENSAJERIAField {
            get {
                return this.cCUENTAMENSAJERIAFieldField;
            }
            set {
                this.cCUENTAMENSAJERIAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDESCUENTOMOVField {
            get {
                return this.cDESCUENTOMOVFieldField;
            }
            set {
                this.cDESCUENTOMOVFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDESCUENTOPRONTOPAGOField {
            get {
                return this.cDESCUENTOPRONTOPAGOFieldField;
            }
            set {
                this.cDESCUENTOPRONTOPAGOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDESTINATARIOField {
            get {
                return this.cDESTINATARIOFieldField;
            }
            set {
                this.cDESTINATARIOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008CFDAUXILIARCTAS cFDAUXILIARCTASField {
            get {
                return this.cFDAUXILIARCTASFieldField;
            }
            set {
                this.cFDAUXILIARCTASFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008CFDBALANZA cFDBALANZAField {
            get {
                return this.cFDBALANZAFieldField;
            }
            set {
                this.cFDBALANZAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008CFDCUENTAS cFDCUENTASField {
            get {
                return this.cFDCUENTASFieldField;
            }
            set {
                this.cFDCUENTASFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008CFDDOCTODIGITAL cFDDOCTODIGITALField {
            get {
                return this.cFDDOCTODIGITALFieldField;
            }
            set {
                this.cFDDOCTODIGITALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008CFDDOCUMENTOS cFDDOCUMENTOSField {
            get {
                return this.cFDDOCUMENTOSFieldField;
            }
            set {
                this.cFDDOCUMENTOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008CFDEMISOREXPEDIDOEN cFDEMISOREXPEDIDOENField {
            get {
                return this.cFDEMISOREXPEDIDOENFieldField;
            }
            set {
                this.cFDEMISOREXPEDIDOENFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008CFDEMISOR cFDEMISORField {
            get {
                return this.cFDEMISORFieldField;
            }
            set {
                this.cFDEMISORFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008CFDEMISORREGIMENFISCAL cFDEMISORREGIMENFISCALField {
            get {
                return this.cFDEMISORREGIMENFISCALFieldField;
            }
            set {
                this.cFDEMISORREGIMENFISCALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008CFDIMPLOCAL cFDIMPLOCALField {
            get {
                return this.cFDIMPLOCALFieldField;
            }
            set {
                this.cFDIMPLOCALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008CFDNOMINA cFDNOMINAField {
            get {
                return this.cFDNOMINAFieldField;
            }
            set {
                this.cFDNOMINAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008CFDNOTARIA cFDNOTARIAField {
            get {
                return this.cFDNOTARIAFieldField;
            }
            set {
                this.cFDNOTARIAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008CFDPOLIZAS cFDPOLIZASField {
            get {
                return this.cFDPOLIZASFieldField;
            }
            set {
                this.cFDPOLIZASFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008CFDRECEPTORENVIO cFDRECEPTORENVIOField {
            get {
                return this.cFDRECEPTORENVIOFieldField;
            }
            set {
                this.cFDRECEPTORENVIOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008CFDRECEPTOR cFDRECEPTORField {
            get {
                return this.cFDRECEPTORFieldField;
            }
            set {
                this.cFDRECEPTORFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008CFDREPAUXFOL cFDREPAUXFOLField {
            get {
                return this.cFDREPAUXFOLFieldField;
            }
            set {
                this.cFDREPAUXFOLFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008CFDRETENCIONES cFDRETENCIONESField {
            get {
                return this.cFDRETENCIONESFieldField;
            }
            set {
                this.cFDRETENCIONESFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008CFDTOTALES cFDTOTALESField {
            get {
                return this.cFDTOTALESFieldField;
            }
            set {
                this.cFDTOTALESFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cFECHAENTREGARECEPCIONField {
            get {
                return this.cFECHAENTREGARECEPCIONFieldField;
            }
            set {
                this.cFECHAENTREGARECEPCIONFieldField = value;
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
        public string cFECHAField {
            get {
                return this.cFECHAFieldField;
            }
            set {
                this.cFECHAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cFECHAPRONTOPAGOField {
            get {
                return this.cFECHAPRONTOPAGOFieldField;
            }
            set {
                this.cFECHAPRONTOPAGOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cFECHAVENCIMIENTOField {
            get {
                return this.cFECHAVENCIMIENTOFieldField;
            }
            set {
                this.cFECHAVENCIMIENTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cFOLIOField {
            get {
                return this.cFOLIOFieldField;
            }
            set {
                this.cFOLIOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cGASTO1Field {
            get {
                return this.cGASTO1FieldField;
            }
            set {
                this.cGASTO1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cGASTO2Field {
            get {
                return this.cGASTO2FieldField;
            }
            set {
                this.cGASTO2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cGASTO3Field {
            get {
                return this.cGASTO3FieldField;
            }
            set {
                this.cGASTO3FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cIDDOCUMENTOField {
            get {
                return this.cIDDOCUMENTOFieldField;
            }
            set {
                this.cIDDOCUMENTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cIDDOCUMENTOREPORTEPAGINAField {
            get {
                return this.cIDDOCUMENTOREPORTEPAGINAFieldField;
            }
            set {
                this.cIDDOCUMENTOREPORTEPAGINAFieldField = value;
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
        public string cIMPUESTO1Field {
            get {
                return this.cIMPUESTO1FieldField;
            }
            set {
                this.cIMPUESTO1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cIMPUESTO2Field {
            get {
                return this.cIMPUESTO2FieldField;
            }
            set {
                this.cIMPUESTO2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cIMPUESTO3Field {
            get {
                return this.cIMPUESTO3FieldField;
            }
            set {
                this.cIMPUESTO3FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cMENSAJERIAField {
            get {
                return this.cMENSAJERIAFieldField;
            }
            set {
                this.cMENSAJERIAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNETOField {
            get {
                return this.cNETOFieldField;
            }
            set {
                this.cNETOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNUMEROCAJASField {
            get {
                return this.cNUMEROCAJASFieldField;
            }
            set {
                this.cNUMEROCAJASFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNUMEROGUIAField {
            get {
                return this.cNUMEROGUIAFieldField;
            }
            set {
                this.cNUMEROGUIAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cOBSERVACIONESField {
            get {
                return this.cOBSERVACIONESFieldField;
            }
            set {
                this.cOBSERVACIONESFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPENDIENTEField {
            get {
                return this.cPENDIENTEFieldField;
            }
            set {
                this.cPENDIENTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPESOField {
            get {
                return this.cPESOFieldField;
            }
            set {
                this.cPESOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPORCENTAJEIMPUESTO1Field {
            get {
                return this.cPORCENTAJEIMPUESTO1FieldField;
            }
            set {
                this.cPORCENTAJEIMPUESTO1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPORCENTAJEIMPUESTO2Field {
            get {
                return this.cPORCENTAJEIMPUESTO2FieldField;
            }
            set {
                this.cPORCENTAJEIMPUESTO2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPORCENTAJEIMPUESTO3Field {
            get {
                return this.cPORCENTAJEIMPUESTO3FieldField;
            }
            set {
                this.cPORCENTAJEIMPUESTO3FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPORCENTAJEINTERESField {
            get {
                return this.cPORCENTAJEINTERESFieldField;
            }
            set {
                this.cPORCENTAJEINTERESFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPORCENTAJERETENCION1Field {
            get {
                return this.cPORCENTAJERETENCION1FieldField;
            }
            set {
                this.cPORCENTAJERETENCION1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPORCENTAJERETENCION2Field {
            get {
                return this.cPORCENTAJERETENCION2FieldField;
            }
            set {
                this.cPORCENTAJERETENCION2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cRAZONSOCIALField {
            get {
                return this.cRAZONSOCIALFieldField;
            }
            set {
                this.cRAZONSOCIALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cREFERENCIAField {
            get {
                return this.cREFERENCIAFieldField;
            }
            set {
                this.cREFERENCIAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cRETENCION1Field {
            get {
                return this.cRETENCION1FieldField;
            }
            set {
                this.cRETENCION1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cRETENCION2Field {
            get {
                return this.cRETENCION2FieldField;
            }
            set {
                this.cRETENCION2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cRFCField {
            get {
                return this.cRFCFieldField;
            }
            set {
                this.cRFCFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cSERIEDOCUMENTOField {
            get {
                return this.cSERIEDOCUMENTOFieldField;
            }
            set {
                this.cSERIEDOCUMENTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTEXTOCANCELADOField {
            get {
                return this.cTEXTOCANCELADOFieldField;
            }
            set {
                this.cTEXTOCANCELADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTEXTOCOPIAField {
            get {
                return this.cTEXTOCOPIAFieldField;
            }
            set {
                this.cTEXTOCOPIAFieldField = value;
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
        public string cTEXTOPREVIEWField {
            get {
                return this.cTEXTOPREVIEWFieldField;
            }
            set {
                this.cTEXTOPREVIEWFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTIPOCAMBIOField {
            get {
                return this.cTIPOCAMBIOFieldField;
            }
            set {
                this.cTIPOCAMBIOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTOTALField {
            get {
                return this.cTOTALFieldField;
            }
            set {
                this.cTOTALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTOTALPAGINASField {
            get {
                return this.cTOTALPAGINASFieldField;
            }
            set {
                this.cTOTALPAGINASFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTOTALUNIDADESField {
            get {
                return this.cTOTALUNIDADESFieldField;
            }
            set {
                this.cTOTALUNIDADESFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fBASE0Field {
            get {
                return this.fBASE0FieldField;
            }
            set {
                this.fBASE0FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fBASE10Field {
            get {
                return this.fBASE10FieldField;
            }
            set {
                this.fBASE10FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fBASE15Field {
            get {
                return this.fBASE15FieldField;
            }
            set {
                this.fBASE15FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fBASEEXENTAField {
            get {
                return this.fBASEEXENTAFieldField;
            }
            set {
                this.fBASEEXENTAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fDESCUENTOS1MOVTOSField {
            get {
                return this.fDESCUENTOS1MOVTOSFieldField;
            }
            set {
                this.fDESCUENTOS1MOVTOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fDESCUENTOS2MOVTOSField {
            get {
                return this.fDESCUENTOS2MOVTOSFieldField;
            }
            set {
                this.fDESCUENTOS2MOVTOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fDESCUENTOS3MOVTOSField {
            get {
                return this.fDESCUENTOS3MOVTOSFieldField;
            }
            set {
                this.fDESCUENTOS3MOVTOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fDESCUENTOS4MOVTOSField {
            get {
                return this.fDESCUENTOS4MOVTOSFieldField;
            }
            set {
                this.fDESCUENTOS4MOVTOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fDESCUENTOS5MOVTOSField {
            get {
                return this.fDESCUENTOS5MOVTOSFieldField;
            }
            set {
                this.fDESCUENTOS5MOVTOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fIMPTESEXTRA1MOVTOSField {
            get {
                return this.fIMPTESEXTRA1MOVTOSFieldField;
            }
            set {
                this.fIMPTESEXTRA1MOVTOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fIMPTESEXTRA2MOVTOSField {
            get {
                return this.fIMPTESEXTRA2MOVTOSFieldField;
            }
            set {
                this.fIMPTESEXTRA2MOVTOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fIMPTESEXTRA3MOVTOSField {
            get {
                return this.fIMPTESEXTRA3MOVTOSFieldField;
            }
            set {
                this.fIMPTESEXTRA3MOVTOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fIMPTESEXTRA4MOVTOSField {
            get {
                return this.fIMPTESEXTRA4MOVTOSFieldField;
            }
            set {
                this.fIMPTESEXTRA4MOVTOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fIVA10Field {
            get {
                return this.fIVA10FieldField;
            }
            set {
                this.fIVA10FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fIVA15Field {
            get {
                return this.fIVA15FieldField;
            }
            set {
                this.fIVA15FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fOTRABASEField {
            get {
                return this.fOTRABASEFieldField;
            }
            set {
                this.fOTRABASEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fPRIMERCPTOPAGOField {
            get {
                return this.fPRIMERCPTOPAGOFieldField;
            }
            set {
                this.fPRIMERCPTOPAGOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fTOTDESCTOSMOVTOSField {
            get {
                return this.fTOTDESCTOSMOVTOSFieldField;
            }
            set {
                this.fTOTDESCTOSMOVTOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008Funciones funcionesField {
            get {
                return this.funcionesFieldField;
            }
            set {
                this.funcionesFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008Imagenes imagenesField {
            get {
                return this.imagenesFieldField;
            }
            set {
                this.imagenesFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008MGW10000A mGW10000AField {
            get {
                return this.mGW10000AFieldField;
            }
            set {
                this.mGW10000AFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008MGW10000 mGW10000Field {
            get {
                return this.mGW10000FieldField;
            }
            set {
                this.mGW10000FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008MGW10001 mGW10001Field {
            get {
                return this.mGW10001FieldField;
            }
            set {
                this.mGW10001FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008MGW10002A mGW10002AField {
            get {
                return this.mGW10002AFieldField;
            }
            set {
                this.mGW10002AFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008MGW10002 mGW10002Field {
            get {
                return this.mGW10002FieldField;
            }
            set {
                this.mGW10002FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008MGW10006 mGW10006Field {
            get {
                return this.mGW10006FieldField;
            }
            set {
                this.mGW10006FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008MGW10007 mGW10007Field {
            get {
                return this.mGW10007FieldField;
            }
            set {
                this.mGW10007FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008MGW10008A mGW10008AField {
            get {
                return this.mGW10008AFieldField;
            }
            set {
                this.mGW10008AFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008MGW10008B mGW10008BField {
            get {
                return this.mGW10008BFieldField;
            }
            set {
                this.mGW10008BFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008MGW10009 mGW10009Field {
            get {
                return this.mGW10009FieldField;
            }
            set {
                this.mGW10009FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008MGW10011C mGW10011CField {
            get {
                return this.mGW10011CFieldField;
            }
            set {
                this.mGW10011CFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008MGW10034 mGW10034Field {
            get {
                return this.mGW10034FieldField;
            }
            set {
                this.mGW10034FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008MGW10041 mGW10041Field {
            get {
                return this.mGW10041FieldField;
            }
            set {
                this.mGW10041FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008MGW10042 mGW10042Field {
            get {
                return this.mGW10042FieldField;
            }
            set {
                this.mGW10042FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008MGW10043 mGW10043Field {
            get {
                return this.mGW10043FieldField;
            }
            set {
                this.mGW10043FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008MGW10045 mGW10045Field {
            get {
                return this.mGW10045FieldField;
            }
            set {
                this.mGW10045FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008MGWEMAIL mGWEMAILField {
            get {
                return this.mGWEMAILFieldField;
            }
            set {
                this.mGWEMAILFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008NOM10000 nOM10000Field {
            get {
                return this.nOM10000FieldField;
            }
            set {
                this.nOM10000FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008NOM10001 nOM10001Field {
            get {
                return this.nOM10001FieldField;
            }
            set {
                this.nOM10001FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008NOM10002 nOM10002Field {
            get {
                return this.nOM10002FieldField;
            }
            set {
                this.nOM10002FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008NOM10003 nOM10003Field {
            get {
                return this.nOM10003FieldField;
            }
            set {
                this.nOM10003FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008NOM10006 nOM10006Field {
            get {
                return this.nOM10006FieldField;
            }
            set {
                this.nOM10006FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008NOM10023 nOM10023Field {
            get {
                return this.nOM10023FieldField;
            }
            set {
                this.nOM10023FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008NOM10032 nOM10032Field {
            get {
                return this.nOM10032FieldField;
            }
            set {
                this.nOM10032FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008NOM10035 nOM10035Field {
            get {
                return this.nOM10035FieldField;
            }
            set {
                this.nOM10035FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008NOM10043 nOM10043Field {
            get {
                return this.nOM10043FieldField;
            }
            set {
                this.nOM10043FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008NOMFUNCIONES nOMFUNCIONESField {
            get {
                return this.nOMFUNCIONESFieldField;
            }
            set {
                this.nOMFUNCIONESFieldField = value;
            }
        }
    }
}
