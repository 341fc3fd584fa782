namespace TorvoTo.ReportingServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10008MGW10034 {
        
        private string cNOMBREMONEDAFieldField;
        
        private string cPLURALFieldField;
        
        private string cSIMBOLOMONEDAFieldField;
        
        private string cSINGULARFieldField;
        
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBREMONEDAField {
            get {
                return this.cNOMBREMONEDAFieldField;
            }
            set {
                this.cNOMBREMONEDAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPLURALField {
            get {
                return this.cPLURALFieldField;
            }
            set {
                this.cPLURALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cSIMBOLOMONEDAField {
            get {
                return this.cSIMBOLOMONEDAFieldField;
            }
            set {
                this.cSIMBOLOMONEDAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cSINGULARField {
            get {
                return this.cSINGULARFieldField;
            }
            set {
                this.cSINGULARFieldField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10008MGW10011C {
        
        private string cCIUDADSUCURSALFieldField;
        
        private string cCODIGOPOSTALSUCURSALFieldField;
        
        private string cCOLONIASUCURSALFieldField;
        
        private string cDIRECCIONWEBSUCURSALFieldField;
        
        private string cEMAILSUCURSALFieldField;
        
        private string cESTADOSUCURSALFieldField;
        
        private string cMUNICIPIOSUCURSALFieldField;
        
        private string cNOMBRECALLESUCURSALFieldField;
        
        private string cNUMEROEXTERIORSUCURSALFieldField;
        
        private string cNUMEROINTERIORSUCURSALFieldField;
        
        private string cPAISSUCURSALFieldField;
        
        private string cTELEFONO1SUCURSALFieldField;
        
        private string cTELEFONO2SUCURSALFieldField;
        
        private string cTELEFONO3SUCURSALFieldField;
        
        private string cTELEFONO4SUCURSALFieldField;
        
        private string fFORMATEAEMAIL1FieldField;
        
        private string fNOMBRECALLENUMEROSUCURSALFieldField;
        
        private string fSUCURSALFieldField;
        
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCIUDADSUCURSALField {
            get {
                return this.cCIUDADSUCURSALFieldField;
            }
            set {
                this.cCIUDADSUCURSALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCODIGOPOSTALSUCURSALField {
            get {
                return this.cCODIGOPOSTALSUCURSALFieldField;
            }
            set {
                this.cCODIGOPOSTALSUCURSALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCOLONIASUCURSALField {
            get {
                return this.cCOLONIASUCURSALFieldField;
            }
            set {
                this.cCOLONIASUCURSALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDIRECCIONWEBSUCURSALField {
            get {
                return this.cDIRECCIONWEBSUCURSALFieldField;
            }
            set {
                this.cDIRECCIONWEBSUCURSALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cEMAILSUCURSALField {
            get {
                return this.cEMAILSUCURSALFieldField;
            }
            set {
                this.cEMAILSUCURSALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cESTADOSUCURSALField {
            get {
                return this.cESTADOSUCURSALFieldField;
            }
            set {
                this.cESTADOSUCURSALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cMUNICIPIOSUCURSALField {
            get {
                return this.cMUNICIPIOSUCURSALFieldField;
            }
            set {
                this.cMUNICIPIOSUCURSALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBRECALLESUCURSALField {
            get {
                return this.cNOMBRECALLESUCURSALFieldField;
            }
            set {
                this.cNOMBRECALLESUCURSALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNUMEROEXTERIORSUCURSALField {
            get {
                return this.cNUMEROEXTERIORSUCURSALFieldField;
            }
            set {
                this.cNUMEROEXTERIORSUCURSALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNUMEROINTERIORSUCURSALField {
            get {
                return this.cNUMEROINTERIORSUCURSALFieldField;
            }
            set {
                this.cNUMEROINTERIORSUCURSALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPAISSUCURSALField {
            get {
                return this.cPAISSUCURSALFieldField;
            }
            set {
                this.cPAISSUCURSALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO1SUCURSALField {
            get {
                return this.cTELEFONO1SUCURSALFieldField;
            }
            set {
                this.cTELEFONO1SUCURSALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO2SUCURSALField {
            get {
                return this.cTELEFONO2SUCURSALFieldField;
            }
            set {
                this.cTELEFONO2SUCURSALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO3SUCURSALField {
            get {
                return this.cTELEFONO3SUCURSALFieldField;
            }
            set {
                this.cTELEFONO3SUCURSALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO4SUCURSALField {
            get {
                return this.cTELEFONO4SUCURSALFieldField;
            }
            set {
                this.cTELEFONO4SUCURSALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fFORMATEAEMAIL1Field {
            get {
                return this.fFORMATEAEMAIL1FieldField;
            }
            set {
                this.fFORMATEAEMAIL1FieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fNOMBRECALLENUMEROSUCURSALField {
            get {
                return this.fNOMBRECALLENUMEROSUCURSALFieldField;
            }
            set {
                this.fNOMBRECALLENUMEROSUCURSALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fSUCURSALField {
            get {
                return this.fSUCURSALFieldField;
            }
            set {
                this.fSUCURSALFieldField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10008MGW10009 {       
        private string cFECHAABONOCARGOFieldField;       
        private string cIMPORTEABONOFieldField;       
        private string cIMPORTECARGOFieldField;       
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cFECHAABONOCARGOField {
            get {
                return this.cFECHAABONOCARGOFieldField;
            }
            set {
                this.cFECHAABONOCARGOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cIMPORTEABONOField {
            get {
                return this.cIMPORTEABONOFieldField;
            }
            set {
                this.cIMPORTEABONOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cIMPORTECARGOField {
            get {
                return this.cIMPORTECARGOFieldField;
            }
            set {
                this.cIMPORTECARGOFieldField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10008MGW10008B {
        
        private string cCIUDADENVIOFieldField;
        
        private string cCODIGOPOSTALENVIOFieldField;
        
        private string cCOLONIAENVIOFieldField;
        
        private string cDIRECCIONWEBENVIOFieldField;
        
        private string cEMAILENVIOFieldField;
        
        private string cESTADOENVIOFieldField;
        
        private string cMUNICIPIOENVIOFieldField;
        
        private string cNOMBRECALLEENVIOFieldField;
        
        private string cNUMEROEXTERIORENVIOFieldField;
        
        private string cNUMEROINTERIORENVIOFieldField;
        
        private string cPAISENVIOFieldField;
        
        private string cTELEFONO1ENVIOFieldField;
        
        private string cTELEFONO2ENVIOFieldField;
        
        private string cTELEFONO3ENVIOFieldField;
        
        private string cTELEFONO4ENVIOFieldField;
        
        private string cTEXTOEXTRAENVIOFieldField;
        
        private string fNOMBRECALLENUMEROENVIOFieldField;
        
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCIUDADENVIOField {
            get {
                return this.cCIUDADENVIOFieldField;
            }
            set {
                this.cCIUDADENVIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCODIGOPOSTALENVIOField {
            get {
                return this.cCODIGOPOSTALENVIOFieldField;
            }
            set {
                this.cCODIGOPOSTALENVIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCOLONIAENVIOField {
            get {
                return this.cCOLONIAENVIOFieldField;
            }
            set {
                this.cCOLONIAENVIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDIRECCIONWEBENVIOField {
            get {
                return this.cDIRECCIONWEBENVIOFieldField;
            }
            set {
                this.cDIRECCIONWEBENVIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cEMAILENVIOField {
            get {
                return this.cEMAILENVIOFieldField;
            }
            set {
                this.cEMAILENVIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cESTADOENVIOField {
            get {
                return this.cESTADOENVIOFieldField;
            }
            set {
                this.cESTADOENVIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cMUNICIPIOENVIOField {
            get {
                return this.cMUNICIPIOENVIOFieldField;
            }
            set {
                this.cMUNICIPIOENVIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBRECALLEENVIOField {
            get {
                return this.cNOMBRECALLEENVIOFieldField;
            }
            set {
                this.cNOMBRECALLEENVIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNUMEROEXTERIORENVIOField {
            get {
                return this.cNUMEROEXTERIORENVIOFieldField;
            }
            set {
                this.cNUMEROEXTERIORENVIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNUMEROINTERIORENVIOField {
            get {
                return this.cNUMEROINTERIORENVIOFieldField;
            }
            set {
                this.cNUMEROINTERIORENVIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPAISENVIOField {
            get {
                return this.cPAISENVIOFieldField;
            }
            set {
                this.cPAISENVIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO1ENVIOField {
            get {
                return this.cTELEFONO1ENVIOFieldField;
            }
            set {
                this.cTELEFONO1ENVIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO2ENVIOField {
            get {
                return this.cTELEFONO2ENVIOFieldField;
            }
            set {
                this.cTELEFONO2ENVIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO3ENVIOField {
            get {
                return this.cTELEFONO3ENVIOFieldField;
            }
            set {
                this.cTELEFONO3ENVIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO4ENVIOField {
            get {
                return this.cTELEFONO4ENVIOFieldField;
            }
            set {
                this.cTELEFONO4ENVIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTEXTOEXTRAENVIOField {
            get {
                return this.cTEXTOEXTRAENVIOFieldField;
            }
            set {
                this.cTEXTOEXTRAENVIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fNOMBRECALLENUMEROENVIOField {
            get {
                return this.fNOMBRECALLENUMEROENVIOFieldField;
            }
            set {
                this.fNOMBRECALLENUMEROENVIOFieldField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10008MGW10008A {        
        private string cCIUDADFISCALFieldField;        
        private string cCODIGOPOSTALFISCALFieldField;        
        private string cCOLONIAFISCALFieldField;        
        private string cDIRECCIONWEBFISCALFieldField;        
        private string cEMAILFISCALFieldField;        
        private string cESTADOFISCALFieldField;        
        private string cMUNICIPIOFISCALFieldField;        
        private string cNOMBRECALLEFISCALFieldField;        
        private string cNUMEROEXTERIORFISCALFieldField;        
        private string cNUMEROINTERIORFISCALFieldField;        
        private string cPAISFISCALFieldField;        
        private string cTELEFONO1FISCALFieldField;        
        private string cTELEFONO2FISCALFieldField;        
        private string cTELEFONO3FISCALFieldField;        
        private string cTELEFONO4FISCALFieldField;        
        private string cTEXTOEXTRAFISCALFieldField;        
        private string fNOMBRECALLENUMEROFISCALFieldField;        
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCIUDADFISCALField {
            get {
                return this.cCIUDADFISCALFieldField;
            }
            set {
                this.cCIUDADFISCALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCODIGOPOSTALFISCALField {
            get {
                return this.cCODIGOPOSTALFISCALFieldField;
            }
            set {
                this.cCODIGOPOSTALFISCALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCOLONIAFISCALField {
            get {
                return this.cCOLONIAFISCALFieldField;
            }
            set {
                this.cCOLONIAFISCALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDIRECCIONWEBFISCALField {
            get {
                return this.cDIRECCIONWEBFISCALFieldField;
            }
            set {
                this.cDIRECCIONWEBFISCALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cEMAILFISCALField {
            get {
                return this.cEMAILFISCALFieldField;
            }
            set {
                this.cEMAILFISCALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cESTADOFISCALField {
            get {
                return this.cESTADOFISCALFieldField;
            }
            set {
                this.cESTADOFISCALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cMUNICIPIOFISCALField {
            get {
                return this.cMUNICIPIOFISCALFieldField;
            }
            set {
                this.cMUNICIPIOFISCALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBRECALLEFISCALField {
            get {
                return this.cNOMBRECALLEFISCALFieldField;
            }
            set {
                this.cNOMBRECALLEFISCALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNUMEROEXTERIORFISCALField {
            get {
                return this.cNUMEROEXTERIORFISCALFieldField;
            }
            set {
                this.cNUMEROEXTERIORFISCALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNUMEROINTERIORFISCALField {
            get {
                return this.cNUMEROINTERIORFISCALFieldField;
            }
            set {
                this.cNUMEROINTERIORFISCALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPAISFISCALField {
            get {
                return this.cPAISFISCALFieldField;
            }
            set {
                this.cPAISFISCALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO1FISCALField {
            get {
                return this.cTELEFONO1FISCALFieldField;
            }
            set {
                this.cTELEFONO1FISCALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO2FISCALField {
            get {
                return this.cTELEFONO2FISCALFieldField;
            }
            set {
                this.cTELEFONO2FISCALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO3FISCALField {
            get {
                return this.cTELEFONO3FISCALFieldField;
            }
            set {
                this.cTELEFONO3FISCALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO4FISCALField {
            get {
                return this.cTELEFONO4FISCALFieldField;
            }
            set {
                this.cTELEFONO4FISCALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTEXTOEXTRAFISCALField {
            get {
                return this.cTEXTOEXTRAFISCALFieldField;
            }
            set {
                this.cTEXTOEXTRAFISCALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fNOMBRECALLENUMEROFISCALField {
            get {
                return this.fNOMBRECALLENUMEROFISCALFieldField;
            }
            set {
                this.fNOMBRECALLENUMEROFISCALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string valueField
        {
            get
            {
                return this.valueFieldField;
            }
            set
            {
                this.valueFieldField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10008MGW10007 {        
        private string cDESCRIPCIONFieldField;        
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDESCRIPCIONField {
            get {
                return this.cDESCRIPCIONFieldField;
            }
            set {
                this.cDESCRIPCIONFieldField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10008MGW10006 {        
        private string cCODIGOCONCEPTOFieldField;        
        private string cNOMBRECONCEPTOFieldField;        
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCODIGOCONCEPTOField {
            get {
                return this.cCODIGOCONCEPTOFieldField;
            }
            set {
                this.cCODIGOCONCEPTOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBRECONCEPTOField {
            get {
                return this.cNOMBRECONCEPTOFieldField;
            }
            set {
                this.cNOMBRECONCEPTOFieldField = value;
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
