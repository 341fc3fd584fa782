namespace TorvoTo.ReportingServices {
    using System.Diagnostics;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AddendasMGW10010MGW10008NOM10000 {
        
        private string aPARTADOPOSTALFieldField;
        
        private string aPMATERNOREPRESENTANTEFieldField;
        
        private string aPPATERNOREPRESENTANTEFieldField;
        
        private string cODIGOPOSTALFieldField;
        
        private string dIRECCIONFieldField;
        
        private string fACTORNODEDUCEXENTOFieldField;
        
        private string fAXFieldField;
        
        private string fECHACONSTITUCIONFieldField;
        
        private string hOMOCLAVEFieldField;
        
        private string lOCALIDADFieldField;
        
        private string nOMBRECORTOFieldField;
        
        private string nOMBREFieldField;
        
        private string nOMBREREPRESENTANTEFieldField;
        
        private string pORCENTAJESUBSIDIOFieldField;
        
        private string rEGIMENFISCALFieldField;
        
        private string rEGISTROCAMARAFieldField;
        
        private string rEGISTROCOMISIONMIXTAFieldField;
        
        private string rEGISTROFONACOTFieldField;
        
        private string rEGISTROIMSSFieldField;
        
        private string rEGISTROINFONAVITFieldField;
        
        private string rEGISTROSSAFieldField;
        
        private string rFCFieldField;
        
        private string tELEFONO1FieldField;
        
        private string tELEFONO2FieldField;
        
        private string tELEFONO3FieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string aPARTADOPOSTALField {
            get {
                return this.aPARTADOPOSTALFieldField;
            }
            set {
                this.aPARTADOPOSTALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string aPMATERNOREPRESENTANTEField {
            get {
                return this.aPMATERNOREPRESENTANTEFieldField;
            }
            set {
                this.aPMATERNOREPRESENTANTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string aPPATERNOREPRESENTANTEField {
            get {
                return this.aPPATERNOREPRESENTANTEFieldField;
            }
            set {
                this.aPPATERNOREPRESENTANTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cODIGOPOSTALField {
            get {
                return this.cODIGOPOSTALFieldField;
            }
            set {
                this.cODIGOPOSTALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dIRECCIONField {
            get {
                return this.dIRECCIONFieldField;
            }
            set {
                this.dIRECCIONFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fACTORNODEDUCEXENTOField {
            get {
                return this.fACTORNODEDUCEXENTOFieldField;
            }
            set {
                this.fACTORNODEDUCEXENTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fAXField {
            get {
                return this.fAXFieldField;
            }
            set {
                this.fAXFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHACONSTITUCIONField {
            get {
                return this.fECHACONSTITUCIONFieldField;
            }
            set {
                this.fECHACONSTITUCIONFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string hOMOCLAVEField {
            get {
                return this.hOMOCLAVEFieldField;
            }
            set {
                this.hOMOCLAVEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string lOCALIDADField {
            get {
                return this.lOCALIDADFieldField;
            }
            set {
                this.lOCALIDADFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nOMBRECORTOField {
            get {
                return this.nOMBRECORTOFieldField;
            }
            set {
                this.nOMBRECORTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nOMBREField {
            get {
                return this.nOMBREFieldField;
            }
            set {
                this.nOMBREFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nOMBREREPRESENTANTEField {
            get {
                return this.nOMBREREPRESENTANTEFieldField;
            }
            set {
                this.nOMBREREPRESENTANTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pORCENTAJESUBSIDIOField {
            get {
                return this.pORCENTAJESUBSIDIOFieldField;
            }
            set {
                this.pORCENTAJESUBSIDIOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rEGIMENFISCALField {
            get {
                return this.rEGIMENFISCALFieldField;
            }
            set {
                this.rEGIMENFISCALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rEGISTROCAMARAField {
            get {
                return this.rEGISTROCAMARAFieldField;
            }
            set {
                this.rEGISTROCAMARAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rEGISTROCOMISIONMIXTAField {
            get {
                return this.rEGISTROCOMISIONMIXTAFieldField;
            }
            set {
                this.rEGISTROCOMISIONMIXTAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rEGISTROFONACOTField {
            get {
                return this.rEGISTROFONACOTFieldField;
            }
            set {
                this.rEGISTROFONACOTFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rEGISTROIMSSField {
            get {
                return this.rEGISTROIMSSFieldField;
            }
            set {
                this.rEGISTROIMSSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rEGISTROINFONAVITField {
            get {
                return this.rEGISTROINFONAVITFieldField;
            }
            set {
                this.rEGISTROINFONAVITFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rEGISTROSSAField {
            get {
                return this.rEGISTROSSAFieldField;
            }
            set {
                this.rEGISTROSSAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rFCField {
            get {
                return this.rFCFieldField;
            }
            set {
                this.rFCFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tELEFONO1Field {
            get {
                return this.tELEFONO1FieldField;
            }
            set {
                this.tELEFONO1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tELEFONO2Field {
            get {
                return this.tELEFONO2FieldField;
            }
            set {
                this.tELEFONO2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tELEFONO3Field {
            get {
                return this.tELEFONO3FieldField;
            }
            set {
                this.tELEFONO3FieldField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AddendasMGW10010MGW10008MGWEMAIL {
        
        private string fFORMATEAEMAIL1FieldField;
        
        private string fFORMATEAEMAIL2FieldField;
        
        private string fFORMATEAEMAIL3FieldField;
        
        private string fFORMATEAEMAIL4FieldField;
        
        private string fFORMATEAEMAIL5FieldField;
        
        private string fFORMATEAEMAIL6FieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fFORMATEAEMAIL1Field {
            get {
                return this.fFORMATEAEMAIL1FieldField;
            }
            set {
                this.fFORMATEAEMAIL1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fFORMATEAEMAIL2Field {
            get {
                return this.fFORMATEAEMAIL2FieldField;
            }
            set {
                this.fFORMATEAEMAIL2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fFORMATEAEMAIL3Field {
            get {
                return this.fFORMATEAEMAIL3FieldField;
            }
            set {
                this.fFORMATEAEMAIL3FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fFORMATEAEMAIL4Field {
            get {
                return this.fFORMATEAEMAIL4FieldField;
            }
            set {
                this.fFORMATEAEMAIL4FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fFORMATEAEMAIL5Field {
            get {
                return this.fFORMATEAEMAIL5FieldField;
            }
            set {
                this.fFORMATEAEMAIL5FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fFORMATEAEMAIL6Field {
            get {
                return this.fFORMATEAEMAIL6FieldField;
            }
            set {
                this.fFORMATEAEMAIL6FieldField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AddendasMGW10010MGW10008MGW10045 {
        
        private string cCADENAORIGINALFieldField;
        
        private string cCANTPARCIFieldField;
        
        private string cCONDIPAGOFieldField;
        
        private string cESTRADFieldField;
        
        private string cFECHATIMBRADOSATFieldField;
        
        private string cFINVIGFieldField;
        
        private string cHORAEMIFieldField;
        
        private string cIMPORTEIMPUESTOFieldField;
        
        private string cINIVIGFieldField;
        
        private string cLUGAREXPEFieldField;
        
        private string cMETODOPAGFieldField;
        
        private string cNOAPROBFieldField;
        
        private string cNOCERTIFICADOFieldField;
        
        private string cNOCERTIFICADOSATFieldField;
        
        private string cNOMBREIMPUESTOFieldField;
        
        private string cNUMCTAPAGFieldField;
        
        private string cNUMPARCIAFieldField;
        
        private string cSELLOFieldField;
        
        private string cSELLOSATFieldField;
        
        private string cSUBTOTALFieldField;
        
        private string cTASAFieldField;
        
        private string cTIPODECOMPROBANTEFieldField;
        
        private string cTOTALIMPUESTOSTRASLADADOSFieldField;
        
        private string cUUIDFieldField;
        
        private string fANIOAPROBACIONFieldField;
        
        private string fFORMADEPAGOFieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCADENAORIGINALField {
            get {
                return this.cCADENAORIGINALFieldField;
            }
            set {
                this.cCADENAORIGINALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCANTPARCIField {
            get {
                return this.cCANTPARCIFieldField;
            }
            set {
                this.cCANTPARCIFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCONDIPAGOField {
            get {
                return this.cCONDIPAGOFieldField;
            }
            set {
                this.cCONDIPAGOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cESTRADField {
            get {
                return this.cESTRADFieldField;
            }
            set {
                this.cESTRADFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cFECHATIMBRADOSATField {
            get {
                return this.cFECHATIMBRADOSATFieldField;
            }
            set {
                this.cFECHATIMBRADOSATFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cFINVIGField {
            get {
                return this.cFINVIGFieldField;
            }
            set {
                this.cFINVIGFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cHORAEMIField {
            get {
                return this.cHORAEMIFieldField;
            }
            set {
                this.cHORAEMIFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cIMPORTEIMPUESTOField {
            get {
                return this.cIMPORTEIMPUESTOFieldField;
            }
            set {
                this.cIMPORTEIMPUESTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cINIVIGField {
            get {
                return this.cINIVIGFieldField;
            }
            set {
                this.cINIVIGFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cLUGAREXPEField {
            get {
                return this.cLUGAREXPEFieldField;
            }
            set {
                this.cLUGAREXPEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cMETODOPAGField {
            get {
                return this.cMETODOPAGFieldField;
            }
            set {
                this.cMETODOPAGFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOAPROBField {
            get {
                return this.cNOAPROBFieldField;
            }
            set {
                this.cNOAPROBFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOCERTIFICADOField {
            get {
                return this.cNOCERTIFICADOFieldField;
            }
            set {
                this.cNOCERTIFICADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOCERTIFICADOSATField {
            get {
                return this.cNOCERTIFICADOSATFieldField;
            }
            set {
                this.cNOCERTIFICADOSATFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBREIMPUESTOField {
            get {
                return this.cNOMBREIMPUESTOFieldField;
            }
            set {
                this.cNOMBREIMPUESTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNUMCTAPAGField {
            get {
                return this.cNUMCTAPAGFieldField;
            }
            set {
                this.cNUMCTAPAGFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNUMPARCIAField {
            get {
                return this.cNUMPARCIAFieldField;
            }
            set {
                this.cNUMPARCIAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cSELLOField {
            get {
                return this.cSELLOFieldField;
            }
            set {
                this.cSELLOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cSELLOSATField {
            get {
                return this.cSELLOSATFieldField;
            }
            set {
                this.cSELLOSATFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cSUBTOTALField {
            get {
                return this.cSUBTOTALFieldField;
            }
            set {
                this.cSUBTOTALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTASAField {
            get {
                return this.cTASAFieldField;
            }
            set {
                this.cTASAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTIPODECOMPROBANTEField {
            get {
                return this.cTIPODECOMPROBANTEFieldField;
            }
            set {
                this.cTIPODECOMPROBANTEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTOTALIMPUESTOSTRASLADADOSField {
            get {
                return this.cTOTALIMPUESTOSTRASLADADOSFieldField;
            }
            set {
                this.cTOTALIMPUESTOSTRASLADADOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cUUIDField {
            get {
                return this.cUUIDFieldField;
            }
            set {
                this.cUUIDFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fANIOAPROBACIONField {
            get {
                return this.fANIOAPROBACIONFieldField;
            }
            set {
                this.fANIOAPROBACIONFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fFORMADEPAGOField {
            get {
                return this.fFORMADEPAGOFieldField;
            }
            set {
                this.fFORMADEPAGOFieldField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AddendasMGW10010MGW10008MGW10043 {
        
        private string cCAMBIOFieldField;
        
        private string cCOBCHEQUEFieldField;
        
        private string cCOBEFECMEFieldField;
        
        private string cCOBEFECMNFieldField;
        
        private string cCOBOTROSFieldField;
        
        private string cCOBTCAMEXFieldField;
        
        private string cCOBTCMSCRFieldField;
        
        private string cCOBTCVISAFieldField;
        
        private string cCOBVALESFieldField;
        
        private string cTIPCAMBIOFieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCAMBIOField {
            get {
                return this.cCAMBIOFieldField;
            }
            set {
                this.cCAMBIOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCOBCHEQUEField {
            get {
                return this.cCOBCHEQUEFieldField;
            }
            set {
                this.cCOBCHEQUEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCOBEFECMEField {
            get {
                return this.cCOBEFECMEFieldField;
            }
            set {
                this.cCOBEFECMEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCOBEFECMNField {
            get {
                return this.cCOBEFECMNFieldField;
            }
            set {
                this.cCOBEFECMNFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCOBOTROSField {
            get {
                return this.cCOBOTROSFieldField;
            }
            set {
                this.cCOBOTROSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCOBTCAMEXField {
            get {
                return this.cCOBTCAMEXFieldField;
            }
            set {
                this.cCOBTCAMEXFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCOBTCMSCRField {
            get {
                return this.cCOBTCMSCRFieldField;
            }
            set {
                this.cCOBTCMSCRFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCOBTCVISAField {
            get {
                return this.cCOBTCVISAFieldField;
            }
            set {
                this.cCOBTCVISAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCOBVALESField {
            get {
                return this.cCOBVALESFieldField;
            }
            set {
                this.cCOBVALESFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTIPCAMBIOField {
            get {
                return this.cTIPCAMBIOFieldField;
            }
            set {
                this.cTIPCAMBIOFieldField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AddendasMGW10010MGW10008MGW10042 {
        
        private string cAPCHEQUESFieldField;
        
        private string cAPEFECTIVFieldField;
        
        private string cAPOTROSFieldField;
        
        private string cAPTCAMEXFieldField;
        
        private string cAPTCMSTCRFieldField;
        
        private string cAPTCVISAFieldField;
        
        private string cAPVALESFieldField;
        
        private string cDEVTASA0FieldField;
        
        private string cDEVTASA10FieldField;
        
        private string cDEVTASA15FieldField;
        
        private string cDEVTASAEXFieldField;
        
        private string cDEVTASAOTFieldField;
        
        private string cFECHORAAPFieldField;
        
        private string cFECHORACOFieldField;
        
        private string cTIVADEVOTFieldField;
        
        private string cTIVAVTAOTFieldField;
        
        private string cVTACHEQUEFieldField;
        
        private string cVTAEFECTFieldField;
        
        private string cVTAOTRASFieldField;
        
        private string cVTATASA0FieldField;
        
        private string cVTATASA10FieldField;
        
        private string cVTATASA15FieldField;
        
        private string cVTATASAEXFieldField;
        
        private string cVTATASAOTFieldField;
        
        private string cVTATCAMEXFieldField;
        
        private string cVTATCMSCRFieldField;
        
        private string cVTATCVISAFieldField;
        
        private string cVTAVALESFieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cAPCHEQUESField {
            get {
                return this.cAPCHEQUESFieldField;
            }
            set {
                this.cAPCHEQUESFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cAPEFECTIVField {
            get {
                return this.cAPEFECTIVFieldField;
            }
            set {
                this.cAPEFECTIVFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cAPOTROSField {
            get {
                return this.cAPOTROSFieldField;
            }
            set {
                this.cAPOTROSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cAPTCAMEXField {
            get {
                return this.cAPTCAMEXFieldField;
            }
            set {
                this.cAPTCAMEXFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cAPTCMSTCRField {
            get {
                return this.cAPTCMSTCRFieldField;
            }
            set {
                this.cAPTCMSTCRFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cAPTCVISAField {
            get {
                return this.cAPTCVISAFieldField;
            }
            set {
                this.cAPTCVISAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cAPVALESField {
            get {
                return this.cAPVALESFieldField;
            }
            set {
                this.cAPVALESFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDEVTASA0Field {
            get {
                return this.cDEVTASA0FieldField;
            }
            set {
                this.cDEVTASA0FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDEVTASA10Field {
            get {
                return this.cDEVTASA10FieldField;
            }
            set {
                this.cDEVTASA10FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDEVTASA15Field {
            get {
                return this.cDEVTASA15FieldField;
            }
            set {
                this.cDEVTASA15FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDEVTASAEXField {
            get {
                return this.cDEVTASAEXFieldField;
            }
            set {
                this.cDEVTASAEXFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDEVTASAOTField {
            get {
                return this.cDEVTASAOTFieldField;
            }
            set {
                this.cDEVTASAOTFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cFECHORAAPField {
            get {
                return this.cFECHORAAPFieldField;
            }
            set {
                this.cFECHORAAPFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cFECHORACOField {
            get {
                return this.cFECHORACOFieldField;
            }
            set {
                this.cFECHORACOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTIVADEVOTField {
            get {
                return this.cTIVADEVOTFieldField;
            }
            set {
                this.cTIVADEVOTFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTIVAVTAOTField {
            get {
                return this.cTIVAVTAOTFieldField;
            }
            set {
                this.cTIVAVTAOTFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cVTACHEQUEField {
            get {
                return this.cVTACHEQUEFieldField;
            }
            set {
                this.cVTACHEQUEFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cVTAEFECTField {
            get {
                return this.cVTAEFECTFieldField;
            }
            set {
                this.cVTAEFECTFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cVTAOTRASField {
            get {
                return this.cVTAOTRASFieldField;
            }
            set {
                this.cVTAOTRASFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cVTATASA0Field {
            get {
                return this.cVTATASA0FieldField;
            }
            set {
                this.cVTATASA0FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cVTATASA10Field {
            get {
                return this.cVTATASA10FieldField;
            }
            set {
                this.cVTATASA10FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cVTATASA15Field {
            get {
                return this.cVTATASA15FieldField;
            }
            set {
                this.cVTATASA15FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cVTATASAEXField {
            get {
                return this.cVTATASAEXFieldField;
            }
            set {
                this.cVTATASAEXFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cVTATASAOTField {
            get {
                return this.cVTATASAOTFieldField;
            }
            set {
                this.cVTATASAOTFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cVTATCAMEXField {
            get {
                return this.cVTATCAMEXFieldField;
            }
            set {
                this.cVTATCAMEXFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cVTATCMSCRField {
            get {
                return this.cVTATCMSCRFieldField;
            }
            set {
                this.cVTATCMSCRFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cVTATCVISAField {
            get {
                return this.cVTATCVISAFieldField;
            }
            set {
                this.cVTATCVISAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cVTAVALESField {
            get {
                return this.cVTAVALESFieldField;
            }
            set {
                this.cVTAVALESFieldField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AddendasMGW10010MGW10008MGW10041 {
        
        private string cCODIGOCAJAFieldField;
        
        private string cNOMBRECAJAFieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCODIGOCAJAField {
            get {
                return this.cCODIGOCAJAFieldField;
            }
            set {
                this.cCODIGOCAJAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBRECAJAField {
            get {
                return this.cNOMBRECAJAFieldField;
            }
            set {
                this.cNOMBRECAJAFieldField = value;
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
