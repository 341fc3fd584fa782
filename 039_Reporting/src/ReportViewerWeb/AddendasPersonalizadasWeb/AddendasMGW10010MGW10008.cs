using System;
using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public partial class AddendasMGW10010MGW10008 {
        
        private AddendasMGW10010MGW10008MGW10045 mGW10045Field;
        
        private AddendasMGW10010MGW10008MGW10006 mGW10006Field;
        
        private AddendasMGW10010MGW10008MGW10007 mGW10007Field;
        
        private AddendasMGW10010MGW10008MGW10009 mGW10009Field;
        
        private AddendasMGW10010MGW10008MGW10034 mGW10034Field;
        
        private AddendasMGW10010MGW10008MGW10002 mGW10002Field;
        
        private AddendasMGW10010MGW10008MGW10001 mGW10001Field;
        
        private AddendasMGW10010MGW10008MGW10000 mGW10000Field;
        
        private AddendasMGW10010MGW10008MGW10000A mGW10000AField;
        
        private AddendasMGW10010MGW10008MGW10002A mGW10002AField;
        
        private AddendasMGW10010MGW10008MGW10008A mGW10008AField;
        
        private AddendasMGW10010MGW10008MGW10008B mGW10008BField;
        
        private AddendasMGW10010MGW10008MGW10055 mGW10055Field;
        
        private AddendasMGW10010MGW10008MGW10041 mGW10041Field;
        
        private AddendasMGW10010MGW10008MGW10042 mGW10042Field;
        
        private AddendasMGW10010MGW10008MGW10043 mGW10043Field;
        
        private AddendasMGW10010MGW10008MGWEMAIL mGWEMAILField;
        
        private AddendasMGW10010MGW10008MGW10011C mGW10011CField;
        
        private AddendasMGW10010MGW10008Funciones funcionesField;
        
        private AddendasMGW10010MGW10008Imagenes imagenesField;
        
        private AddendasMGW10010MGW10008CEPS cEPSField;
        
        private AddendasMGW10010MGW10008SATBANCOS sATBANCOSField;
        
        private AddendasMGW10010MGW10008COMPLCE11 cOMPLCE11Field;
        
        private AddendasMGW10010MGW10008CUENTAS cUENTASField;
        
        private AddendasMGW10010MGW10008NOM10001 nOM10001Field;
        
        private AddendasMGW10010MGW10008NOM10035 nOM10035Field;
        
        private AddendasMGW10010MGW10008NOM10006 nOM10006Field;
        
        private AddendasMGW10010MGW10008NOM10003 nOM10003Field;
        
        private AddendasMGW10010MGW10008NOM10000 nOM10000Field;
        
        private AddendasMGW10010MGW10008NOM10023 nOM10023Field;
        
        private AddendasMGW10010MGW10008NOM10002 nOM10002Field;
        
        private AddendasMGW10010MGW10008NOM10043 nOM10043Field;
        
        private AddendasMGW10010MGW10008NOM10032 nOM10032Field;
        
        private AddendasMGW10010MGW10008NOMFUNCIONES nOMFUNCIONESField;
        
        private AddendasMGW10010MGW10008CFDDOCUMENTOS cFDDOCUMENTOSField;
        
        private AddendasMGW10010MGW10008CFDEMISOR cFDEMISORField;
        
        private AddendasMGW10010MGW10008CFDEMISOREXPEDIDOEN cFDEMISOREXPEDIDOENField;
        
        private AddendasMGW10010MGW10008CFDEMISORREGIMENFISCAL cFDEMISORREGIMENFISCALField;
        
        private AddendasMGW10010MGW10008CFDRECEPTOR cFDRECEPTORField;
        
        private AddendasMGW10010MGW10008CFDRECEPTORENVIO cFDRECEPTORENVIOField;
        
        private AddendasMGW10010MGW10008CFDTOTALES cFDTOTALESField;
        
        private AddendasMGW10010MGW10008CFDIMPLOCAL cFDIMPLOCALField;
        
        private AddendasMGW10010MGW10008CFDNOMINA cFDNOMINAField;
        
        private AddendasMGW10010MGW10008CFDNOMINASEPARACIONINDEMNIZACION cFDNOMINASEPARACIONINDEMNIZACIONField;
        
        private AddendasMGW10010MGW10008CFDNOMINASUBCONTRATACION cFDNOMINASUBCONTRATACIONField;
        
        private AddendasMGW10010MGW10008CFDRELACIONADOS cFDRELACIONADOSField;
        
        private AddendasMGW10010CFDPAGOS cFDPAGOSField;
        
        private AddendasMGW10010MGW10008CFDCARTAPORTE cFDCARTAPORTEField;
        
        private AddendasMGW10010MGW10008ENVIOMERCANCIAS eNVIOMERCANCIASField;
        
        private AddendasMGW10010MGW10008CFDNOMINAENTIDADESGOBIERNO cFDNOMINAENTIDADESGOBIERNOField;
        
        private AddendasMGW10010MGW10008CFDOTROSPAGOS cFDOTROSPAGOSField;
        
        private AddendasMGW10010MGW10008CFDNOTARIA cFDNOTARIAField;
        
        private AddendasMGW10010MGW10008CFDRETENCIONES cFDRETENCIONESField;
        
        private AddendasMGW10010MGW10008CFDDOCTODIGITAL cFDDOCTODIGITALField;
        
        private AddendasMGW10010MGW10008CFDCUENTAS cFDCUENTASField;
        
        private AddendasMGW10010MGW10008CFDBALANZA cFDBALANZAField;
        
        private AddendasMGW10010MGW10008CFDAUXILIARCTAS cFDAUXILIARCTASField;
        
        private AddendasMGW10010MGW10008CFDREPAUXFOL cFDREPAUXFOLField;
        
        private AddendasMGW10010MGW10008CFDPOLIZAS cFDPOLIZASField;
        
        private string cIDDOCUMENTOField;
        
        private string cIDDOCUMENTOREPORTEPAGINAField;
        
        private string cCONTADORPAGINAField;
        
        private string cTOTALPAGINASField;
        
        private string cCOPIAField;
        
        private string cTEXTOCOPIAField;
        
        private string cTEXTOCANCELADOField;
        
        private string cTEXTOPREVIEWField;
        
        private string cSERIEDOCUMENTOField;
        
        private string cFOLIOField;
        
        private string cFECHAField;
        
        private string cREFERENCIAField;
        
        private string cFECHAVENCIMIENTOField;
        
        private string cFECHAPRONTOPAGOField;
        
        private string cOBSERVACIONESField;
        
        private string cTEXTOEXTRA1Field;
        
        private string cTEXTOEXTRA2Field;
        
        private string cTEXTOEXTRA3Field;
        
        private string tOTALIMPUESTOSTRASLADADOSField;
        
        private string cFECHAEXTRAField;
        
        private string cIMPORTEEXTRA1Field;
        
        private string cIMPORTEEXTRA2Field;
        
        private string cIMPORTEEXTRA3Field;
        
        private string cIMPORTEEXTRA4Field;
        
        private string cTOTALUNIDADESField;
        
        private string cTIPOCAMBIOField;
        
        private string cPENDIENTEField;
        
        private string cDESCUENTOMOVField;
        
        private string cDESCUENTOPRONTOPAGOField;
        
        private string cIMPUESTO1Field;
        
        private string cIMPUESTO2Field;
        
        private string cIMPUESTO3Field;
        
        private string cRETENCION1Field;
        
        private string cRETENCION2Field;
        
        private string cNETOField;
        
        private string cTOTALField;
        
        private string cFECHAENTREGARECEPCIONField;
        
        private string cDESTINATARIOField;
        
        private string cNUMEROGUIAField;
        
        private string cMENSAJERIAField;
        
        private string cNUMEROCAJASField;
        
        private string cCUENTAMENSAJERIAField;
        
        private string cPESOField;
        
        private string cGASTO1Field;
        
        private string cGASTO2Field;
        
        private string cGASTO3Field;
        
        private string cPORCENTAJEINTERESField;
        
        private string cPORCENTAJEIMPUESTO1Field;
        
        private string cDESGLOSEPORCIMPUESTO1Field;
        
        private string cDESGLOSEPORCIMPUESTO2Field;
        
        private string cDESGLOSEPORCIMPUESTO3Field;
        
        private string cDESGLOSEPORCRETENCION1Field;
        
        private string cDESGLOSEPORCRETENCION2Field;
        
        private string cDESGLOSEIMPIMPUESTO1Field;
        
        private string cDESGLOSEIMPIMPUESTO2Field;
        
        private string cDESGLOSEIMPIMPUESTO3Field;
        
        private string cDESGLOSEIMPRETENCION1Field;
        
        private string cDESGLOSEIMPRETENCION2Field;
        
        private string cPORCENTAJEIMPUESTO2Field;
        
        private string cPORCENTAJEIMPUESTO3Field;
        
        private string cPORCENTAJERETENCION1Field;
        
        private string cPORCENTAJERETENCION2Field;
        
        private string cRAZONSOCIALField;
        
        private string cRFCField;
        
        private string fBASE15Field;
        
        private string fBASE10Field;
        
        private string fBASE0Field;
        
        private string fBASEEXENTAField;
        
        private string fOTRABASEField;
        
        private string fTOTDESCTOSMOVTOSField;
        
        private string fIMPTESEXTRA1MOVTOSField;
        
        private string fIMPTESEXTRA2MOVTOSField;
        
        private string fIMPTESEXTRA3MOVTOSField;
        
        private string fIMPTESEXTRA4MOVTOSField;
        
        private string fDESCUENTOS1MOVTOSField;
        
        private string fDESCUENTOS2MOVTOSField;
        
        private string fDESCUENTOS3MOVTOSField;
        
        private string fDESCUENTOS4MOVTOSField;
        
        private string fDESCUENTOS5MOVTOSField;
        
        private string fPRIMERCPTOPAGOField;
        
        private string fIVA15Field;
        
        private string fIVA10Field;
        
        private string cEXPORTACIONFACTURAField;
        
        private string cVERSIONESQUEMAField;
        
        private string cIMPNETOIMPUESTO1Field;
        
        private string cIMPNETOIMPUESTO2Field;
        
        private string cIMPNETOIMPUESTO3Field;

        /// <remarks/>
        public AddendasMGW10010MGW10008MGW10045 MGW10045
        {
            get
            {
                return this.mGW10045Field;
            }
            set
            {
                this.mGW10045Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008MGW10006 MGW10006
        {
            get
            {
                return this.mGW10006Field;
            }
            set
            {
                this.mGW10006Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008MGW10007 MGW10007
        {
            get
            {
                return this.mGW10007Field;
            }
            set
            {
                this.mGW10007Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008MGW10009 MGW10009
        {
            get
            {
                return this.mGW10009Field;
            }
            set
            {
                this.mGW10009Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008MGW10034 MGW10034
        {
            get
            {
                return this.mGW10034Field;
            }
            set
            {
                this.mGW10034Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008MGW10002 MGW10002
        {
            get
            {
                return this.mGW10002Field;
            }
            set
            {
                this.mGW10002Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008MGW10001 MGW10001
        {
            get
            {
                return this.mGW10001Field;
            }
            set
            {
                this.mGW10001Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008MGW10000 MGW10000
        {
            get
            {
                return this.mGW10000Field;
            }
            set
            {
                this.mGW10000Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008MGW10000A MGW10000A
        {
            get
            {
                return this.mGW10000AField;
            }
            set
            {
                this.mGW10000AField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008MGW10002A MGW10002A
        {
            get
            {
                return this.mGW10002AField;
            }
            set
            {
                this.mGW10002AField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008MGW10008A MGW10008A
        {
            get
            {
                return this.mGW10008AField;
            }
            set
            {
                this.mGW10008AField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008MGW10008B MGW10008B
        {
            get
            {
                return this.mGW10008BField;
            }
            set
            {
                this.mGW10008BField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008MGW10055 MGW10055
        {
            get
            {
                return this.mGW10055Field;
            }
            set
            {
                this.mGW10055Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008MGW10041 MGW10041
        {
            get
            {
                return this.mGW10041Field;
            }
            set
            {
                this.mGW10041Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008MGW10042 MGW10042
        {
            get
            {
                return this.mGW10042Field;
            }
            set
            {
                this.mGW10042Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008MGW10043 MGW10043
        {
            get
            {
                return this.mGW10043Field;
            }
            set
            {
                this.mGW10043Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008MGWEMAIL MGWEMAIL
        {
            get
            {
                return this.mGWEMAILField;
            }
            set
            {
                this.mGWEMAILField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008MGW10011C MGW10011C
        {
            get
            {
                return this.mGW10011CField;
            }
            set
            {
                this.mGW10011CField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008Funciones Funciones
        {
            get
            {
                return this.funcionesField;
            }
            set
            {
                this.funcionesField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008Imagenes Imagenes
        {
            get
            {
                return this.imagenesField;
            }
            set
            {
                this.imagenesField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CEPS CEPS
        {
            get
            {
                return this.cEPSField;
            }
            set
            {
                this.cEPSField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008SATBANCOS SATBANCOS
        {
            get
            {
                return this.sATBANCOSField;
            }
            set
            {
                this.sATBANCOSField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008COMPLCE11 COMPLCE11
        {
            get
            {
                return this.cOMPLCE11Field;
            }
            set
            {
                this.cOMPLCE11Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CUENTAS CUENTAS
        {
            get
            {
                return this.cUENTASField;
            }
            set
            {
                this.cUENTASField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008NOM10001 NOM10001
        {
            get
            {
                return this.nOM10001Field;
            }
            set
            {
                this.nOM10001Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008NOM10035 NOM10035
        {
            get
            {
                return this.nOM10035Field;
            }
            set
            {
                this.nOM10035Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008NOM10006 NOM10006
        {
            get
            {
                return this.nOM10006Field;
            }
            set
            {
                this.nOM10006Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008NOM10003 NOM10003
        {
            get
            {
                return this.nOM10003Field;
            }
            set
            {
                this.nOM10003Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008NOM10000 NOM10000
        {
            get
            {
                return this.nOM10000Field;
            }
            set
            {
                this.nOM10000Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008NOM10023 NOM10023
        {
            get
            {
                return this.nOM10023Field;
            }
            set
            {
                this.nOM10023Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008NOM10002 NOM10002
        {
            get
            {
                return this.nOM10002Field;
            }
            set
            {
                this.nOM10002Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008NOM10043 NOM10043
        {
            get
            {
                return this.nOM10043Field;
            }
            set
            {
                this.nOM10043Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008NOM10032 NOM10032
        {
            get
            {
                return this.nOM10032Field;
            }
            set
            {
                this.nOM10032Field = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008NOMFUNCIONES NOMFUNCIONES
        {
            get
            {
                return this.nOMFUNCIONESField;
            }
            set
            {
                this.nOMFUNCIONESField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDDOCUMENTOS CFDDOCUMENTOS
        {
            get
            {
                return this.cFDDOCUMENTOSField;
            }
            set
            {
                this.cFDDOCUMENTOSField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDEMISOR CFDEMISOR
        {
            get
            {
                return this.cFDEMISORField;
            }
            set
            {
                this.cFDEMISORField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDEMISOREXPEDIDOEN CFDEMISOREXPEDIDOEN
        {
            get
            {
                return this.cFDEMISOREXPEDIDOENField;
            }
            set
            {
                this.cFDEMISOREXPEDIDOENField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDEMISORREGIMENFISCAL CFDEMISORREGIMENFISCAL
        {
            get
            {
                return this.cFDEMISORREGIMENFISCALField;
            }
            set
            {
                this.cFDEMISORREGIMENFISCALField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDRECEPTOR CFDRECEPTOR
        {
            get
            {
                return this.cFDRECEPTORField;
            }
            set
            {
                this.cFDRECEPTORField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDRECEPTORENVIO CFDRECEPTORENVIO
        {
            get
            {
                return this.cFDRECEPTORENVIOField;
            }
            set
            {
                this.cFDRECEPTORENVIOField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDTOTALES CFDTOTALES
        {
            get
            {
                return this.cFDTOTALESField;
            }
            set
            {
                this.cFDTOTALESField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDIMPLOCAL CFDIMPLOCAL
        {
            get
            {
                return this.cFDIMPLOCALField;
            }
            set
            {
                this.cFDIMPLOCALField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDNOMINA CFDNOMINA
        {
            get
            {
                return this.cFDNOMINAField;
            }
            set
            {
                this.cFDNOMINAField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDNOMINASEPARACIONINDEMNIZACION CFDNOMINASEPARACIONINDEMNIZACION
        {
            get
            {
                return this.cFDNOMINASEPARACIONINDEMNIZACIONField;
            }
            set
            {
                this.cFDNOMINASEPARACIONINDEMNIZACIONField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDNOMINASUBCONTRATACION CFDNOMINASUBCONTRATACION
        {
            get
            {
                return this.cFDNOMINASUBCONTRATACIONField;
            }
            set
            {
                this.cFDNOMINASUBCONTRATACIONField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDRELACIONADOS CFDRELACIONADOS
        {
            get
            {
                return this.cFDRELACIONADOSField;
            }
            set
            {
                this.cFDRELACIONADOSField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010CFDPAGOS CFDPAGOS
        {
            get
            {
                return this.cFDPAGOSField;
            }
            set
            {
                this.cFDPAGOSField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDCARTAPORTE CFDCARTAPORTE
        {
            get
            {
                return this.cFDCARTAPORTEField;
            }
            set
            {
                this.cFDCARTAPORTEField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008ENVIOMERCANCIAS ENVIOMERCANCIAS
        {
            get
            {
                return this.eNVIOMERCANCIASField;
            }
            set
            {
                this.eNVIOMERCANCIASField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDNOMINAENTIDADESGOBIERNO CFDNOMINAENTIDADESGOBIERNO
        {
            get
            {
                return this.cFDNOMINAENTIDADESGOBIERNOField;
            }
            set
            {
                this.cFDNOMINAENTIDADESGOBIERNOField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDOTROSPAGOS CFDOTROSPAGOS
        {
            get
            {
                return this.cFDOTROSPAGOSField;
            }
            set
            {
                this.cFDOTROSPAGOSField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDNOTARIA CFDNOTARIA
        {
            get
            {
                return this.cFDNOTARIAField;
            }
            set
            {
                this.cFDNOTARIAField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDRETENCIONES CFDRETENCIONES
        {
            get
            {
                return this.cFDRETENCIONESField;
            }
            set
            {
                this.cFDRETENCIONESField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDDOCTODIGITAL CFDDOCTODIGITAL
        {
            get
            {
                return this.cFDDOCTODIGITALField;
            }
            set
            {
                this.cFDDOCTODIGITALField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDCUENTAS CFDCUENTAS
        {
            get
            {
                return this.cFDCUENTASField;
            }
            set
            {
                this.cFDCUENTASField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDBALANZA CFDBALANZA
        {
            get
            {
                return this.cFDBALANZAField;
            }
            set
            {
                this.cFDBALANZAField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDAUXILIARCTAS CFDAUXILIARCTAS
        {
            get
            {
                return this.cFDAUXILIARCTASField;
            }
            set
            {
                this.cFDAUXILIARCTASField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDREPAUXFOL CFDREPAUXFOL
        {
            get
            {
                return this.cFDREPAUXFOLField;
            }
            set
            {
                this.cFDREPAUXFOLField = value;
            }
        }

        /// <remarks/>
        public AddendasMGW10010MGW10008CFDPOLIZAS CFDPOLIZAS
        {
            get
            {
                return this.cFDPOLIZASField;
            }
            set
            {
                this.cFDPOLIZASField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CIDDOCUMENTO
        {
            get
            {
                return this.cIDDOCUMENTOField;
            }
            set
            {
                this.cIDDOCUMENTOField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CIDDOCUMENTOREPORTEPAGINA
        {
            get
            {
                return this.cIDDOCUMENTOREPORTEPAGINAField;
            }
            set
            {
                this.cIDDOCUMENTOREPORTEPAGINAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCONTADORPAGINA
        {
            get
            {
                return this.cCONTADORPAGINAField;
            }
            set
            {
                this.cCONTADORPAGINAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTOTALPAGINAS
        {
            get
            {
                return this.cTOTALPAGINASField;
            }
            set
            {
                this.cTOTALPAGINASField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCOPIA
        {
            get
            {
                return this.cCOPIAField;
            }
            set
            {
                this.cCOPIAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTEXTOCOPIA
        {
            get
            {
                return this.cTEXTOCOPIAField;
            }
            set
            {
                this.cTEXTOCOPIAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTEXTOCANCELADO
        {
            get
            {
                return this.cTEXTOCANCELADOField;
            }
            set
            {
                this.cTEXTOCANCELADOField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTEXTOPREVIEW
        {
            get
            {
                return this.cTEXTOPREVIEWField;
            }
            set
            {
                this.cTEXTOPREVIEWField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CSERIEDOCUMENTO
        {
            get
            {
                return this.cSERIEDOCUMENTOField;
            }
            set
            {
                this.cSERIEDOCUMENTOField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CFOLIO
        {
            get
            {
                return this.cFOLIOField;
            }
            set
            {
                this.cFOLIOField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CFECHA
        {
            get
            {
                return this.cFECHAField;
            }
            set
            {
                this.cFECHAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CREFERENCIA
        {
            get
            {
                return this.cREFERENCIAField;
            }
            set
            {
                this.cREFERENCIAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CFECHAVENCIMIENTO
        {
            get
            {
                return this.cFECHAVENCIMIENTOField;
            }
            set
            {
                this.cFECHAVENCIMIENTOField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CFECHAPRONTOPAGO
        {
            get
            {
                return this.cFECHAPRONTOPAGOField;
            }
            set
            {
                this.cFECHAPRONTOPAGOField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string COBSERVACIONES
        {
            get
            {
                return this.cOBSERVACIONESField;
            }
            set
            {
                this.cOBSERVACIONESField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTEXTOEXTRA1
        {
            get
            {
                return this.cTEXTOEXTRA1Field;
            }
            set
            {
                this.cTEXTOEXTRA1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTEXTOEXTRA2
        {
            get
            {
                return this.cTEXTOEXTRA2Field;
            }
            set
            {
                this.cTEXTOEXTRA2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTEXTOEXTRA3
        {
            get
            {
                return this.cTEXTOEXTRA3Field;
            }
            set
            {
                this.cTEXTOEXTRA3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TOTALIMPUESTOSTRASLADADOS
        {
            get
            {
                return this.tOTALIMPUESTOSTRASLADADOSField;
            }
            set
            {
                this.tOTALIMPUESTOSTRASLADADOSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CFECHAEXTRA
        {
            get
            {
                return this.cFECHAEXTRAField;
            }
            set
            {
                this.cFECHAEXTRAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CIMPORTEEXTRA1
        {
            get
            {
                return this.cIMPORTEEXTRA1Field;
            }
            set
            {
                this.cIMPORTEEXTRA1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CIMPORTEEXTRA2
        {
            get
            {
                return this.cIMPORTEEXTRA2Field;
            }
            set
            {
                this.cIMPORTEEXTRA2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CIMPORTEEXTRA3
        {
            get
            {
                return this.cIMPORTEEXTRA3Field;
            }
            set
            {
                this.cIMPORTEEXTRA3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CIMPORTEEXTRA4
        {
            get
            {
                return this.cIMPORTEEXTRA4Field;
            }
            set
            {
                this.cIMPORTEEXTRA4Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTOTALUNIDADES
        {
            get
            {
                return this.cTOTALUNIDADESField;
            }
            set
            {
                this.cTOTALUNIDADESField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTIPOCAMBIO
        {
            get
            {
                return this.cTIPOCAMBIOField;
            }
            set
            {
                this.cTIPOCAMBIOField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CPENDIENTE
        {
            get
            {
                return this.cPENDIENTEField;
            }
            set
            {
                this.cPENDIENTEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDESCUENTOMOV
        {
            get
            {
                return this.cDESCUENTOMOVField;
            }
            set
            {
                this.cDESCUENTOMOVField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDESCUENTOPRONTOPAGO
        {
            get
            {
                return this.cDESCUENTOPRONTOPAGOField;
            }
            set
            {
                this.cDESCUENTOPRONTOPAGOField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CIMPUESTO1
        {
            get
            {
                return this.cIMPUESTO1Field;
            }
            set
            {
                this.cIMPUESTO1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CIMPUESTO2
        {
            get
            {
                return this.cIMPUESTO2Field;
            }
            set
            {
                this.cIMPUESTO2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CIMPUESTO3
        {
            get
            {
                return this.cIMPUESTO3Field;
            }
            set
            {
                this.cIMPUESTO3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CRETENCION1
        {
            get
            {
                return this.cRETENCION1Field;
            }
            set
            {
                this.cRETENCION1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CRETENCION2
        {
            get
            {
                return this.cRETENCION2Field;
            }
            set
            {
                this.cRETENCION2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNETO
        {
            get
            {
                return this.cNETOField;
            }
            set
            {
                this.cNETOField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTOTAL
        {
            get
            {
                return this.cTOTALField;
            }
            set
            {
                this.cTOTALField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CFECHAENTREGARECEPCION
        {
            get
            {
                return this.cFECHAENTREGARECEPCIONField;
            }
            set
            {
                this.cFECHAENTREGARECEPCIONField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDESTINATARIO
        {
            get
            {
                return this.cDESTINATARIOField;
            }
            set
            {
                this.cDESTINATARIOField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMEROGUIA
        {
            get
            {
                return this.cNUMEROGUIAField;
            }
            set
            {
                this.cNUMEROGUIAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CMENSAJERIA
        {
            get
            {
                return this.cMENSAJERIAField;
            }
            set
            {
                this.cMENSAJERIAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CNUMEROCAJAS
        {
            get
            {
                return this.cNUMEROCAJASField;
            }
            set
            {
                this.cNUMEROCAJASField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCUENTAMENSAJERIA
        {
            get
            {
                return this.cCUENTAMENSAJERIAField;
            }
            set
            {
                this.cCUENTAMENSAJERIAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CPESO
        {
            get
            {
                return this.cPESOField;
            }
            set
            {
                this.cPESOField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CGASTO1
        {
            get
            {
                return this.cGASTO1Field;
            }
            set
            {
                this.cGASTO1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CGASTO2
        {
            get
            {
                return this.cGASTO2Field;
            }
            set
            {
                this.cGASTO2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CGASTO3
        {
            get
            {
                return this.cGASTO3Field;
            }
            set
            {
                this.cGASTO3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CPORCENTAJEINTERES
        {
            get
            {
                return this.cPORCENTAJEINTERESField;
            }
            set
            {
                this.cPORCENTAJEINTERESField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CPORCENTAJEIMPUESTO1
        {
            get
            {
                return this.cPORCENTAJEIMPUESTO1Field;
            }
            set
            {
                this.cPORCENTAJEIMPUESTO1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDESGLOSEPORCIMPUESTO1
        {
            get
            {
                return this.cDESGLOSEPORCIMPUESTO1Field;
            }
            set
            {
                this.cDESGLOSEPORCIMPUESTO1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDESGLOSEPORCIMPUESTO2
        {
            get
            {
                return this.cDESGLOSEPORCIMPUESTO2Field;
            }
            set
            {
                this.cDESGLOSEPORCIMPUESTO2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDESGLOSEPORCIMPUESTO3
        {
            get
            {
                return this.cDESGLOSEPORCIMPUESTO3Field;
            }
            set
            {
                this.cDESGLOSEPORCIMPUESTO3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDESGLOSEPORCRETENCION1
        {
            get
            {
                return this.cDESGLOSEPORCRETENCION1Field;
            }
            set
            {
                this.cDESGLOSEPORCRETENCION1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDESGLOSEPORCRETENCION2
        {
            get
            {
                return this.cDESGLOSEPORCRETENCION2Field;
            }
            set
            {
                this.cDESGLOSEPORCRETENCION2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDESGLOSEIMPIMPUESTO1
        {
            get
            {
                return this.cDESGLOSEIMPIMPUESTO1Field;
            }
            set
            {
                this.cDESGLOSEIMPIMPUESTO1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDESGLOSEIMPIMPUESTO2
        {
            get
            {
                return this.cDESGLOSEIMPIMPUESTO2Field;
            }
            set
            {
                this.cDESGLOSEIMPIMPUESTO2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDESGLOSEIMPIMPUESTO3
        {
            get
            {
                return this.cDESGLOSEIMPIMPUESTO3Field;
            }
            set
            {
                this.cDESGLOSEIMPIMPUESTO3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDESGLOSEIMPRETENCION1
        {
            get
            {
                return this.cDESGLOSEIMPRETENCION1Field;
            }
            set
            {
                this.cDESGLOSEIMPRETENCION1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDESGLOSEIMPRETENCION2
        {
            get
            {
                return this.cDESGLOSEIMPRETENCION2Field;
            }
            set
            {
                this.cDESGLOSEIMPRETENCION2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CPORCENTAJEIMPUESTO2
        {
            get
            {
                return this.cPORCENTAJEIMPUESTO2Field;
            }
            set
            {
                this.cPORCENTAJEIMPUESTO2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CPORCENTAJEIMPUESTO3
        {
            get
            {
                return this.cPORCENTAJEIMPUESTO3Field;
            }
            set
            {
                this.cPORCENTAJEIMPUESTO3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CPORCENTAJERETENCION1
        {
            get
            {
                return this.cPORCENTAJERETENCION1Field;
            }
            set
            {
                this.cPORCENTAJERETENCION1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CPORCENTAJERETENCION2
        {
            get
            {
                return this.cPORCENTAJERETENCION2Field;
            }
            set
            {
                this.cPORCENTAJERETENCION2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CRAZONSOCIAL
        {
            get
            {
                return this.cRAZONSOCIALField;
            }
            set
            {
                this.cRAZONSOCIALField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CRFC
        {
            get
            {
                return this.cRFCField;
            }
            set
            {
                this.cRFCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FBASE15
        {
            get
            {
                return this.fBASE15Field;
            }
            set
            {
                this.fBASE15Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FBASE10
        {
            get
            {
                return this.fBASE10Field;
            }
            set
            {
                this.fBASE10Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FBASE0
        {
            get
            {
                return this.fBASE0Field;
            }
            set
            {
                this.fBASE0Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FBASEEXENTA
        {
            get
            {
                return this.fBASEEXENTAField;
            }
            set
            {
                this.fBASEEXENTAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FOTRABASE
        {
            get
            {
                return this.fOTRABASEField;
            }
            set
            {
                this.fOTRABASEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FTOTDESCTOSMOVTOS
        {
            get
            {
                return this.fTOTDESCTOSMOVTOSField;
            }
            set
            {
                this.fTOTDESCTOSMOVTOSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIMPTESEXTRA1MOVTOS
        {
            get
            {
                return this.fIMPTESEXTRA1MOVTOSField;
            }
            set
            {
                this.fIMPTESEXTRA1MOVTOSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIMPTESEXTRA2MOVTOS
        {
            get
            {
                return this.fIMPTESEXTRA2MOVTOSField;
            }
            set
            {
                this.fIMPTESEXTRA2MOVTOSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIMPTESEXTRA3MOVTOS
        {
            get
            {
                return this.fIMPTESEXTRA3MOVTOSField;
            }
            set
            {
                this.fIMPTESEXTRA3MOVTOSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIMPTESEXTRA4MOVTOS
        {
            get
            {
                return this.fIMPTESEXTRA4MOVTOSField;
            }
            set
            {
                this.fIMPTESEXTRA4MOVTOSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FDESCUENTOS1MOVTOS
        {
            get
            {
                return this.fDESCUENTOS1MOVTOSField;
            }
            set
            {
                this.fDESCUENTOS1MOVTOSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FDESCUENTOS2MOVTOS
        {
            get
            {
                return this.fDESCUENTOS2MOVTOSField;
            }
            set
            {
                this.fDESCUENTOS2MOVTOSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FDESCUENTOS3MOVTOS
        {
            get
            {
                return this.fDESCUENTOS3MOVTOSField;
            }
            set
            {
                this.fDESCUENTOS3MOVTOSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FDESCUENTOS4MOVTOS
        {
            get
            {
                return this.fDESCUENTOS4MOVTOSField;
            }
            set
            {
                this.fDESCUENTOS4MOVTOSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FDESCUENTOS5MOVTOS
        {
            get
            {
                return this.fDESCUENTOS5MOVTOSField;
            }
            set
            {
                this.fDESCUENTOS5MOVTOSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FPRIMERCPTOPAGO
        {
            get
            {
                return this.fPRIMERCPTOPAGOField;
            }
            set
            {
                this.fPRIMERCPTOPAGOField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIVA15
        {
            get
            {
                return this.fIVA15Field;
            }
            set
            {
                this.fIVA15Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIVA10
        {
            get
            {
                return this.fIVA10Field;
            }
            set
            {
                this.fIVA10Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CEXPORTACIONFACTURA
        {
            get
            {
                return this.cEXPORTACIONFACTURAField;
            }
            set
            {
                this.cEXPORTACIONFACTURAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CVERSIONESQUEMA
        {
            get
            {
                return this.cVERSIONESQUEMAField;
            }
            set
            {
                this.cVERSIONESQUEMAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CIMPNETOIMPUESTO1
        {
            get
            {
                return this.cIMPNETOIMPUESTO1Field;
            }
            set
            {
                this.cIMPNETOIMPUESTO1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CIMPNETOIMPUESTO2
        {
            get
            {
                return this.cIMPNETOIMPUESTO2Field;
            }
            set
            {
                this.cIMPNETOIMPUESTO2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CIMPNETOIMPUESTO3
        {
            get
            {
                return this.cIMPNETOIMPUESTO3Field;
            }
            set
            {
                this.cIMPNETOIMPUESTO3Field = value;
            }
        }
    }
