using System;

    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public class AddendasMGW10010MGW10008MGW10002 {
        
        private string cCODIGOCLIENTEField;
        
        private string cDIASCREDITOCLIENTEField;
        
        private string cCURPField;
        
        private string cTEXTOEXTRA1Field;

        private string cTEXTOEXTRA2Field;
        
        private string cTEXTOEXTRA3Field;
        
        private string cTEXTOEXTRA4Field;
        
        private string cTEXTOEXTRA5Field;
        
        private string cFECHAEXTRAField;
        
        private string cIMPORTEEXTRA1Field;
        
        private string cIMPORTEEXTRA2Field;
        
        private string cIMPORTEEXTRA3Field;
        
        private string cIMPORTEEXTRA4Field;
        
        private string cIMPORTEEXTRA5Field;
        
        private string cLIMITECREDITOCLIENTEField;
        
        private string cINTERESMORATORIOField;
        
        private string cDENCOMERCIALField;
        
        private string cCOMCOBROEXCEPCLIENTEField;
        
        private string cCOMVENTAEXCEPCLIENTEField;
        
        private string cCUENTAMENSAJERIAField;
        
        private string cDIASCREDITOPROVEEDORField;
        
        private string cESTATUSField;
        
        private string cMENSAJERIAField;
        
        private string cRAZONSOCIALField;
        
        private string cREPLEGALField;
        
        private string cRFCField;
        
        private string cTIPOCLIENTEField;
        
        private string fMASCARILLAField;
        
        private string cNUMREGIDTRIBField;
        
        private string valueField;
        
        [XmlAttributeAttribute()]
        public string CCODIGOCLIENTE {
            get {
                return this.cCODIGOCLIENTEField;
            }
            set {
                this.cCODIGOCLIENTEField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CDIASCREDITOCLIENTE {
            get {
                return this.cDIASCREDITOCLIENTEField;
            }
            set {
                this.cDIASCREDITOCLIENTEField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CCURP {
            get {
                return this.cCURPField;
            }
            set {
                this.cCURPField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CTEXTOEXTRA1 {
            get {
                return this.cTEXTOEXTRA1Field;
            }
            set {
                this.cTEXTOEXTRA1Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CTEXTOEXTRA2 {
            get {
                return this.cTEXTOEXTRA2Field;
            }
            set {
                this.cTEXTOEXTRA2Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CTEXTOEXTRA3 {
            get {
                return this.cTEXTOEXTRA3Field;
            }
            set {
                this.cTEXTOEXTRA3Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CTEXTOEXTRA4 {
            get {
                return this.cTEXTOEXTRA4Field;
            }
            set {
                this.cTEXTOEXTRA4Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CTEXTOEXTRA5 {
            get {
                return this.cTEXTOEXTRA5Field;
            }
            set {
                this.cTEXTOEXTRA5Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CFECHAEXTRA {
            get {
                return this.cFECHAEXTRAField;
            }
            set {
                this.cFECHAEXTRAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CIMPORTEEXTRA1 {
            get {
                return this.cIMPORTEEXTRA1Field;
            }
            set {
                this.cIMPORTEEXTRA1Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CIMPORTEEXTRA2 {
            get {
                return this.cIMPORTEEXTRA2Field;
            }
            set {
                this.cIMPORTEEXTRA2Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CIMPORTEEXTRA3 {
            get {
                return this.cIMPORTEEXTRA3Field;
            }
            set {
                this.cIMPORTEEXTRA3Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CIMPORTEEXTRA4 {
            get {
                return this.cIMPORTEEXTRA4Field;
            }
            set {
                this.cIMPORTEEXTRA4Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CIMPORTEEXTRA5 {
            get {
                return this.cIMPORTEEXTRA5Field;
            }
            set {
                this.cIMPORTEEXTRA5Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CLIMITECREDITOCLIENTE {
            get {
                return this.cLIMITECREDITOCLIENTEField;
            }
            set {
                this.cLIMITECREDITOCLIENTEField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CINTERESMORATORIO {
            get {
                return this.cINTERESMORATORIOField;
            }
            set {
                this.cINTERESMORATORIOField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CDENCOMERCIAL {
            get {
                return this.cDENCOMERCIALField;
            }
            set {
                this.cDENCOMERCIALField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CCOMCOBROEXCEPCLIENTE {
            get {
                return this.cCOMCOBROEXCEPCLIENTEField;
            }
            set {
                this.cCOMCOBROEXCEPCLIENTEField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CCOMVENTAEXCEPCLIENTE {
            get {
                return this.cCOMVENTAEXCEPCLIENTEField;
            }
            set {
                this.cCOMVENTAEXCEPCLIENTEField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CCUENTAMENSAJERIA {
            get {
                return this.cCUENTAMENSAJERIAField;
            }
            set {
                this.cCUENTAMENSAJERIAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CDIASCREDITOPROVEEDOR {
            get {
                return this.cDIASCREDITOPROVEEDORField;
            }
            set {
                this.cDIASCREDITOPROVEEDORField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CESTATUS {
            get {
                return this.cESTATUSField;
            }
            set {
                this.cESTATUSField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CMENSAJERIA {
            get {
                return this.cMENSAJERIAField;
            }
            set {
                this.cMENSAJERIAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CRAZONSOCIAL {
            get {
                return this.cRAZONSOCIALField;
            }
            set {
                this.cRAZONSOCIALField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string CREPLEGAL {
            get {
                return this.cREPLEGALField;
            }
            set {
                this.cREPLEGALField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CRFC {
            get {
                return this.cRFCField;
            }
            set {
                this.cRFCField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CTIPOCLIENTE {
            get {
                return this.cTIPOCLIENTEField;
            }
            set {
                this.cTIPOCLIENTEField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string FMASCARILLA {
            get {
                return this.fMASCARILLAField;
            }
            set {
                this.fMASCARILLAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CNUMREGIDTRIB {
            get {
                return this.cNUMREGIDTRIBField;
            }
            set {
                this.cNUMREGIDTRIBField = value;
            }
        }
        
        [XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public class AddendasMGW10010MGW10008MGW10001 {
        
        private string cCODIGOAGENTEField;
        
        private string cNOMBREAGENTEField;
        
        private string cTEXTOEXTRA1Field;
        
        private string cTEXTOEXTRA2Field;
        
        private string cTEXTOEXTRA3Field;
        
        private string cFECHAEXTRAField;
        
        private string cIMPORTEEXTRA1Field;
        
        private string cIMPORTEEXTRA2Field;
        
        private string cIMPORTEEXTRA3Field;
        
        private string cIMPORTEEXTRA4Field;
        
        private string cCOMISIONCOBROAGENTEField;
        
        private string cCOMISIONVENTAAGENTEField;
        
        private string fMASCARILLAField;
        
        private string valueField;
        
        [XmlAttributeAttribute()]
        public string CCODIGOAGENTE {
            get {
                return this.cCODIGOAGENTEField;
            }
            set {
                this.cCODIGOAGENTEField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CNOMBREAGENTE {
            get {
                return this.cNOMBREAGENTEField;
            }
            set {
                this.cNOMBREAGENTEField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CTEXTOEXTRA1 {
            get {
                return this.cTEXTOEXTRA1Field;
            }
            set {
                this.cTEXTOEXTRA1Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CTEXTOEXTRA2 {
            get {
                return this.cTEXTOEXTRA2Field;
            }
            set {
                this.cTEXTOEXTRA2Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CTEXTOEXTRA3 {
            get {
                return this.cTEXTOEXTRA3Field;
            }
            set {
                this.cTEXTOEXTRA3Field = value;
            }
        }

        [XmlAttributeAttribute()]
        public string CFECHAEXTRA {
            get {
                return this.cFECHAEXTRAField;
            }
            set {
                this.cFECHAEXTRAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CIMPORTEEXTRA1 {
            get {
                return this.cIMPORTEEXTRA1Field;
            }
            set {
                this.cIMPORTEEXTRA1Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CIMPORTEEXTRA2 {
            get {
                return this.cIMPORTEEXTRA2Field;
            }
            set {
                this.cIMPORTEEXTRA2Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CIMPORTEEXTRA3 {
            get {
                return this.cIMPORTEEXTRA3Field;
            }
            set {
                this.cIMPORTEEXTRA3Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CIMPORTEEXTRA4 {
            get {
                return this.cIMPORTEEXTRA4Field;
            }
            set {
                this.cIMPORTEEXTRA4Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CCOMISIONCOBROAGENTE {
            get {
                return this.cCOMISIONCOBROAGENTEField;
            }
            set {
                this.cCOMISIONCOBROAGENTEField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CCOMISIONVENTAAGENTE {
            get {
                return this.cCOMISIONVENTAAGENTEField;
            }
            set {
                this.cCOMISIONVENTAAGENTEField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string FMASCARILLA {
            get {
                return this.fMASCARILLAField;
            }
            set {
                this.fMASCARILLAField = value;
            }
        }
        
        [XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public class AddendasMGW10010MGW10008MGW10000 {
        
        private string cCURPEMPRESAField;
        
        private string cCFDIMPU01Field;
        
        private string cCFDIMPU02Field;
        
        private string cCFDIMPU03Field;
        
        private string cCFDIMPU04Field;
        
        private string cCFDIMPU05Field;
        
        private string cNUMDONATField;
        
        private string cNOMBREDESCUENTOMOV1Field;
        
        private string cNOMBREDESCUENTOMOV2Field;
        
        private string cNOMBREDESCUENTOMOV3Field;
        
        private string cNOMBREDESCUENTOMOV4Field;
        
        private string cNOMBREDESCUENTOMOV5Field;
        
        private string cNOMBREEMPRESAField;
        
        private string cNOMBREGASTO1Field;
        
        private string cNOMBREGASTO2Field;
        
        private string cNOMBREGASTO3Field;
        
        private string cNOMBREIMPUESTO1Field;
        
        private string cNOMBREIMPUESTO2Field;
        
        private string cNOMBREIMPUESTO3Field;
        
        private string cNOMBRERETENCION1Field;
        
        private string cNOMBRERETENCION2Field;
        
        private string cREGISTROCAMARAField;
        
        private string cREPRESENTANTELEGALField;
        
        private string cRFCEMPRESAField;
        
        private string cFECDONATField;
        
        private string cLEYENDON1Field;
        
        private string cLEYENDON2Field;
        
        private string cREGIMFISCField;
        
        private string cREGIMFISCDESCField;
        
        private string valueField;
        
        [XmlAttributeAttribute()]
        public string CCURPEMPRESA {
            get {
                return this.cCURPEMPRESAField;
            }
            set {
                this.cCURPEMPRESAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CCFDIMPU01 {
            get {
                return this.cCFDIMPU01Field;
            }
            set {
                this.cCFDIMPU01Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CCFDIMPU02 {
            get {
                return this.cCFDIMPU02Field;
            }
            set {
                this.cCFDIMPU02Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CCFDIMPU03 {
            get {
                return this.cCFDIMPU03Field;
            }
            set {
                this.cCFDIMPU03Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CCFDIMPU04 {
            get {
                return this.cCFDIMPU04Field;
            }
            set {
                this.cCFDIMPU04Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CCFDIMPU05 {
            get {
                return this.cCFDIMPU05Field;
            }
            set {
                this.cCFDIMPU05Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CNUMDONAT {
            get {
                return this.cNUMDONATField;
            }
            set {
                this.cNUMDONATField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CNOMBREDESCUENTOMOV1 {
            get {
                return this.cNOMBREDESCUENTOMOV1Field;
            }
            set {
                this.cNOMBREDESCUENTOMOV1Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CNOMBREDESCUENTOMOV2 {
            get {
                return this.cNOMBREDESCUENTOMOV2Field;
            }
            set {
                this.cNOMBREDESCUENTOMOV2Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CNOMBREDESCUENTOMOV3 {
            get {
                return this.cNOMBREDESCUENTOMOV3Field;
            }
            set {
                this.cNOMBREDESCUENTOMOV3Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CNOMBREDESCUENTOMOV4 {
            get {
                return this.cNOMBREDESCUENTOMOV4Field;
            }
            set {
                this.cNOMBREDESCUENTOMOV4Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CNOMBREDESCUENTOMOV5 {
            get {
                return this.cNOMBREDESCUENTOMOV5Field;
            }
            set {
                this.cNOMBREDESCUENTOMOV5Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CNOMBREEMPRESA {
            get {
                return this.cNOMBREEMPRESAField;
            }
            set {
                this.cNOMBREEMPRESAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CNOMBREGASTO1 {
            get {
                return this.cNOMBREGASTO1Field;
            }
            set {
                this.cNOMBREGASTO1Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CNOMBREGASTO2 {
            get {
                return this.cNOMBREGASTO2Field;
            }
            set {
                this.cNOMBREGASTO2Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CNOMBREGASTO3 {
            get {
                return this.cNOMBREGASTO3Field;
            }
            set {
                this.cNOMBREGASTO3Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CNOMBREIMPUESTO1 {
            get {
                return this.cNOMBREIMPUESTO1Field;
            }
            set {
                this.cNOMBREIMPUESTO1Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CNOMBREIMPUESTO2 {
            get {
                return this.cNOMBREIMPUESTO2Field;
            }
            set {
                this.cNOMBREIMPUESTO2Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CNOMBREIMPUESTO3 {
            get {
                return this.cNOMBREIMPUESTO3Field;
            }
            set {
                this.cNOMBREIMPUESTO3Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CNOMBRERETENCION1 {
            get {
                return this.cNOMBRERETENCION1Field;
            }
            set {
                this.cNOMBRERETENCION1Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CNOMBRERETENCION2 {
            get {
                return this.cNOMBRERETENCION2Field;
            }
            set {
                this.cNOMBRERETENCION2Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CREGISTROCAMARA {
            get {
                return this.cREGISTROCAMARAField;
            }
            set {
                this.cREGISTROCAMARAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CREPRESENTANTELEGAL {
            get {
                return this.cREPRESENTANTELEGALField;
            }
            set {
                this.cREPRESENTANTELEGALField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CRFCEMPRESA {
            get {
                return this.cRFCEMPRESAField;
            }
            set {
                this.cRFCEMPRESAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CFECDONAT {
            get {
                return this.cFECDONATField;
            }
            set {
                this.cFECDONATField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CLEYENDON1 {
            get {
                return this.cLEYENDON1Field;
            }
            set {
                this.cLEYENDON1Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CLEYENDON2 {
            get {
                return this.cLEYENDON2Field;
            }
            set {
                this.cLEYENDON2Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CREGIMFISC {
            get {
                return this.cREGIMFISCField;
            }
            set {
                this.cREGIMFISCField = value;
            }
        }
        
        [XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CREGIMFISCDESC {
            get {
                return this.cREGIMFISCDESCField;
            }
            set {
                this.cREGIMFISCDESCField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public class AddendasMGW10010MGW10008MGW10000A {
        
        private string cNOMBRECALLEEMPRESAField;
        
        private string cNUMEROEXTERIOREMPRESAField;
        
        private string cNUMEROINTERIOREMPRESAField;
        
        private string cCOLONIAEMPRESAField;
        
        private string cCODIGOPOSTALEMPRESAField;
        
        private string cTELEFONO1EMPRESAField;
        
        private string cTELEFONO2EMPRESAField;
        
        private string cTELEFONO3EMPRESAField;
        
        private string cTELEFONO4EMPRESAField;
        
        private string cEMAILEMPRESAField;

        private string cDIRECCIONWEBEMPRESAField;
        
        private string cPAISEMPRESAField;
        
        private string cESTADOEMPRESAField;
        
        private string cCIUDADEMPRESAField;
        
        private string cTEXTOEXTRAEMPRESAField;
        
        private string cMUNICIPIOEMPRESAField;
        
        private string fNOMBRECALLENUMEROEMPRESAField;
        
        private string valueField;
        
        [XmlAttributeAttribute()]
        public string CNOMBRECALLEEMPRESA {
            get {
                return this.cNOMBRECALLEEMPRESAField;
            }
            set {
                this.cNOMBRECALLEEMPRESAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CNUMEROEXTERIOREMPRESA {
            get {
                return this.cNUMEROEXTERIOREMPRESAField;
            }
            set {
                this.cNUMEROEXTERIOREMPRESAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CNUMEROINTERIOREMPRESA {
            get {
                return this.cNUMEROINTERIOREMPRESAField;
            }
            set {
                this.cNUMEROINTERIOREMPRESAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CCOLONIAEMPRESA {
            get {
                return this.cCOLONIAEMPRESAField;
            }
            set {
                this.cCOLONIAEMPRESAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CCODIGOPOSTALEMPRESA {
            get {
                return this.cCODIGOPOSTALEMPRESAField;
            }
            set {
                this.cCODIGOPOSTALEMPRESAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CTELEFONO1EMPRESA {
            get {
                return this.cTELEFONO1EMPRESAField;
            }
            set {
                this.cTELEFONO1EMPRESAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CTELEFONO2EMPRESA {
            get {
                return this.cTELEFONO2EMPRESAField;
            }
            set {
                this.cTELEFONO2EMPRESAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CTELEFONO3EMPRESA {
            get {
                return this.cTELEFONO3EMPRESAField;
            }
            set {
                this.cTELEFONO3EMPRESAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CTELEFONO4EMPRESA {
            get {
                return this.cTELEFONO4EMPRESAField;
            }
            set {
                this.cTELEFONO4EMPRESAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CEMAILEMPRESA {
            get {
                return this.cEMAILEMPRESAField;
            }
            set {
                this.cEMAILEMPRESAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CDIRECCIONWEBEMPRESA {
            get {
                return this.cDIRECCIONWEBEMPRESAField;
            }
            set {
                this.cDIRECCIONWEBEMPRESAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CPAISEMPRESA {
            get {
                return this.cPAISEMPRESAField;
            }
            set {
                this.cPAISEMPRESAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CESTADOEMPRESA {
            get {
                return this.cESTADOEMPRESAField;
            }
            set {
                this.cESTADOEMPRESAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CCIUDADEMPRESA {
            get {
                return this.cCIUDADEMPRESAField;
            }
            set {
                this.cCIUDADEMPRESAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CTEXTOEXTRAEMPRESA {
            get {
                return this.cTEXTOEXTRAEMPRESAField;
            }
            set {
                this.cTEXTOEXTRAEMPRESAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CMUNICIPIOEMPRESA {
            get {
                return this.cMUNICIPIOEMPRESAField;
            }
            set {
                this.cMUNICIPIOEMPRESAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string FNOMBRECALLENUMEROEMPRESA {
            get {
                return this.fNOMBRECALLENUMEROEMPRESAField;
            }
            set {
                this.fNOMBRECALLENUMEROEMPRESAField = value;
            }
        }
        
        [XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
