#pragma warning disable 1591

namespace TorvoTo.ReportingServices {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AddendasMGW10010MGW10008MGW10000A {
        
        private string cCIUDADEMPRESAFieldField;

        private string cCODIGOPOSTALEMPRESAFieldField;

        private string cCOLONIAEMPRESAFieldField;

        private string cDIRECCIONWEBEMPRESAFieldField;

        private string cEMAILEMPRESAFieldField;

        private string cESTADOEMPRESAFieldField;

        private string cMUNICIPIOEMPRESAFieldField;

        private string cNOMBRECALLEEMPRESAFieldField;

        private string cNUMEROEXTERIOREMPRESAFieldField;

        private string cNUMEROINTERIOREMPRESAFieldField;

        private string cPAISEMPRESAFieldField;

        private string cTELEFONO1EMPRESAFieldField;

        private string cTELEFONO2EMPRESAFieldField;

        private string cTELEFONO3EMPRESAFieldField;

        private string cTELEFONO4EMPRESAFieldField;

        private string cTEXTOEXTRAEMPRESAFieldField;

        private string fNOMBRECALLENUMEROEMPRESAFieldField;

        private string valueFieldField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCIUDADEMPRESAField {
            get {
                return this.cCIUDADEMPRESAFieldField;
            }
            set {
                this.cCIUDADEMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCODIGOPOSTALEMPRESAField {
            get {
                return this.cCODIGOPOSTALEMPRESAFieldField;
            }
            set {
                this.cCODIGOPOSTALEMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cCOLONIAEMPRESAField {
            get {
                return this.cCOLONIAEMPRESAFieldField;
            }
            set {
                this.cCOLONIAEMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDIRECCIONWEBEMPRESAField {
            get {
                return this.cDIRECCIONWEBEMPRESAFieldField;
            }
            set {
                this.cDIRECCIONWEBEMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cEMAILEMPRESAField {
            get {
                return this.cEMAILEMPRESAFieldField;
            }
            set {
                this.cEMAILEMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cESTADOEMPRESAField {
            get {
                return this.cESTADOEMPRESAFieldField;
            }
            set {
                this.cESTADOEMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cMUNICIPIOEMPRESAField {
            get {
                return this.cMUNICIPIOEMPRESAFieldField;
            }
            set {
                this.cMUNICIPIOEMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNOMBRECALLEEMPRESAField {
            get {
                return this.cNOMBRECALLEEMPRESAFieldField;
            }
            set {
                this.cNOMBRECALLEEMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNUMEROEXTERIOREMPRESAField {
            get {
                return this.cNUMEROEXTERIOREMPRESAFieldField;
            }
            set {
                this.cNUMEROEXTERIOREMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cNUMEROINTERIOREMPRESAField {
            get {
                return this.cNUMEROINTERIOREMPRESAFieldField;
            }
            set {
                this.cNUMEROINTERIOREMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPAISEMPRESAField {
            get {
                return this.cPAISEMPRESAFieldField;
            }
            set {
                this.cPAISEMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO1EMPRESAField {
            get {
                return this.cTELEFONO1EMPRESAFieldField;
            }
            set {
                this.cTELEFONO1EMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO2EMPRESAField {
            get {
                return this.cTELEFONO2EMPRESAFieldField;
            }
            set {
                this.cTELEFONO2EMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO3EMPRESAField {
            get {
                return this.cTELEFONO3EMPRESAFieldField;
            }
            set {
                this.cTELEFONO3EMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTELEFONO4EMPRESAField {
            get {
                return this.cTELEFONO4EMPRESAFieldField;
            }
            set {
                this.cTELEFONO4EMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cTEXTOEXTRAEMPRESAField {
            get {
                return this.cTEXTOEXTRAEMPRESAFieldField;
            }
            set {
                this.cTEXTOEXTRAEMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fNOMBRECALLENUMEROEMPRESAField {
            get {
                return this.fNOMBRECALLENUMEROEMPRESAFieldField;
            }
            set {
                this.fNOMBRECALLENUMEROEMPRESAFieldField = value;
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AddendasMGW10010MGW10008Imagenes {
        
        private string e_RALVOTORFieldField;

        private string e_CBBFieldField;

        private string e_CEDULAEMPRESAFieldField;

        private string e_LOGOEMPRESAFieldField;

        private string i_RALVOTORFieldField;

        private string i_CBBFieldField;

        private string i_CEDULAEMPRESAFieldField;

        private string i_LOGOEMPRESAFieldField;

        private string valueFieldField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string e_RALVOTORField {
            get {
                return this.e_RALVOTORFieldField;
            }
            set {
                this.e_RALVOTORFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string e_CBBField {
            get {
                return this.e_CBBFieldField;
            }
            set {
                this.e_CBBFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string e_CEDULAEMPRESAField {
            get {
                return this.e_CEDULAEMPRESAFieldField;
            }
            set {
                this.e_CEDULAEMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string e_LOGOEMPRESAField {
            get {
                return this.e_LOGOEMPRESAFieldField;
            }
            set {
                this.e_LOGOEMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string i_RALVOTORField {
            get {
                return this.i_RALVOTORFieldField;
            }
            set {
                this.i_RALVOTORFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string i_CBBField {
            get {
                return this.i_CBBFieldField;
            }
            set {
                this.i_CBBFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string i_CEDULAEMPRESAField {
            get {
                return this.i_CEDULAEMPRESAFieldField;
            }
            set {
                this.i_CEDULAEMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string i_LOGOEMPRESAField {
            get {
                return this.i_LOGOEMPRESAFieldField;
            }
            set {
                this.i_LOGOEMPRESAFieldField = value;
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AddendasMGW10010MGW10008Funciones {
        
        private string fBASE0FieldField;

        private string fBASE10FieldField;

        private string fBASE15FieldField;

        private string fBASEEXENTAFieldField;

        private string fDATOCOMPLEMENTODOCUMENTO10FieldField;

        private string fDATOCOMPLEMENTODOCUMENTO1FieldField;

        private string fDATOCOMPLEMENTODOCUMENTO2FieldField;

        private string fDATOCOMPLEMENTODOCUMENTO3FieldField;

        private string fDATOCOMPLEMENTODOCUMENTO4FieldField;

        private string fDATOCOMPLEMENTODOCUMENTO5FieldField;

        private string fDATOCOMPLEMENTODOCUMENTO6FieldField;

        private string fDATOCOMPLEMENTODOCUMENTO7FieldField;

        private string fDATOCOMPLEMENTODOCUMENTO8FieldField;

        private string fDATOCOMPLEMENTODOCUMENTO9FieldField;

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

        private string f_CALLESUCEMPFieldField;

        private string f_DOCTOORIGENFieldField;

        private string f_EFECTOPAGOFieldField;

        private string f_FECHAFOLIOFISCALORIGFieldField;

        private string f_FOLIOFISCALORIGFieldField;

        private string f_MONTOFOLIOFISCALORIGFieldField;

        private string f_NETOCONDESCFieldField;

        private string f_NETOCONDESCPOSFieldField;

        private string f_NETODESCIVADOC0FieldField;

        private string f_NETODESCIVADOC11FieldField;

        private string f_NETODESCIVADOC16FieldField;

        private string f_NETODESCIVADOCEXFieldField;

        private string f_NETOSEIMPUESTOSDOCFieldField;

        private string f_NOEXTSUCEMPFieldField;

        private string f_NOINTSUCEMPFieldField;

        private string f_NOMSUCEMPRESAFieldField;

        private string f_SERIEFOLIOFISCALORIGFieldField;

        private string f_TOTALDESC1MOVTOSFieldField;

        private string f_TOTALDESC2MOVTOSFieldField;

        private string f_TOTALDESC3MOVTOSFieldField;

        private string f_TOTALDESC4MOVTOSFieldField;

        private string f_TOTALDESC5MOVTOSFieldField;

        private string f_TOTALEFECTOPAGOFieldField;

        private string f_TOTALEFECTOPAGOLETRAFieldField;

        private string f_TOTALIMPMILLARLETRA1FieldField;

        private string f_TOTALIMPMILLARLETRA2FieldField;

        private string f_TOTALIMPMILLARLETRA3FieldField;

        private string f_TOTALIMPMILLARLETRA4FieldField;

        private string f_TOTALIMPMILLARLETRA5FieldField;

        private string f_TOTALLETRAFieldField;

        private string f_TOTALLETRAINGFieldField;

        private string valueFieldField;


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
        public string fDATOCOMPLEMENTODOCUMENTO10Field {
            get {
                return this.fDATOCOMPLEMENTODOCUMENTO10FieldField;
            }
            set {
                this.fDATOCOMPLEMENTODOCUMENTO10FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fDATOCOMPLEMENTODOCUMENTO1Field {
            get {
                return this.fDATOCOMPLEMENTODOCUMENTO1FieldField;
            }
            set {
                this.fDATOCOMPLEMENTODOCUMENTO1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fDATOCOMPLEMENTODOCUMENTO2Field {
            get {
                return this.fDATOCOMPLEMENTODOCUMENTO2FieldField;
            }
            set {
                this.fDATOCOMPLEMENTODOCUMENTO2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fDATOCOMPLEMENTODOCUMENTO3Field {
            get {
                return this.fDATOCOMPLEMENTODOCUMENTO3FieldField;
            }
            set {
                this.fDATOCOMPLEMENTODOCUMENTO3FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fDATOCOMPLEMENTODOCUMENTO4Field {
            get {
                return this.fDATOCOMPLEMENTODOCUMENTO4FieldField;
            }
            set {
                this.fDATOCOMPLEMENTODOCUMENTO4FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fDATOCOMPLEMENTODOCUMENTO5Field {
            get {
                return this.fDATOCOMPLEMENTODOCUMENTO5FieldField;
            }
            set {
                this.fDATOCOMPLEMENTODOCUMENTO5FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fDATOCOMPLEMENTODOCUMENTO6Field {
            get {
                return this.fDATOCOMPLEMENTODOCUMENTO6FieldField;
            }
            set {
                this.fDATOCOMPLEMENTODOCUMENTO6FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fDATOCOMPLEMENTODOCUMENTO7Field {
            get {
                return this.fDATOCOMPLEMENTODOCUMENTO7FieldField;
            }
            set {
                this.fDATOCOMPLEMENTODOCUMENTO7FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fDATOCOMPLEMENTODOCUMENTO8Field {
            get {
                return this.fDATOCOMPLEMENTODOCUMENTO8FieldField;
            }
            set {
                this.fDATOCOMPLEMENTODOCUMENTO8FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fDATOCOMPLEMENTODOCUMENTO9Field {
            get {
                return this.fDATOCOMPLEMENTODOCUMENTO9FieldField;
            }
            set {
                this.fDATOCOMPLEMENTODOCUMENTO9FieldField = value;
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
        public string f_CALLESUCEMPField {
            get {
                return this.f_CALLESUCEMPFieldField;
            }
            set {
                this.f_CALLESUCEMPFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_DOCTOORIGENField {
            get {
                return this.f_DOCTOORIGENFieldField;
            }
            set {
                this.f_DOCTOORIGENFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_EFECTOPAGOField {
            get {
                return this.f_EFECTOPAGOFieldField;
            }
            set {
                this.f_EFECTOPAGOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_FECHAFOLIOFISCALORIGField {
            get {
                return this.f_FECHAFOLIOFISCALORIGFieldField;
            }
            set {
                this.f_FECHAFOLIOFISCALORIGFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_FOLIOFISCALORIGField {
            get {
                return this.f_FOLIOFISCALORIGFieldField;
            }
            set {
                this.f_FOLIOFISCALORIGFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_MONTOFOLIOFISCALORIGField {
            get {
                return this.f_MONTOFOLIOFISCALORIGFieldField;
            }
            set {
                this.f_MONTOFOLIOFISCALORIGFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_NETOCONDESCField {
            get {
                return this.f_NETOCONDESCFieldField;
            }
            set {
                this.f_NETOCONDESCFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_NETOCONDESCPOSField {
            get {
                return this.f_NETOCONDESCPOSFieldField;
            }
            set {
                this.f_NETOCONDESCPOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_NETODESCIVADOC0Field {
            get {
                return this.f_NETODESCIVADOC0FieldField;
            }
            set {
                this.f_NETODESCIVADOC0FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_NETODESCIVADOC11Field {
            get {
                return this.f_NETODESCIVADOC11FieldField;
            }
            set {
                this.f_NETODESCIVADOC11FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_NETODESCIVADOC16Field {
            get {
                return this.f_NETODESCIVADOC16FieldField;
            }
            set {
                this.f_NETODESCIVADOC16FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_NETODESCIVADOCEXField {
            get {
                return this.f_NETODESCIVADOCEXFieldField;
            }
            set {
                this.f_NETODESCIVADOCEXFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_NETOSEIMPUESTOSDOCField {
            get {
                return this.f_NETOSEIMPUESTOSDOCFieldField;
            }
            set {
                this.f_NETOSEIMPUESTOSDOCFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_NOEXTSUCEMPField {
            get {
                return this.f_NOEXTSUCEMPFieldField;
            }
            set {
                this.f_NOEXTSUCEMPFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_NOINTSUCEMPField {
            get {
                return this.f_NOINTSUCEMPFieldField;
            }
            set {
                this.f_NOINTSUCEMPFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_NOMSUCEMPRESAField {
            get {
                return this.f_NOMSUCEMPRESAFieldField;
            }
            set {
                this.f_NOMSUCEMPRESAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_SERIEFOLIOFISCALORIGField {
            get {
                return this.f_SERIEFOLIOFISCALORIGFieldField;
            }
            set {
                this.f_SERIEFOLIOFISCALORIGFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_TOTALDESC1MOVTOSField {
            get {
                return this.f_TOTALDESC1MOVTOSFieldField;
            }
            set {
                this.f_TOTALDESC1MOVTOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_TOTALDESC2MOVTOSField {
            get {
                return this.f_TOTALDESC2MOVTOSFieldField;
            }
            set {
                this.f_TOTALDESC2MOVTOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_TOTALDESC3MOVTOSField {
            get {
                return this.f_TOTALDESC3MOVTOSFieldField;
            }
            set {
                this.f_TOTALDESC3MOVTOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_TOTALDESC4MOVTOSField {
            get {
                return this.f_TOTALDESC4MOVTOSFieldField;
            }
            set {
                this.f_TOTALDESC4MOVTOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_TOTALDESC5MOVTOSField {
            get {
                return this.f_TOTALDESC5MOVTOSFieldField;
            }
            set {
                this.f_TOTALDESC5MOVTOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_TOTALEFECTOPAGOField {
            get {
                return this.f_TOTALEFECTOPAGOFieldField;
            }
            set {
                this.f_TOTALEFECTOPAGOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_TOTALEFECTOPAGOLETRAField {
            get {
                return this.f_TOTALEFECTOPAGOLETRAFieldField;
            }
            set {
                this.f_TOTALEFECTOPAGOLETRAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_TOTALIMPMILLARLETRA1Field {
            get {
                return this.f_TOTALIMPMILLARLETRA1FieldField;
            }
            set {
                this.f_TOTALIMPMILLARLETRA1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_TOTALIMPMILLARLETRA2Field {
            get {
                return this.f_TOTALIMPMILLARLETRA2FieldField;
            }
            set {
                this.f_TOTALIMPMILLARLETRA2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_TOTALIMPMILLARLETRA3Field {
            get {
                return this.f_TOTALIMPMILLARLETRA3FieldField;
            }
            set {
                this.f_TOTALIMPMILLARLETRA3FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_TOTALIMPMILLARLETRA4Field {
            get {
                return this.f_TOTALIMPMILLARLETRA4FieldField;
            }
            set {
                this.f_TOTALIMPMILLARLETRA4FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_TOTALIMPMILLARLETRA5Field {
            get {
                return this.f_TOTALIMPMILLARLETRA5FieldField;
            }
            set {
                this.f_TOTALIMPMILLARLETRA5FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_TOTALLETRAField {
            get {
                return this.f_TOTALLETRAFieldField;
            }
            set {
                this.f_TOTALLETRAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_TOTALLETRAINGField {
            get {
                return this.f_TOTALLETRAINGFieldField;
            }
            set {
                this.f_TOTALLETRAINGFieldField = value;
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

#pragma warning restore 1591
