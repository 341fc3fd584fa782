#pragma warning disable 1591

namespace TorvoTo.ReportingServices {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010 {
        
        private string cCONTADORPAGINAFieldField;
        
        private string cCOPIAFieldField;
        
        private string cCOSTOCAPTURADOFieldField;
        
        private string cDESCUENTO1FieldField;
        
        private string cDESCUENTO2FieldField;
        
        private string cDESCUENTO3FieldField;
        
        private string cDESCUENTO4FieldField;
        
        private string cDESCUENTO5FieldField;
        
        private string cDESCUENTOMOVFieldField;
        
        private string cDESCUENTOPRONTOPAGOFieldField;
        
        private AddendasMGW10010CFDADUANERA[] cFDADUANERAFieldField;
        
        private AddendasMGW10010CFDCONCEPTOS[] cFDCONCEPTOSFieldField;
        
        private AddendasMGW10010CFDEDUCATIVAS[] cFDEDUCATIVASFieldField;
        
        private AddendasMGW10010CFDPRERDIAL[] cFDPRERDIALFieldField;
        
        private AddendasMGW10010CFDVEHICULOS[] cFDVEHICULOSFieldField;
        
        private string cFECHAEXTRAFieldField;
        
        private string cFECHAFieldField;
        
        private string cGTOMOVTOFieldField;
        
        private string cIDDOCUMENTOFieldField;
        
        private string cIDDOCUMENTOREPORTEPAGINAFieldField;
        
        private string cIDPRODUCTOFieldField;
        
        private string cIMPORTEEXTRA1FieldField;
        
        private string cIMPORTEEXTRA2FieldField;
        
        private string cIMPORTEEXTRA3FieldField;
        
        private string cIMPORTEEXTRA4FieldField;
        
        private string cIMPUESTO1FieldField;
        
        private string cIMPUESTO2FieldField;
        
        private string cIMPUESTO3FieldField;
        
        private string cNETOFieldField;
        
        private string cNUMEROMOVIMIENTOFieldField;
        
        private string cOBSERVAMOVFieldField;
        
        private string cPORCENTAJEDESCUENTO1FieldField;
        
        private string cPORCENTAJEDESCUENTO2FieldField;
        
        private string cPORCENTAJEDESCUENTO3FieldField;
        
        private string cPORCENTAJEDESCUENTO4FieldField;
        
        private string cPORCENTAJEDESCUENTO5FieldField;
        
        private string cPORCENTAJEIMPUESTO1FieldField;
        
        private string cPORCENTAJEIMPUESTO2FieldField;
        
        private string cPORCENTAJEIMPUESTO3FieldField;
        
        private string cPORCENTAJEINTERESFieldField;
        
        private string cPORCENTAJERETENCION1FieldField;
        
        private string cPORCENTAJERETENCION2FieldField;
        
        private string cPRECIOCAPTURADOFieldField;
        
        private string cREFERENCIAFieldField;
        
        private string cRETENCION1FieldField;
        
        private string cRETENCION2FieldField;
        
        private string cSCMOVTOFieldField;
        
        private string cTEXTOEXTRA1FieldField;
        
        private string cTEXTOEXTRA2FieldField;
        
        private string cTEXTOEXTRA3FieldField;
        
        private string cTOTALFieldField;
        
        private string cTOTALPAGINASFieldField;
        
        private string cUNIDADESCAPTURADASFieldField;
        
        private string cUNIDADESFieldField;
        
        private string cUNIDADESNCFieldField;
        
        private string cUNIDADESPEDIDASFieldField;
        
        private string cUNIDADESPENDIENTESFieldField;
        
        private AddendasMGW10010Caracteristica[] caracteristicaFieldField;
        
        private string fALMACENDESTINOFieldField;
        
        private string fDOCUMENTODESTINOFieldField;
        
        private string fPORCTASAIVAFieldField;
        
        private AddendasMGW10010Funciones funcionesFieldField;
        
        private AddendasMGW10010Lote[] loteFieldField;
        
        private AddendasMGW10010MGW10000 mGW10000FieldField;
        
        private AddendasMGW10010MGW10003 mGW10003FieldField;
        
        private AddendasMGW10010MGW10005 mGW10005FieldField;
        
        private AddendasMGW10010MGW10008 mGW10008FieldField;
        
        private AddendasMGW10010MGW10010[] mGW10010FieldField;
        
        private AddendasMGW10010MGW10025 mGW10025FieldField;
        
        private AddendasMGW10010MGW10032 mGW10032FieldField;
        
        private AddendasMGW10010NOM10004 nOM10004FieldField;
        
        private AddendasMGW10010NOM10008 nOM10008FieldField;
        
        private AddendasMGW10010NOM10017 nOM10017FieldField;
        
        private AddendasMGW10010NOM10040 nOM10040FieldField;
        
