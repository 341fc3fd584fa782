using System.CodeDom;
using System.Xml;

namespace TorvoTo.ReportingServices
{
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.datacontract.org/2004/07/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddendasMGW10010MGW10005 : object
    {

        private string cCODALTERNFieldField;
        private string cCODIGOPRODUCTOFieldField;
        private string cCOMCOBROEXCEPPRODUCTOFieldField;
        private string cCOMVENTAEXCEPPRODUCTOFieldField;
        private string cCOSTOESTANDARFieldField;
        private string cCTAPREDFieldField;
        private string cDESCCORTAFieldField;
        private string cDESCRIPCIONPRODUCTOFieldField;
        private string cDESGLOSAI2FieldField;
        private string cFECHAEXTRAFieldField;
        private string cFOTOPRODUCTOFieldField;
        private string cIDUNIXMLFieldField;
        private string cIMPORTEEXTRA1FieldField;
        private string cIMPORTEEXTRA2FieldField;
        private string cIMPORTEEXTRA3FieldField;
        private string cIMPORTEEXTRA4FieldField;
        private string cIMPUESTO1FieldField;
        private string cIMPUESTO2FieldField;
        private string cIMPUESTO3FieldField;
        private string cNOMALTERNFieldField;
        private string cNOMBREPRODUCTOFieldField;
        private string cPRECIO10FieldField;
        private string cPRECIO1FieldField;
        private string cPRECIO2FieldField;
        private string cPRECIO3FieldField;
        private string cPRECIO4FieldField;
        private string cPRECIO5FieldField;
        private string cPRECIO6FieldField;
        private string cPRECIO7FieldField;
        private string cPRECIO8FieldField;
        private string cPRECIO9FieldField;
        private string cTEXTOEXTRA1FieldField;
        private string cTEXTOEXTRA2FieldField;
        private string cTEXTOEXTRA3FieldField;
        private string fCODPRODPROVFieldField;
        private string valueFieldField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cCODALTERNField
        {
            get
            {
                return this.cCODALTERNFieldField;
            }
            set
            {
                this.cCODALTERNFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cCODIGOPRODUCTOField
        {
            get
            {
                return this.cCODIGOPRODUCTOFieldField;
            }
            set
            {
                this.cCODIGOPRODUCTOFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cCOMCOBROEXCEPPRODUCTOField
        {
            get
            {
                return this.cCOMCOBROEXCEPPRODUCTOFieldField;
            }
            set
            {
                this.cCOMCOBROEXCEPPRODUCTOFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cCOMVENTAEXCEPPRODUCTOField
        {
            get
            {
                return this.cCOMVENTAEXCEPPRODUCTOFieldField;
            }
            set
            {
                this.cCOMVENTAEXCEPPRODUCTOFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cCOSTOESTANDARField
        {
            get
            {
                return this.cCOSTOESTANDARFieldField;
            }
            set
            {
                this.cCOSTOESTANDARFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cCTAPREDField
        {
            get
            {
                return this.cCTAPREDFieldField;
            }
            set
            {
                this.cCTAPREDFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cDESCCORTAField
        {
            get
            {
                return this.cDESCCORTAFieldField;
            }
            set
            {
                this.cDESCCORTAFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cDESCRIPCIONPRODUCTOField
        {
            get
            {
                return this.cDESCRIPCIONPRODUCTOFieldField;
            }
            set
            {
                this.cDESCRIPCIONPRODUCTOFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cDESGLOSAI2Field
        {
            get
            {
                return this.cDESGLOSAI2FieldField;
            }
            set
            {
                this.cDESGLOSAI2FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cFECHAEXTRAField
        {
            get
            {
                return this.cFECHAEXTRAFieldField;
            }
            set
            {
                this.cFECHAEXTRAFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cFOTOPRODUCTOField
        {
            get
            {
                return this.cFOTOPRODUCTOFieldField;
            }
            set
            {
                this.cFOTOPRODUCTOFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cIDUNIXMLField
        {
            get
            {
                return this.cIDUNIXMLFieldField;
            }
            set
            {
                this.cIDUNIXMLFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cIMPORTEEXTRA1Field
        {
            get
            {
                return this.cIMPORTEEXTRA1FieldField;
            }
            set
            {
                this.cIMPORTEEXTRA1FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cIMPORTEEXTRA2Field
        {
            get
            {
                return this.cIMPORTEEXTRA2FieldField;
            }
            set
            {
                this.cIMPORTEEXTRA2FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cIMPORTEEXTRA3Field
        {
            get
            {
                return this.cIMPORTEEXTRA3FieldField;
            }
            set
            {
                this.cIMPORTEEXTRA3FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cIMPORTEEXTRA4Field
        {
            get
            {
                return this.cIMPORTEEXTRA4FieldField;
            }
            set
            {
                this.cIMPORTEEXTRA4FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cIMPUESTO1Field
        {
            get
            {
                return this.cIMPUESTO1FieldField;
            }
            set
            {
                this.cIMPUESTO1FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cIMPUESTO2Field
        {
            get
            {
                return this.cIMPUESTO2FieldField;
            }
            set
            {
                this.cIMPUESTO2FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cIMPUESTO3Field
        {
            get
            {
                return this.cIMPUESTO3FieldField;
            }
            set
            {
                this.cIMPUESTO3FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cNOMALTERNField
        {
            get
            {
                return this.cNOMALTERNFieldField;
            }
            set
            {
                this.cNOMALTERNFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cNOMBREPRODUCTOField
        {
            get
            {
                return this.cNOMBREPRODUCTOFieldField;
            }
            set
            {
                this.cNOMBREPRODUCTOFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cPRECIO10Field
        {
            get
            {
                return this.cPRECIO10FieldField;
            }
            set
            {
                this.cPRECIO10FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cPRECIO1Field
        {
            get
            {
                return this.cPRECIO1FieldField;
            }
            set
            {
                this.cPRECIO1FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cPRECIO2Field
        {
            get
            {
                return this.cPRECIO2FieldField;
            }
            set
            {
                this.cPRECIO2FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cPRECIO3Field
        {
            get
            {
                return this.cPRECIO3FieldField;
            }
            set
            {
                this.cPRECIO3FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cPRECIO4Field
        {
            get
            {
                return this.cPRECIO4FieldField;
            }
            set
            {
                this.cPRECIO4FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cPRECIO5Field
        {
            get
            {
                return this.cPRECIO5FieldField;
            }
            set
            {
                this.cPRECIO5FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cPRECIO6Field
        {
            get
            {
                return this.cPRECIO6FieldField;
            }
            set
            {
                this.cPRECIO6FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cPRECIO7Field
        {
            get
            {
                return this.cPRECIO7FieldField;
            }
            set
            {
                this.cPRECIO7FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cPRECIO8Field
        {
            get
            {
                return this.cPRECIO8FieldField;
            }
            set
            {
                this.cPRECIO8FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cPRECIO9Field
        {
            get
            {
                return this.cPRECIO9FieldField;
            }
            set
            {
                this.cPRECIO9FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cTEXTOEXTRA1Field
        {
            get
            {
                return this.cTEXTOEXTRA1FieldField;
            }
            set
            {
                this.cTEXTOEXTRA1FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cTEXTOEXTRA2Field
        {
            get
            {
                return this.cTEXTOEXTRA2FieldField;
            }
            set
            {
                this.cTEXTOEXTRA2FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cTEXTOEXTRA3Field
        {
            get
            {
                return this.cTEXTOEXTRA3FieldField;
            }
            set
            {
                this.cTEXTOEXTRA3FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string fCODPRODPROVField
        {
            get
            {
                return this.fCODPRODPROVFieldField;
            }
            set
            {
                this.fCODPRODPROVFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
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

    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.datacontract.org/2004/07/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddendasMGW10010MGW10003 : object
    {

        private string cCODIGOALMACENFieldField;
        private string cFECHAEXTRAFieldField;
        private string cIMPORTEEXTRA1FieldField;
        private string cIMPORTEEXTRA2FieldField;
        private string cIMPORTEEXTRA3FieldField;
        private string cIMPORTEEXTRA4FieldField;
        private string cNOMBREALMACENFieldField;
        private string cTEXTOEXTRA1FieldField;
        private string cTEXTOEXTRA2FieldField;
        private string cTEXTOEXTRA3FieldField;
        private string fCODIGOALMACENENTRADAFieldField;
        private string fNOMBREALMACENENTRADAFieldField;
        private string valueFieldField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cCODIGOALMACENField
        {
            get
            {
                return this.cCODIGOALMACENFieldField;
            }
            set
            {
                this.cCODIGOALMACENFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cFECHAEXTRAField
        {
            get
            {
                return this.cFECHAEXTRAFieldField;
            }
            set
            {
                this.cFECHAEXTRAFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cIMPORTEEXTRA1Field
        {
            get
            {
                return this.cIMPORTEEXTRA1FieldField;
            }
            set
            {
                this.cIMPORTEEXTRA1FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cIMPORTEEXTRA2Field
        {
            get
            {
                return this.cIMPORTEEXTRA2FieldField;
            }
            set
            {
                this.cIMPORTEEXTRA2FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cIMPORTEEXTRA3Field
        {
            get
            {
                return this.cIMPORTEEXTRA3FieldField;
            }
            set
            {
                this.cIMPORTEEXTRA3FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cIMPORTEEXTRA4Field
        {
            get
            {
                return this.cIMPORTEEXTRA4FieldField;
            }
            set
            {
                this.cIMPORTEEXTRA4FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cNOMBREALMACENField
        {
            get
            {
                return this.cNOMBREALMACENFieldField;
            }
            set
            {
                this.cNOMBREALMACENFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cTEXTOEXTRA1Field
        {
            get
            {
                return this.cTEXTOEXTRA1FieldField;
            }
            set
            {
                this.cTEXTOEXTRA1FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cTEXTOEXTRA2Field
        {
            get
            {
                return this.cTEXTOEXTRA2FieldField;
            }
            set
            {
                this.cTEXTOEXTRA2FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cTEXTOEXTRA3Field
        {
            get
            {
                return this.cTEXTOEXTRA3FieldField;
            }
            set
            {
                this.cTEXTOEXTRA3FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string fCODIGOALMACENENTRADAField
        {
            get
            {
                return this.fCODIGOALMACENENTRADAFieldField;
            }
            set
            {
                this.fCODIGOALMACENENTRADAFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string fNOMBREALMACENENTRADAField
        {
            get
            {
                return this.fNOMBREALMACENENTRADAFieldField;
            }
            set
            {
                this.fNOMBREALMACENENTRADAFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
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

    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.datacontract.org/2004/07/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddendasMGW10010MGW10000 : object
    {

        private string cPRECIOSCONIVAFieldField;
        private string valueFieldField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string cPRECIOSCONIVAField
        {
            get
            {
                return this.cPRECIOSCONIVAFieldField;
            }
            set
            {
                this.cPRECIOSCONIVAFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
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

    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.datacontract.org/2004/07/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddendasMGW10010Lote : object
    {

        private string f_FECHACAD_LOTEFieldField;
        private string f_FECHAFAB_LOTEFieldField;
        private string f_NUMERO_LOTEFieldField;
        private string valueFieldField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_FECHACAD_LOTEField
        {
            get
            {
                return this.f_FECHACAD_LOTEFieldField;
            }
            set
            {
                this.f_FECHACAD_LOTEFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_FECHAFAB_LOTEField
        {
            get
            {
                return this.f_FECHAFAB_LOTEFieldField;
            }
            set
            {
                this.f_FECHAFAB_LOTEFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_NUMERO_LOTEField
        {
            get
            {
                return this.f_NUMERO_LOTEFieldField;
            }
            set
            {
                this.f_NUMERO_LOTEFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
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

    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.datacontract.org/2004/07/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddendasMGW10010Funciones : object
    {

        private string f_CARACTABREVIAMOVTO1FieldField;
        private string f_CARACTABREVIAMOVTO2FieldField;
        private string f_CARACTABREVIAMOVTO3FieldField;
        private string f_CARACTERISTICAMOVTO1FieldField;
        private string f_CARACTERISTICAMOVTO2FieldField;
        private string f_CARACTERISTICAMOVTO3FieldField;
        private string f_CARACTERISTICAUNIDADESFieldField;
        private string f_CLASIFPRODUCTOMOVTO1FieldField;
        private string f_CLASIFPRODUCTOMOVTO2FieldField;
        private string f_CLASIFPRODUCTOMOVTO3FieldField;
        private string f_CLASIFPRODUCTOMOVTO4FieldField;
        private string f_CLASIFPRODUCTOMOVTO5FieldField;
        private string f_CLASIFPRODUCTOMOVTO6FieldField;
        private string f_IVANETOMOVTOFieldField;
        private string f_LOTESHORIZFieldField;
        private string f_NETOCONDESCDFieldField;
        private string f_NETOCONDESCPOSDFieldField;
        private string f_NETODESCIVA0FieldField;
        private string f_NETODESCIVA11FieldField;
        private string f_NETODESCIVA16FieldField;
        private string f_NETOMOVTOFieldField;
        private string f_NUMPARTIDAFieldField;
        private string f_PRECIOIVAMOVTOFieldField;
        private string f_PRECIOUNITARIOCONIEPSFieldField;
        private string f_PRECIOUNITCONDESCFieldField;
        private string f_SERIESHORIZFieldField;
        private string f_TOTALENTREUNIDSMOVTOFieldField;
        private string valueFieldField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CARACTABREVIAMOVTO1Field
        {
            get
            {
                return this.f_CARACTABREVIAMOVTO1FieldField;
            }
            set
            {
                this.f_CARACTABREVIAMOVTO1FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CARACTABREVIAMOVTO2Field
        {
            get
            {
                return this.f_CARACTABREVIAMOVTO2FieldField;
            }
            set
            {
                this.f_CARACTABREVIAMOVTO2FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CARACTABREVIAMOVTO3Field
        {
            get
            {
                return this.f_CARACTABREVIAMOVTO3FieldField;
            }
            set
            {
                this.f_CARACTABREVIAMOVTO3FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CARACTERISTICAMOVTO1Field
        {
            get
            {
                return this.f_CARACTERISTICAMOVTO1FieldField;
            }
            set
            {
                this.f_CARACTERISTICAMOVTO1FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CARACTERISTICAMOVTO2Field
        {
            get
            {
                return this.f_CARACTERISTICAMOVTO2FieldField;
            }
            set
            {
                this.f_CARACTERISTICAMOVTO2FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CARACTERISTICAMOVTO3Field
        {
            get
            {
                return this.f_CARACTERISTICAMOVTO3FieldField;
            }
            set
            {
                this.f_CARACTERISTICAMOVTO3FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CARACTERISTICAUNIDADESField
        {
            get
            {
                return this.f_CARACTERISTICAUNIDADESFieldField;
            }
            set
            {
                this.f_CARACTERISTICAUNIDADESFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CLASIFPRODUCTOMOVTO1Field
        {
            get
            {
                return this.f_CLASIFPRODUCTOMOVTO1FieldField;
            }
            set
            {
                this.f_CLASIFPRODUCTOMOVTO1FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CLASIFPRODUCTOMOVTO2Field
        {
            get
            {
                return this.f_CLASIFPRODUCTOMOVTO2FieldField;
            }
            set
            {
                this.f_CLASIFPRODUCTOMOVTO2FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CLASIFPRODUCTOMOVTO3Field
        {
            get
            {
                return this.f_CLASIFPRODUCTOMOVTO3FieldField;
            }
            set
            {
                this.f_CLASIFPRODUCTOMOVTO3FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CLASIFPRODUCTOMOVTO4Field
        {
            get
            {
                return this.f_CLASIFPRODUCTOMOVTO4FieldField;
            }
            set
            {
                this.f_CLASIFPRODUCTOMOVTO4FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CLASIFPRODUCTOMOVTO5Field
        {
            get
            {
                return this.f_CLASIFPRODUCTOMOVTO5FieldField;
            }
            set
            {
                this.f_CLASIFPRODUCTOMOVTO5FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CLASIFPRODUCTOMOVTO6Field
        {
            get
            {
                return this.f_CLASIFPRODUCTOMOVTO6FieldField;
            }
            set
            {
                this.f_CLASIFPRODUCTOMOVTO6FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_IVANETOMOVTOField
        {
            get
            {
                return this.f_IVANETOMOVTOFieldField;
            }
            set
            {
                this.f_IVANETOMOVTOFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_LOTESHORIZField
        {
            get
            {
                return this.f_LOTESHORIZFieldField;
            }
            set
            {
                this.f_LOTESHORIZFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_NETOCONDESCDField
        {
            get
            {
                return this.f_NETOCONDESCDFieldField;
            }
            set
            {
                this.f_NETOCONDESCDFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_NETOCONDESCPOSDField
        {
            get
            {
                return this.f_NETOCONDESCPOSDFieldField;
            }
            set
            {
                this.f_NETOCONDESCPOSDFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_NETODESCIVA0Field
        {
            get
            {
                return this.f_NETODESCIVA0FieldField;
            }
            set
            {
                this.f_NETODESCIVA0FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_NETODESCIVA11Field
        {
            get
            {
                return this.f_NETODESCIVA11FieldField;
            }
            set
            {
                this.f_NETODESCIVA11FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_NETODESCIVA16Field
        {
            get
            {
                return this.f_NETODESCIVA16FieldField;
            }
            set
            {
                this.f_NETODESCIVA16FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_NETOMOVTOField
        {
            get
            {
                return this.f_NETOMOVTOFieldField;
            }
            set
            {
                this.f_NETOMOVTOFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_NUMPARTIDAField
        {
            get
            {
                return this.f_NUMPARTIDAFieldField;
            }
            set
            {
                this.f_NUMPARTIDAFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_PRECIOIVAMOVTOField
        {
            get
            {
                return this.f_PRECIOIVAMOVTOFieldField;
            }
            set
            {
                this.f_PRECIOIVAMOVTOFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_PRECIOUNITARIOCONIEPSField
        {
            get
            {
                return this.f_PRECIOUNITARIOCONIEPSFieldField;
            }
            set
            {
                this.f_PRECIOUNITARIOCONIEPSFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_PRECIOUNITCONDESCField
        {
            get
            {
                return this.f_PRECIOUNITCONDESCFieldField;
            }
            set
            {
                this.f_PRECIOUNITCONDESCFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_SERIESHORIZField
        {
            get
            {
                return this.f_SERIESHORIZFieldField;
            }
            set
            {
                this.f_SERIESHORIZFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_TOTALENTREUNIDSMOVTOField
        {
            get
            {
                return this.f_TOTALENTREUNIDSMOVTOFieldField;
            }
            set
            {
                this.f_TOTALENTREUNIDSMOVTOFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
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

    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.datacontract.org/2004/07/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddendasMGW10010Caracteristica : object
    {

        private string f_CARACTABREVIAMOVTO1FieldField;
        private string f_CARACTABREVIAMOVTO2FieldField;
        private string f_CARACTABREVIAMOVTO3FieldField;
        private string f_CARACTERISTICAMOVTO1FieldField;
        private string f_CARACTERISTICAMOVTO2FieldField;
        private string f_CARACTERISTICAMOVTO3FieldField;
        private string f_CARACTERISTICAUNIDADESFieldField;
        private string valueFieldField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CARACTABREVIAMOVTO1Field
        {
            get
            {
                return this.f_CARACTABREVIAMOVTO1FieldField;
            }
            set
            {
                this.f_CARACTABREVIAMOVTO1FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CARACTABREVIAMOVTO2Field
        {
            get
            {
                return this.f_CARACTABREVIAMOVTO2FieldField;
            }
            set
            {
                this.f_CARACTABREVIAMOVTO2FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CARACTABREVIAMOVTO3Field
        {
            get
            {
                return this.f_CARACTABREVIAMOVTO3FieldField;
            }
            set
            {
                this.f_CARACTABREVIAMOVTO3FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CARACTERISTICAMOVTO1Field
        {
            get
            {
                return this.f_CARACTERISTICAMOVTO1FieldField;
            }
            set
            {
                this.f_CARACTERISTICAMOVTO1FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CARACTERISTICAMOVTO2Field
        {
            get
            {
                return this.f_CARACTERISTICAMOVTO2FieldField;
            }
            set
            {
                this.f_CARACTERISTICAMOVTO2FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CARACTERISTICAMOVTO3Field
        {
            get
            {
                return this.f_CARACTERISTICAMOVTO3FieldField;
            }
            set
            {
                this.f_CARACTERISTICAMOVTO3FieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string f_CARACTERISTICAUNIDADESField
        {
            get
            {
                return this.f_CARACTERISTICAUNIDADESFieldField;
            }
            set
            {
                this.f_CARACTERISTICAUNIDADESFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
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
}
