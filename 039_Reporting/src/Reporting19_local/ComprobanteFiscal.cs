using System;
using System.Data.SqlClient;
using System.Xml;
using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/XMLSchema.xsd")]
    public class AddendasMGW10010MGW10008MGW10002A
    {

        private string cNOMBRECALLECLIENTEField;

        private string cNUMEROEXTERIORCLIENTEField;

        private string cNUMEROINTERIORCLIENTEField;

        private string cCOLONIACLIENTEField;

        private string cCODIGOPOSTALCLIENTEField;

        private string cTELEFONO1CLIENTEField;

        private string cTELEFONO2CLIENTEField;

        private string cTELEFONO3CLIENTEField;

        private string cTELEFONO4CLIENTEField;

        private string cEMAILCLIENTEField;

        private string cDIRECCIONWEBCLIENTEField;

        private string cPAISCLIENTEField;

        private string cESTADOCLIENTEField;

        private string cCIUDADCLIENTEField;

        private string cTEXTOEXTRACLIENTEField;

        private string cMUNICIPIOCLIENTEField;

        private string fNOMBRECALLENUMEROCLIENTEField;

        private string cREFERENCIACLIENTEField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNOMBRECALLECLIENTE
        {
            get
            {
                return this.cNOMBRECALLECLIENTEField;
            }
            set
            {
                this.cNOMBRECALLECLIENTEField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMEROEXTERIORCLIENTE
        {
            get
            {
                return this.cNUMEROEXTERIORCLIENTEField;
            }
            set
            {
                this.cNUMEROEXTERIORCLIENTEField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMEROINTERIORCLIENTE
        {
            get
            {
                return this.cNUMEROINTERIORCLIENTEField;
            }
            set
            {
                this.cNUMEROINTERIORCLIENTEField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCOLONIACLIENTE
        {
            get
            {
                return this.cCOLONIACLIENTEField;
            }
            set
            {
                this.cCOLONIACLIENTEField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCODIGOPOSTALCLIENTE
        {
            get
            {
                return this.cCODIGOPOSTALCLIENTEField;
            }
            set
            {
                this.cCODIGOPOSTALCLIENTEField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTELEFONO1CLIENTE
        {
            get
            {
                return this.cTELEFONO1CLIENTEField;
            }
            set
            {
                this.cTELEFONO1CLIENTEField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTELEFONO2CLIENTE
        {
            get
            {
                return this.cTELEFONO2CLIENTEField;
            }
            set
            {
                this.cTELEFONO2CLIENTEField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTELEFONO3CLIENTE
        {
            get
            {
                return this.cTELEFONO3CLIENTEField;
            }
            set
            {
                this.cTELEFONO3CLIENTEField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTELEFONO4CLIENTE
        {
            get
            {
                return this.cTELEFONO4CLIENTEField;
            }
            set
            {
                this.cTELEFONO4CLIENTEField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CEMAILCLIENTE
        {
            get
            {
                return this.cEMAILCLIENTEField;
            }
            set
            {
                this.cEMAILCLIENTEField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDIRECCIONWEBCLIENTE
        {
            get
            {
                return this.cDIRECCIONWEBCLIENTEField;
            }
            set
            {
                this.cDIRECCIONWEBCLIENTEField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CPAISCLIENTE
        {
            get
            {
                return this.cPAISCLIENTEField;
            }
            set
            {
                this.cPAISCLIENTEField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CESTADOCLIENTE
        {
            get
            {
                return this.cESTADOCLIENTEField;
            }
            set
            {
                this.cESTADOCLIENTEField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCIUDADCLIENTE
        {
            get
            {
                return this.cCIUDADCLIENTEField;
            }
            set
            {
                this.cCIUDADCLIENTEField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTEXTOEXTRACLIENTE
        {
            get
            {
                return this.cTEXTOEXTRACLIENTEField;
            }
            set
            {
                this.cTEXTOEXTRACLIENTEField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CMUNICIPIOCLIENTE
        {
            get
            {
                return this.cMUNICIPIOCLIENTEField;
            }
            set
            {
                this.cMUNICIPIOCLIENTEField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FNOMBRECALLENUMEROCLIENTE
        {
            get
            {
                return this.fNOMBRECALLENUMEROCLIENTEField;
            }
            set
            {
                this.fNOMBRECALLENUMEROCLIENTEField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CREFERENCIACLIENTE
        {
            get
            {
                return this.cREFERENCIACLIENTEField;
            }
            set
            {
                this.cREFERENCIACLIENTEField = value;
            }
        }
    }


    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/XMLSchema.xsd")]
    public class AddendasMGW10010MGW10008MGW10008A
    {

        private string cNOMBRECALLEFISCALField;

        private string cNUMEROEXTERIORFISCALField;

        private string cNUMEROINTERIORFISCALField;

        private string cCOLONIAFISCALField;

        private string cCODIGOPOSTALFISCALField;

        private string cTELEFONO1FISCALField;

        private string cTELEFONO2FISCALField;

        private string cTELEFONO3FISCALField;

        private string cTELEFONO4FISCALField;

        private string cEMAILFISCALField;

        private string cDIRECCIONWEBFISCALField;

        private string cPAISFISCALField;

        private string cESTADOFISCALField;

        private string cCIUDADFISCALField;

        private string cTEXTOEXTRAFISCALField;

        private string cMUNICIPIOFISCALField;

        private string fNOMBRECALLENUMEROFISCALField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNOMBRECALLEFISCAL
        {
            get
            {
                return this.cNOMBRECALLEFISCALField;
            }
            set
            {
                this.cNOMBRECALLEFISCALField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMEROEXTERIORFISCAL
        {
            get
            {
                return this.cNUMEROEXTERIORFISCALField;
            }
            set
            {
                this.cNUMEROEXTERIORFISCALField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMEROINTERIORFISCAL
        {
            get
            {
                return this.cNUMEROINTERIORFISCALField;
            }
            set
            {
                this.cNUMEROINTERIORFISCALField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCOLONIAFISCAL
        {
            get
            {
                return this.cCOLONIAFISCALField;
            }
            set
            {
                this.cCOLONIAFISCALField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCODIGOPOSTALFISCAL
        {
            get
            {
                return this.cCODIGOPOSTALFISCALField;
            }
            set
            {
                this.cCODIGOPOSTALFISCALField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTELEFONO1FISCAL
        {
            get
            {
                return this.cTELEFONO1FISCALField;
            }
            set
            {
                this.cTELEFONO1FISCALField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTELEFONO2FISCAL
        {
            get
            {
                return this.cTELEFONO2FISCALField;
            }
            set
            {
                this.cTELEFONO2FISCALField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTELEFONO3FISCAL
        {
            get
            {
                return this.cTELEFONO3FISCALField;
            }
            set
            {
                this.cTELEFONO3FISCALField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTELEFONO4FISCAL
        {
            get
            {
                return this.cTELEFONO4FISCALField;
            }
            set
            {
                this.cTELEFONO4FISCALField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CEMAILFISCAL
        {
            get
            {
                return this.cEMAILFISCALField;
            }
            set
            {
                this.cEMAILFISCALField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDIRECCIONWEBFISCAL
        {
            get
            {
                return this.cDIRECCIONWEBFISCALField;
            }
            set
            {
                this.cDIRECCIONWEBFISCALField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CPAISFISCAL
        {
            get
            {
                return this.cPAISFISCALField;
            }
            set
            {
                this.cPAISFISCALField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CESTADOFISCAL
        {
            get
            {
                return this.cESTADOFISCALField;
            }
            set
            {
                this.cESTADOFISCALField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCIUDADFISCAL
        {
            get
            {
                return this.cCIUDADFISCALField;
            }
            set
            {
                this.cCIUDADFISCALField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTEXTOEXTRAFISCAL
        {
            get
            {
                return this.cTEXTOEXTRAFISCALField;
            }
            set
            {
                this.cTEXTOEXTRAFISCALField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CMUNICIPIOFISCAL
        {
            get
            {
                return this.cMUNICIPIOFISCALField;
            }
            set
            {
                this.cMUNICIPIOFISCALField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FNOMBRECALLENUMEROFISCAL
        {
            get
            {
                return this.fNOMBRECALLENUMEROFISCALField;
            }
            set
            {
                this.fNOMBRECALLENUMEROFISCALField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }


    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/XMLSchema.xsd")]
    public class AddendasMGW10010MGW10008MGW10008B
    {

        private string cNOMBRECALLEENVIOField;

        private string cNUMEROEXTERIORENVIOField;

        private string cNUMEROINTERIORENVIOField;

        private string cCOLONIAENVIOField;

        private string cCODIGOPOSTALENVIOField;

        private string cTELEFONO1ENVIOField;

        private string cTELEFONO2ENVIOField;

        private string cTELEFONO3ENVIOField;

        private string cTELEFONO4ENVIOField;

        private string cEMAILENVIOField;

        private string cDIRECCIONWEBENVIOField;

        private string cPAISENVIOField;

        private string cESTADOENVIOField;

        private string cCIUDADENVIOField;

        private string cTEXTOEXTRAENVIOField;

        private string cMUNICIPIOENVIOField;

        private string fNOMBRECALLENUMEROENVIOField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNOMBRECALLEENVIO
        {
            get
            {
                return this.cNOMBRECALLEENVIOField;
            }
            set
            {
                this.cNOMBRECALLEENVIOField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMEROEXTERIORENVIO
        {
            get
            {
                return this.cNUMEROEXTERIORENVIOField;
            }
            set
            {
                this.cNUMEROEXTERIORENVIOField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMEROINTERIORENVIO
        {
            get
            {
                return this.cNUMEROINTERIORENVIOField;
            }
            set
            {
                this.cNUMEROINTERIORENVIOField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCOLONIAENVIO
        {
            get
            {
                return this.cCOLONIAENVIOField;
            }
            set
            {
                this.cCOLONIAENVIOField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCODIGOPOSTALENVIO
        {
            get
            {
                return this.cCODIGOPOSTALENVIOField;
            }
            set
            {
                this.cCODIGOPOSTALENVIOField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTELEFONO1ENVIO
        {
            get
            {
                return this.cTELEFONO1ENVIOField;
            }
            set
            {
                this.cTELEFONO1ENVIOField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTELEFONO2ENVIO
        {
            get
            {
                return this.cTELEFONO2ENVIOField;
            }
            set
            {
                this.cTELEFONO2ENVIOField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTELEFONO3ENVIO
        {
            get
            {
                return this.cTELEFONO3ENVIOField;
            }
            set
            {
                this.cTELEFONO3ENVIOField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTELEFONO4ENVIO
        {
            get
            {
                return this.cTELEFONO4ENVIOField;
            }
            set
            {
                this.cTELEFONO4ENVIOField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CEMAILENVIO
        {
            get
            {
                return this.cEMAILENVIOField;
            }
            set
            {
                this.cEMAILENVIOField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDIRECCIONWEBENVIO
        {
            get
            {
                return this.cDIRECCIONWEBENVIOField;
            }
            set
            {
                this.cDIRECCIONWEBENVIOField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CPAISENVIO
        {
            get
            {
                return this.cPAISENVIOField;
            }
            set
            {
                this.cPAISENVIOField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CESTADOENVIO
        {
            get
            {
                return this.cESTADOENVIOField;
            }
            set
            {
                this.cESTADOENVIOField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCIUDADENVIO
        {
            get
            {
                return this.cCIUDADENVIOField;
            }
            set
            {
                this.cCIUDADENVIOField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTEXTOEXTRAENVIO
        {
            get
            {
                return this.cTEXTOEXTRAENVIOField;
            }
            set
            {
                this.cTEXTOEXTRAENVIOField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CMUNICIPIOENVIO
        {
            get
            {
                return this.cMUNICIPIOENVIOField;
            }
            set
            {
                this.cMUNICIPIOENVIOField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FNOMBRECALLENUMEROENVIO
        {
            get
            {
                return this.fNOMBRECALLENUMEROENVIOField;
            }
            set
            {
                this.fNOMBRECALLENUMEROENVIOField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }


    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/XMLSchema.xsd")]
    public class AddendasMGW10010MGW10008MGW10055
    {

        private string cNOMBREPROYECTOField;

        private string cCODIGOPROYECTOField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNOMBREPROYECTO
        {
            get
            {
                return this.cNOMBREPROYECTOField;
            }
            set
            {
                this.cNOMBREPROYECTOField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCODIGOPROYECTO
        {
            get
            {
                return this.cCODIGOPROYECTOField;
            }
            set
            {
                this.cCODIGOPROYECTOField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/XMLSchema.xsd")]
    public class AddendasMGW10010MGW10008MGW10041
    {

        private string cCODIGOCAJAField;

        private string cNOMBRECAJAField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCODIGOCAJA
        {
            get
            {
                return this.cCODIGOCAJAField;
            }
            set
            {
                this.cCODIGOCAJAField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNOMBRECAJA
        {
            get
            {
                return this.cNOMBRECAJAField;
            }
            set
            {
                this.cNOMBRECAJAField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }


    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/XMLSchema.xsd")]
    public class AddendasMGW10010MGW10008MGW10042
    {

        private string cFECHORAAPField;

        private string cFECHORACOField;

        private string cAPEFECTIVField;

        private string cAPCHEQUESField;

        private string cAPTCVISAField;

        private string cAPTCMSTCRField;

        private string cAPTCAMEXField;

        private string cAPVALESField;

        private string cAPOTROSField;

        private string cVTAEFECTField;

        private string cVTACHEQUEField;

        private string cVTATCVISAField;

        private string cVTATCMSCRField;

        private string cVTATCAMEXField;

        private string cVTAVALESField;

        private string cVTAOTRASField;

        private string cVTATASA15Field;

        private string cVTATASA10Field;

        private string cVTATASA0Field;

        private string cVTATASAEXField;

        private string cVTATASAOTField;

        private string cTIVAVTAOTField;

        private string cDEVTASA15Field;

        private string cDEVTASA10Field;

        private string cDEVTASA0Field;

        private string cDEVTASAEXField;

        private string cDEVTASAOTField;

        private string cTIVADEVOTField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CFECHORAAP
        {
            get
            {
                return this.cFECHORAAPField;
            }
            set
            {
                this.cFECHORAAPField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CFECHORACO
        {
            get
            {
                return this.cFECHORACOField;
            }
            set
            {
                this.cFECHORACOField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CAPEFECTIV
        {
            get
            {
                return this.cAPEFECTIVField;
            }
            set
            {
                this.cAPEFECTIVField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CAPCHEQUES
        {
            get
            {
                return this.cAPCHEQUESField;
            }
            set
            {
                this.cAPCHEQUESField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CAPTCVISA
        {
            get
            {
                return this.cAPTCVISAField;
            }
            set
            {
                this.cAPTCVISAField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CAPTCMSTCR
        {
            get
            {
                return this.cAPTCMSTCRField;
            }
            set
            {
                this.cAPTCMSTCRField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CAPTCAMEX
        {
            get
            {
                return this.cAPTCAMEXField;
            }
            set
            {
                this.cAPTCAMEXField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CAPVALES
        {
            get
            {
                return this.cAPVALESField;
            }
            set
            {
                this.cAPVALESField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CAPOTROS
        {
            get
            {
                return this.cAPOTROSField;
            }
            set
            {
                this.cAPOTROSField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CVTAEFECT
        {
            get
            {
                return this.cVTAEFECTField;
            }
            set
            {
                this.cVTAEFECTField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CVTACHEQUE
        {
            get
            {
                return this.cVTACHEQUEField;
            }
            set
            {
                this.cVTACHEQUEField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CVTATCVISA
        {
            get
            {
                return this.cVTATCVISAField;
            }
            set
            {
                this.cVTATCVISAField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CVTATCMSCR
        {
            get
            {
                return this.cVTATCMSCRField;
            }
            set
            {
                this.cVTATCMSCRField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CVTATCAMEX
        {
            get
            {
                return this.cVTATCAMEXField;
            }
            set
            {
                this.cVTATCAMEXField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CVTAVALES
        {
            get
            {
                return this.cVTAVALESField;
            }
            set
            {
                this.cVTAVALESField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CVTAOTRAS
        {
            get
            {
                return this.cVTAOTRASField;
            }
            set
            {
                this.cVTAOTRASField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CVTATASA15
        {
            get
            {
                return this.cVTATASA15Field;
            }
            set
            {
                this.cVTATASA15Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CVTATASA10
        {
            get
            {
                return this.cVTATASA10Field;
            }
            set
            {
                this.cVTATASA10Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CVTATASA0
        {
            get
            {
                return this.cVTATASA0Field;
            }
            set
            {
                this.cVTATASA0Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CVTATASAEX
        {
            get
            {
                return this.cVTATASAEXField;
            }
            set
            {
                this.cVTATASAEXField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CVTATASAOT
        {
            get
            {
                return this.cVTATASAOTField;
            }
            set
            {
                this.cVTATASAOTField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTIVAVTAOT
        {
            get
            {
                return this.cTIVAVTAOTField;
            }
            set
            {
                this.cTIVAVTAOTField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDEVTASA15
        {
            get
            {
                return this.cDEVTASA15Field;
            }
            set
            {
                this.cDEVTASA15Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDEVTASA10
        {
            get
            {
                return this.cDEVTASA10Field;
            }
            set
            {
                this.cDEVTASA10Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDEVTASA0
        {
            get
            {
                return this.cDEVTASA0Field;
            }
            set
            {
                this.cDEVTASA0Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDEVTASAEX
        {
            get
            {
                return this.cDEVTASAEXField;
            }
            set
            {
                this.cDEVTASAEXField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDEVTASAOT
        {
            get
            {
                return this.cDEVTASAOTField;
            }
            set
            {
                this.cDEVTASAOTField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTIVADEVOT
        {
            get
            {
                return this.cTIVADEVOTField;
            }
            set
            {
                this.cTIVADEVOTField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/XMLSchema.xsd")]
    public class AddendasMGW10010MGW10008MGW10043
    {
        private string cCOBEFECMNField;

        private string cCOBEFECMEField;

        private string cTIPCAMBIOField;

        private string cCOBCHEQUEField;

        private string cCOBTCVISAField;

        private string cCOBTCMSCRField;

        private string cCOBTCAMEXField;

        private string cCOBVALESField;

        private string cCOBOTROSField;

        private string cCAMBIOField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCOBEFECMN
        {
            get
            {
                return this.cCOBEFECMNField;
            }
            set
            {
                this.cCOBEFECMNField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCOBEFECME
        {
            get
            {
                return this.cCOBEFECMEField;
            }
            set
            {
                this.cCOBEFECMEField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTIPCAMBIO
        {
            get
            {
                return this.cTIPCAMBIOField;
            }
            set
            {
                this.cTIPCAMBIOField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCOBCHEQUE
        {
            get
            {
                return this.cCOBCHEQUEField;
            }
            set
            {
                this.cCOBCHEQUEField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCOBTCVISA
        {
            get
            {
                return this.cCOBTCVISAField;
            }
            set
            {
                this.cCOBTCVISAField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCOBTCMSCR
        {
            get
            {
                return this.cCOBTCMSCRField;
            }
            set
            {
                this.cCOBTCMSCRField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCOBTCAMEX
        {
            get
            {
                return this.cCOBTCAMEXField;
            }
            set
            {
                this.cCOBTCAMEXField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCOBVALES
        {
            get
            {
                return this.cCOBVALESField;
            }
            set
            {
                this.cCOBVALESField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCOBOTROS
        {
            get
            {
                return this.cCOBOTROSField;
            }
            set
            {
                this.cCOBOTROSField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCAMBIO
        {
            get
            {
                return this.cCAMBIOField;
            }
            set
            {
                this.cCAMBIOField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/XMLSchema.xsd")]
    public class AddendasMGW10010MGW10008MGWEMAIL
    {

        private string fFORMATEAEMAIL1Field;

        private string fFORMATEAEMAIL2Field;

        private string fFORMATEAEMAIL3Field;

        private string fFORMATEAEMAIL4Field;

        private string fFORMATEAEMAIL5Field;

        private string fFORMATEAEMAIL6Field;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FFORMATEAEMAIL1
        {
            get
            {
                return this.fFORMATEAEMAIL1Field;
            }
            set
            {
                this.fFORMATEAEMAIL1Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FFORMATEAEMAIL2
        {
            get
            {
                return this.fFORMATEAEMAIL2Field;
            }
            set
            {
                this.fFORMATEAEMAIL2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FFORMATEAEMAIL3
        {
            get
            {
                return this.fFORMATEAEMAIL3Field;
            }
            set
            {
                this.fFORMATEAEMAIL3Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FFORMATEAEMAIL4
        {
            get
            {
                return this.fFORMATEAEMAIL4Field;
            }
            set
            {
                this.fFORMATEAEMAIL4Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FFORMATEAEMAIL5
        {
            get
            {
                return this.fFORMATEAEMAIL5Field;
            }
            set
            {
                this.fFORMATEAEMAIL5Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FFORMATEAEMAIL6
        {
            get
            {
                return this.fFORMATEAEMAIL6Field;
            }
            set
            {
                this.fFORMATEAEMAIL6Field = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