        private AddendasMGW10010Pedimento[] pedimentoFieldField;
        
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
        public string cCOSTOCAPTURADOField {
            get {
                return this.cCOSTOCAPTURADOFieldField;
            }
            set {
                this.cCOSTOCAPTURADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDESCUENTO1Field {
            get {
                return this.cDESCUENTO1FieldField;
            }
            set {
                this.cDESCUENTO1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDESCUENTO2Field {
            get {
                return this.cDESCUENTO2FieldField;
            }
            set {
                this.cDESCUENTO2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDESCUENTO3Field {
            get {
                return this.cDESCUENTO3FieldField;
            }
            set {
                this.cDESCUENTO3FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDESCUENTO4Field {
            get {
                return this.cDESCUENTO4FieldField;
            }
            set {
                this.cDESCUENTO4FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cDESCUENTO5Field {
            get {
                return this.cDESCUENTO5FieldField;
            }
            set {
                this.cDESCUENTO5FieldField = value;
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
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public AddendasMGW10010CFDADUANERA[] cFDADUANERAField {
            get {
                return this.cFDADUANERAFieldField;
            }
            set {
                this.cFDADUANERAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public AddendasMGW10010CFDCONCEPTOS[] cFDCONCEPTOSField {
            get {
                return this.cFDCONCEPTOSFieldField;
            }
            set {
                this.cFDCONCEPTOSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public AddendasMGW10010CFDEDUCATIVAS[] cFDEDUCATIVASField {
            get {
                return this.cFDEDUCATIVASFieldField;
            }
            set {
                this.cFDEDUCATIVASFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public AddendasMGW10010CFDPRERDIAL[] cFDPRERDIALField {
            get {
                return this.cFDPRERDIALFieldField;
            }
            set {
                this.cFDPRERDIALFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public AddendasMGW10010CFDVEHICULOS[] cFDVEHICULOSField {
            get {
                return this.cFDVEHICULOSFieldField;
            }
            set {
                this.cFDVEHICULOSFieldField = value;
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
        public string cGTOMOVTOField {
            get {
                return this.cGTOMOVTOFieldField;
            }
            set {
                this.cGTOMOVTOFieldField = value;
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
        public string cIDPRODUCTOField {
            get {
                return this.cIDPRODUCTOFieldField;
            }
            set {
                this.cIDPRODUCTOFieldField = value;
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
        public string cNUMEROMOVIMIENTOField {
            get {
                return this.cNUMEROMOVIMIENTOFieldField;
            }
            set {
                this.cNUMEROMOVIMIENTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cOBSERVAMOVField {
            get {
                return this.cOBSERVAMOVFieldField;
            }
            set {
                this.cOBSERVAMOVFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPORCENTAJEDESCUENTO1Field {
            get {
                return this.cPORCENTAJEDESCUENTO1FieldField;
            }
            set {
                this.cPORCENTAJEDESCUENTO1FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPORCENTAJEDESCUENTO2Field {
            get {
                return this.cPORCENTAJEDESCUENTO2FieldField;
            }
            set {
                this.cPORCENTAJEDESCUENTO2FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPORCENTAJEDESCUENTO3Field {
            get {
                return this.cPORCENTAJEDESCUENTO3FieldField;
            }
            set {
                this.cPORCENTAJEDESCUENTO3FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPORCENTAJEDESCUENTO4Field {
            get {
                return this.cPORCENTAJEDESCUENTO4FieldField;
            }
            set {
                this.cPORCENTAJEDESCUENTO4FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPORCENTAJEDESCUENTO5Field {
            get {
                return this.cPORCENTAJEDESCUENTO5FieldField;
            }
            set {
                this.cPORCENTAJEDESCUENTO5FieldField = value;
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
        public string cPRECIOCAPTURADOField {
            get {
                return this.cPRECIOCAPTURADOFieldField;
            }
            set {
                this.cPRECIOCAPTURADOFieldField = value;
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
        public string cSCMOVTOField {
            get {
                return this.cSCMOVTOFieldField;
            }
            set {
                this.cSCMOVTOFieldField = value;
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
        public string cUNIDADESCAPTURADASField {
            get {
                return this.cUNIDADESCAPTURADASFieldField;
            }
            set {
                this.cUNIDADESCAPTURADASFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cUNIDADESField {
            get {
                return this.cUNIDADESFieldField;
            }
            set {
                this.cUNIDADESFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cUNIDADESNCField {
            get {
                return this.cUNIDADESNCFieldField;
            }
            set {
                this.cUNIDADESNCFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cUNIDADESPEDIDASField {
            get {
                return this.cUNIDADESPEDIDASFieldField;
            }
            set {
                this.cUNIDADESPEDIDASFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cUNIDADESPENDIENTESField {
            get {
                return this.cUNIDADESPENDIENTESFieldField;
            }
            set {
                this.cUNIDADESPENDIENTESFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public AddendasMGW10010Caracteristica[] caracteristicaField {
            get {
                return this.caracteristicaFieldField;
            }
            set {
                this.caracteristicaFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fALMACENDESTINOField {
            get {
                return this.fALMACENDESTINOFieldField;
            }
            set {
                this.fALMACENDESTINOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fDOCUMENTODESTINOField {
            get {
                return this.fDOCUMENTODESTINOFieldField;
            }
            set {
                this.fDOCUMENTODESTINOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fPORCTASAIVAField {
            get {
                return this.fPORCTASAIVAFieldField;
            }
            set {
                this.fPORCTASAIVAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010Funciones funcionesField {
            get {
                return this.funcionesFieldField;
            }
            set {
                this.funcionesFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public AddendasMGW10010Lote[] loteField {
            get {
                return this.loteFieldField;
            }
            set {
                this.loteFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10000 mGW10000Field {
            get {
                return this.mGW10000FieldField;
            }
            set {
                this.mGW10000FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10003 mGW10003Field {
            get {
                return this.mGW10003FieldField;
            }
            set {
                this.mGW10003FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10005 mGW10005Field {
            get {
                return this.mGW10005FieldField;
            }
            set {
                this.mGW10005FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10008 mGW10008Field {
            get {
                return this.mGW10008FieldField;
            }
            set {
                this.mGW10008FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10010[] mGW10010Field {
            get {
                return this.mGW10010FieldField;
            }
            set {
                this.mGW10010FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10025 mGW10025Field {
            get {
                return this.mGW10025FieldField;
            }
            set {
                this.mGW10025FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010MGW10032 mGW10032Field {
            get {
                return this.mGW10032FieldField;
            }
            set {
                this.mGW10032FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010NOM10004 nOM10004Field {
            get {
                return this.nOM10004FieldField;
            }
            set {
                this.nOM10004FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010NOM10008 nOM10008Field {
            get {
                return this.nOM10008FieldField;
            }
            set {
                this.nOM10008FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010NOM10017 nOM10017Field {
            get {
                return this.nOM10017FieldField;
            }
            set {
                this.nOM10017FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddendasMGW10010NOM10040 nOM10040Field {
            get {
                return this.nOM10040FieldField;
            }
            set {
                this.nOM10040FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public AddendasMGW10010Pedimento[] pedimentoField {
            get {
                return this.pedimentoFieldField;
            }
            set {
                this.pedimentoFieldField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010CFDADUANERA {
        
        private string aDUANAFieldField;
        
        private string fECHAFieldField;
        
        private string nUMEROFieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string aDUANAField {
            get {
                return this.aDUANAFieldField;
            }
            set {
                this.aDUANAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fECHAField {
            get {
                return this.fECHAFieldField;
            }
            set {
                this.fECHAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nUMEROField {
            get {
                return this.nUMEROFieldField;
            }
            set {
                this.nUMEROFieldField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Reporting.Com.Reporting.util")]
    public partial class FileExtInfo {
        
        private string lastWriteTimeField;
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LastWriteTime {
            get {
                return this.lastWriteTimeField;
            }
            set {
                this.lastWriteTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010Pedimento {
        
        private string f_ADUANAFieldField;
        
        private string f_FECHA_PEDIMENTOFieldField;
        
        private string f_PEDIMENTOFieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_ADUANAField {
            get {
                return this.f_ADUANAFieldField;
            }
            set {
                this.f_ADUANAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_FECHA_PEDIMENTOField {
            get {
                return this.f_FECHA_PEDIMENTOFieldField;
            }
            set {
                this.f_FECHA_PEDIMENTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_PEDIMENTOField {
            get {
                return this.f_PEDIMENTOFieldField;
            }
            set {
                this.f_PEDIMENTOFieldField = value;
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
    public partial class AddendasMGW10010NOM10040 {
        
        private string dDESCRIPCIONFieldField;
        
        private string dFECHAINICIOFieldField;
        
        private string dMONTOACUMULADOFieldField;
        
        private string dNUMEROCONTROLFieldField;
        
        private string dOBSERVACIONESFieldField;
        
        private string dTIPOFieldField;
        
        private string dVALORFieldField;
        
        private string dVECESAPLICADOFieldField;
        
        private string dVECESAPLICARFieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dDESCRIPCIONField {
            get {
                return this.dDESCRIPCIONFieldField;
            }
            set {
                this.dDESCRIPCIONFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dFECHAINICIOField {
            get {
                return this.dFECHAINICIOFieldField;
            }
            set {
                this.dFECHAINICIOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dMONTOACUMULADOField {
            get {
                return this.dMONTOACUMULADOFieldField;
            }
            set {
                this.dMONTOACUMULADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dNUMEROCONTROLField {
            get {
                return this.dNUMEROCONTROLFieldField;
            }
            set {
                this.dNUMEROCONTROLFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dOBSERVACIONESField {
            get {
                return this.dOBSERVACIONESFieldField;
            }
            set {
                this.dOBSERVACIONESFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dTIPOField {
            get {
                return this.dTIPOFieldField;
            }
            set {
                this.dTIPOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dVALORField {
            get {
                return this.dVALORFieldField;
            }
            set {
                this.dVALORFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dVECESAPLICADOField {
            get {
                return this.dVECESAPLICADOFieldField;
            }
            set {
                this.dVECESAPLICADOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dVECESAPLICARField {
            get {
                return this.dVECESAPLICARFieldField;
            }
            set {
                this.dVECESAPLICARFieldField = value;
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
