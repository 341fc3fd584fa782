#pragma warning disable 1591

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public class AddendasMGW10010CFDPAGOS {
        
        private string nUMOPERACIONField;
        
        private string dRIMPORTEPAGADOField;
        
        private string dRNUMPARCField;
        
        private string dRFOLIOField;
        
        private string dRIDDOCField;
        
        private string fORMADEPAGOField;
        
        private string mONTOField;
        
        private string dRTIPOCAMBIOField;
        
        private string dRMONEDAField;
        
        private string dRSERIEField;
        
        private string fECHAPAGOField;
        
        private string tIPOCAMBIOField;
        
        private string mONEDAField;
        
        private string rFCEMISORCTAORDField;
        
        private string nOMBANCOORDEXTField;
        
        private string cTAORDENANTEField;
        
        private string rFCEMISORCTABENField;
        
        private string cTABENEFICIARIOField;
        
        private string tIPOCADPAGOField;
        
        private string cERTPAGOField;
        
        private string cADPAGOField;
        
        private string sELLOPAGOField;
        
        private string dRMETODODEPAGOField;
        
        private string dRIMPSALDOANTField;
        
        private string dRIMPSALDOINSOLUTOField;
        
        private string fORMADEPAGODESCField;
        
        private string mONEDADESCField;
        
        private string tIPOCADPAGODESCField;
        
        private string dRMONEDADESCField;
        
        private string dRMETODODEPAGODESCField;
        
        private string dRTRASBASEDRField;
        
        private string dRTRASIMPORTEDRField;
        
        private string dRTRASIMPUESTODRField;
        
        private string dRTRASTASAOCUOTADRField;
        
        private string dRTRASTIPOFACTORDRField;
        
        private string dRRETBASEDRField;
        
        private string dRRETIMPORTEDRField;
        
        private string dRRETIMPUESTODRField;
        
        private string dRRETTASAOCUOTADRField;
        
        private string dRRETTIPOFACTORDRField;

        private string valueField;

        private string dROBJETOIMPDRField;

        private string dROBJETOIMPDRDESCField;
        
        private string tOTALRETENCIONESIVAField;
        
        private string tOTALRETENCIONESISRField;
        
        private string tOTALRETENCIONESIEPSField;
        
        private string tOTALTRASLADOSBASEIVA16Field;
        
        private string tOTALTRASLADOSIMPUESTOIVA16Field;
        
        private string tOTALTRASLADOSBASEIVA8Field;
        
        private string tOTALTRASLADOSIMPUESTOIVA8Field;
        
        private string tOTALTRASLADOSBASEIVA0Field;
        
        private string tOTALTRASLADOSIMPUESTOIVA0Field;
        
        private string tOTALTRASLADOSBASEIVAEXENTOField;
        
        private string tRASLADOPBASEPField;
        
        private string tRASLADOPIMPUESTOPField;
        
        private string tRASLADOPTIPOFACTORPField;
        
        private string tRASLADOPTASAOCUOTAPField;
        
        private string tRASLADOPIMPORTEPField;
        
        private string rETENCIONPIMPUESTOPField;
        
        private string rETENCIONPIMPORTEPField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NUMOPERACION {
            get {
                return this.nUMOPERACIONField;
            }
            set {
                this.nUMOPERACIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRIMPORTEPAGADO {
            get {
                return this.dRIMPORTEPAGADOField;
            }
            set {
                this.dRIMPORTEPAGADOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRNUMPARC {
            get {
                return this.dRNUMPARCField;
            }
            set {
                this.dRNUMPARCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRFOLIO {
            get {
                return this.dRFOLIOField;
            }
            set {
                this.dRFOLIOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRIDDOC {
            get {
                return this.dRIDDOCField;
            }
            set {
                this.dRIDDOCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FORMADEPAGO {
            get {
                return this.fORMADEPAGOField;
            }
            set {
                this.fORMADEPAGOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MONTO {
            get {
                return this.mONTOField;
            }
            set {
                this.mONTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRTIPOCAMBIO {
            get {
                return this.dRTIPOCAMBIOField;
            }
            set {
                this.dRTIPOCAMBIOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRMONEDA {
            get {
                return this.dRMONEDAField;
            }
            set {
                this.dRMONEDAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRSERIE {
            get {
                return this.dRSERIEField;
            }
            set {
                this.dRSERIEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FECHAPAGO {
            get {
                return this.fECHAPAGOField;
            }
            set {
                this.fECHAPAGOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TIPOCAMBIO {
            get {
                return this.tIPOCAMBIOField;
            }
            set {
                this.tIPOCAMBIOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MONEDA {
            get {
                return this.mONEDAField;
            }
            set {
                this.mONEDAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RFCEMISORCTAORD {
            get {
                return this.rFCEMISORCTAORDField;
            }
            set {
                this.rFCEMISORCTAORDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOMBANCOORDEXT {
            get {
                return this.nOMBANCOORDEXTField;
            }
            set {
                this.nOMBANCOORDEXTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTAORDENANTE {
            get {
                return this.cTAORDENANTEField;
            }
            set {
                this.cTAORDENANTEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RFCEMISORCTABEN {
            get {
                return this.rFCEMISORCTABENField;
            }
            set {
                this.rFCEMISORCTABENField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CTABENEFICIARIO {
            get {
                return this.cTABENEFICIARIOField;
            }
            set {
                this.cTABENEFICIARIOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TIPOCADPAGO {
            get {
                return this.tIPOCADPAGOField;
            }
            set {
                this.tIPOCADPAGOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CERTPAGO {
            get {
                return this.cERTPAGOField;
            }
            set {
                this.cERTPAGOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CADPAGO {
            get {
                return this.cADPAGOField;
            }
            set {
                this.cADPAGOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SELLOPAGO {
            get {
                return this.sELLOPAGOField;
            }
            set {
                this.sELLOPAGOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRMETODODEPAGO {
            get {
                return this.dRMETODODEPAGOField;
            }
            set {
                this.dRMETODODEPAGOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRIMPSALDOANT {
            get {
                return this.dRIMPSALDOANTField;
            }
            set {
                this.dRIMPSALDOANTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRIMPSALDOINSOLUTO {
            get {
                return this.dRIMPSALDOINSOLUTOField;
            }
            set {
                this.dRIMPSALDOINSOLUTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FORMADEPAGODESC {
            get {
                return this.fORMADEPAGODESCField;
            }
            set {
                this.fORMADEPAGODESCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MONEDADESC {
            get {
                return this.mONEDADESCField;
            }
            set {
                this.mONEDADESCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TIPOCADPAGODESC {
            get {
                return this.tIPOCADPAGODESCField;
            }
            set {
                this.tIPOCADPAGODESCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRMONEDADESC {
            get {
                return this.dRMONEDADESCField;
            }
            set {
                this.dRMONEDADESCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRMETODODEPAGODESC {
            get {
                return this.dRMETODODEPAGODESCField;
            }
            set {
                this.dRMETODODEPAGODESCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRTRASBASEDR {
            get {
                return this.dRTRASBASEDRField;
            }
            set {
                this.dRTRASBASEDRField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRTRASIMPORTEDR {
            get {
                return this.dRTRASIMPORTEDRField;
            }
            set {
                this.dRTRASIMPORTEDRField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRTRASIMPUESTODR {
            get {
                return this.dRTRASIMPUESTODRField;
            }
            set {
                this.dRTRASIMPUESTODRField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRTRASTASAOCUOTADR {
            get {
                return this.dRTRASTASAOCUOTADRField;
            }
            set {
                this.dRTRASTASAOCUOTADRField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRTRASTIPOFACTORDR {
            get {
                return this.dRTRASTIPOFACTORDRField;
            }
            set {
                this.dRTRASTIPOFACTORDRField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRRETBASEDR {
            get {
                return this.dRRETBASEDRField;
            }
            set {
                this.dRRETBASEDRField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRRETIMPORTEDR {
            get {
                return this.dRRETIMPORTEDRField;
            }
            set {
                this.dRRETIMPORTEDRField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRRETIMPUESTODR {
            get {
                return this.dRRETIMPUESTODRField;
            }
            set {
                this.dRRETIMPUESTODRField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRRETTASAOCUOTADR {
            get {
                return this.dRRETTASAOCUOTADRField;
            }
            set {
                this.dRRETTASAOCUOTADRField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DRRETTIPOFACTORDR {
            get {
                return this.dRRETTIPOFACTORDRField;
            }
            set {
                this.dRRETTIPOFACTORDRField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DROBJETOIMPDR {
            get {
                return this.dROBJETOIMPDRField;
            }
            set {
                this.dROBJETOIMPDRField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DROBJETOIMPDRDESC {
            get {
                return this.dROBJETOIMPDRDESCField;
            }
            set {
                this.dROBJETOIMPDRDESCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TOTALRETENCIONESIVA {
            get {
                return this.tOTALRETENCIONESIVAField;
            }
            set {
                this.tOTALRETENCIONESIVAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TOTALRETENCIONESISR {
            get {
                return this.tOTALRETENCIONESISRField;
            }
            set {
                this.tOTALRETENCIONESISRField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TOTALRETENCIONESIEPS {
            get {
                return this.tOTALRETENCIONESIEPSField;
            }
            set {
                this.tOTALRETENCIONESIEPSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TOTALTRASLADOSBASEIVA16 {
            get {
                return this.tOTALTRASLADOSBASEIVA16Field;
            }
            set {
                this.tOTALTRASLADOSBASEIVA16Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TOTALTRASLADOSIMPUESTOIVA16 {
            get {
                return this.tOTALTRASLADOSIMPUESTOIVA16Field;
            }
            set {
                this.tOTALTRASLADOSIMPUESTOIVA16Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TOTALTRASLADOSBASEIVA8 {
            get {
                return this.tOTALTRASLADOSBASEIVA8Field;
            }
            set {
                this.tOTALTRASLADOSBASEIVA8Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TOTALTRASLADOSIMPUESTOIVA8 {
            get {
                return this.tOTALTRASLADOSIMPUESTOIVA8Field;
            }
            set {
                this.tOTALTRASLADOSIMPUESTOIVA8Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TOTALTRASLADOSBASEIVA0 {
            get {
                return this.tOTALTRASLADOSBASEIVA0Field;
            }
            set {
                this.tOTALTRASLADOSBASEIVA0Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TOTALTRASLADOSIMPUESTOIVA0 {
            get {
                return this.tOTALTRASLADOSIMPUESTOIVA0Field;
            }
            set {
                this.tOTALTRASLADOSIMPUESTOIVA0Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TOTALTRASLADOSBASEIVAEXENTO {
            get {
                return this.tOTALTRASLADOSBASEIVAEXENTOField;
            }
            set {
                this.tOTALTRASLADOSBASEIVAEXENTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRASLADOPBASEP {
            get {
                return this.tRASLADOPBASEPField;
            }
            set {
                this.tRASLADOPBASEPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRASLADOPIMPUESTOP {
            get {
                return this.tRASLADOPIMPUESTOPField;
            }
            set {
                this.tRASLADOPIMPUESTOPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRASLADOPTIPOFACTORP {
            get {
                return this.tRASLADOPTIPOFACTORPField;
            }
            set {
                this.tRASLADOPTIPOFACTORPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRASLADOPTASAOCUOTAP {
            get {
                return this.tRASLADOPTASAOCUOTAPField;
            }
            set {
                this.tRASLADOPTASAOCUOTAPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRASLADOPIMPORTEP {
            get {
                return this.tRASLADOPIMPORTEPField;
            }
            set {
                this.tRASLADOPIMPORTEPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RETENCIONPIMPUESTOP {
            get {
                return this.rETENCIONPIMPUESTOPField;
            }
            set {
                this.rETENCIONPIMPUESTOPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RETENCIONPIMPORTEP {
            get {
                return this.rETENCIONPIMPORTEPField;
            }
            set {
                this.rETENCIONPIMPORTEPField = value;
            }
        }
    }
#pragma warning restore 1591
