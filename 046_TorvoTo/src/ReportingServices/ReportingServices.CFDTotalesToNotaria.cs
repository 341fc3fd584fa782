namespace TorvoTo.ReportingServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10008CFDTOTALES
    {
        
        private string dESCUENTOFieldField;
        
        private string fIMPUESTO_IEPSFieldField;
        
        private string fIMPUESTO_IVAFieldField;
        
        private string fIMPUESTO_OTROFieldField;
        
        private string fPORC_IMPUESTO_IEPSFieldField;
        
        private string fPORC_IMPUESTO_IVAFieldField;
        
        private string fPORC_IMPUESTO_OTROFieldField;
        
        private string fPORC_RETENCION_ISRFieldField;
        
        private string fPORC_RETENCION_IVAFieldField;
        
        private string fRETENCION_ISRFieldField;
        
        private string fRETENCION_IVAFieldField;
        
        private string mONEDAFieldField;
        
        private string mONTOFOLIOFISCALORIGFieldField;
        
        private string mOTIVODESCUENTOFieldField;
        
        private string rETENCIONFieldField;
        
        private string rETENCIONIMPORTEFieldField;
        
        private string rETENCIONTASAFieldField;
        
        private string sUBTOTALFieldField;
        
        private string tIPODECAMBIOFieldField;
        
        private string tOTALFieldField;
        
        private string tOTALIMPUESTOSRETENIDOSFieldField;
        
        private string tOTALIMPUESTOSTRASLADADOSFieldField;
        
        private string tRASLADOFieldField;
        
        private string tRASLADOIMPORTEFieldField;
        
        private string tRASLADOTASAFieldField;
        
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dESCUENTOField
        {
            get
            {
                return this.dESCUENTOFieldField;
            }
            set
            {
                this.dESCUENTOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fIMPUESTO_IEPSField
        {
            get
            {
                return this.fIMPUESTO_IEPSFieldField;
            }
            set
            {
                this.fIMPUESTO_IEPSFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fIMPUESTO_IVAField
        {
            get
            {
                return this.fIMPUESTO_IVAFieldField;
            }
            set
            {
                this.fIMPUESTO_IVAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fIMPUESTO_OTROField
        {
            get
            {
                return this.fIMPUESTO_OTROFieldField;
            }
            set
            {
                this.fIMPUESTO_OTROFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fPORC_IMPUESTO_IEPSField
        {
            get
            {
                return this.fPORC_IMPUESTO_IEPSFieldField;
            }
            set
            {
                this.fPORC_IMPUESTO_IEPSFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fPORC_IMPUESTO_IVAField
        {
            get
            {
                return this.fPORC_IMPUESTO_IVAFieldField;
            }
            set
            {
                this.fPORC_IMPUESTO_IVAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fPORC_IMPUESTO_OTROField
        {
            get
            {
                return this.fPORC_IMPUESTO_OTROFieldField;
            }
            set
            {
                this.fPORC_IMPUESTO_OTROFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fPORC_RETENCION_ISRField
        {
            get
            {
                return this.fPORC_RETENCION_ISRFieldField;
            }
            set
            {
                this.fPORC_RETENCION_ISRFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fPORC_RETENCION_IVAField
        {
            get
            {
                return this.fPORC_RETENCION_IVAFieldField;
            }
            set
            {
                this.fPORC_RETENCION_IVAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fRETENCION_ISRField
        {
            get
            {
                return this.fRETENCION_ISRFieldField;
            }
            set
            {
                this.fRETENCION_ISRFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fRETENCION_IVAField
        {
            get
            {
                return this.fRETENCION_IVAFieldField;
            }
            set
            {
                this.fRETENCION_IVAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string mONEDAField
        {
            get
            {
                return this.mONEDAFieldField;
            }
            set
            {
                this.mONEDAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string mONTOFOLIOFISCALORIGField
        {
            get
            {
                return this.mONTOFOLIOFISCALORIGFieldField;
            }
            set
            {
                this.mONTOFOLIOFISCALORIGFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string mOTIVODESCUENTOField
        {
            get
            {
                return this.mOTIVODESCUENTOFieldField;
            }
            set
            {
                this.mOTIVODESCUENTOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rETENCIONField
        {
            get
            {
                return this.rETENCIONFieldField;
            }
            set
            {
                this.rETENCIONFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rETENCIONIMPORTEField
        {
            get
            {
                return this.rETENCIONIMPORTEFieldField;
            }
            set
            {
                this.rETENCIONIMPORTEFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rETENCIONTASAField
        {
            get
            {
                return this.rETENCIONTASAFieldField;
            }
            set
            {
                this.rETENCIONTASAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sUBTOTALField
        {
            get
            {
                return this.sUBTOTALFieldField;
            }
            set
            {
                this.sUBTOTALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tIPODECAMBIOField
        {
            get
            {
                return this.tIPODECAMBIOFieldField;
            }
            set
            {
                this.tIPODECAMBIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tOTALField
        {
            get
            {
                return this.tOTALFieldField;
            }
            set
            {
                this.tOTALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tOTALIMPUESTOSRETENIDOSField
        {
            get
            {
                return this.tOTALIMPUESTOSRETENIDOSFieldField;
            }
            set
            {
                this.tOTALIMPUESTOSRETENIDOSFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tOTALIMPUESTOSTRASLADADOSField
        {
            get
            {
                return this.tOTALIMPUESTOSTRASLADADOSFieldField;
            }
            set
            {
                this.tOTALIMPUESTOSTRASLADADOSFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tRASLADOField
        {
            get
            {
                return this.tRASLADOFieldField;
            }
            set
            {
                this.tRASLADOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tRASLADOIMPORTEField
        {
            get
            {
                return this.tRASLADOIMPORTEFieldField;
            }
            set
            {
                this.tRASLADOIMPORTEFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tRASLADOTASAField
        {
            get
            {
                return this.tRASLADOTASAFieldField;
            }
            set
            {
                this.tRASLADOTASAFieldField = value;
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
    public partial class AddendasMGW10010MGW10008CFDRETENCIONES
    {
        
        private string dESCRETENCIONESFieldField;
        
        private string eMISORFieldField;
        
        private string pERIODOFieldField;
        
        private string rECEPTORFieldField;
        
        private string rETENCIONES_CERTFieldField;
        
        private string rETENCIONES_CVERETENCFieldField;
        
        private string rETENCIONES_DESCRETENCFieldField;
        
        private string rETENCIONES_FECHAEXPFieldField;
        
        private string rETENCIONES_FOLIOINTFieldField;
        
        private string rETENCIONES_NUMCERTFieldField;
        
        private string rETENCIONES_SELLOFieldField;
        
        private string rETENCIONES_VERSIONFieldField;
        
        private string tOTALESFieldField;
        
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dESCRETENCIONESField
        {
            get
            {
                return this.dESCRETENCIONESFieldField;
            }
            set
            {
                this.dESCRETENCIONESFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string eMISORField
        {
            get
            {
                return this.eMISORFieldField;
            }
            set
            {
                this.eMISORFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pERIODOField
        {
            get
            {
                return this.pERIODOFieldField;
            }
            set
            {
                this.pERIODOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rECEPTORField
        {
            get
            {
                return this.rECEPTORFieldField;
            }
            set
            {
                this.rECEPTORFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rETENCIONES_CERTField
        {
            get
            {
                return this.rETENCIONES_CERTFieldField;
            }
            set
            {
                this.rETENCIONES_CERTFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rETENCIONES_CVERETENCField
        {
            get
            {
                return this.rETENCIONES_CVERETENCFieldField;
            }
            set
            {
                this.rETENCIONES_CVERETENCFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rETENCIONES_DESCRETENCField
        {
            get
            {
                return this.rETENCIONES_DESCRETENCFieldField;
            }
            set
            {
                this.rETENCIONES_DESCRETENCFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rETENCIONES_FECHAEXPField
        {
            get
            {
                return this.rETENCIONES_FECHAEXPFieldField;
            }
            set
            {
                this.rETENCIONES_FECHAEXPFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rETENCIONES_FOLIOINTField
        {
            get
            {
                return this.rETENCIONES_FOLIOINTFieldField;
            }
            set
            {
                this.rETENCIONES_FOLIOINTFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rETENCIONES_NUMCERTField
        {
            get
            {
                return this.rETENCIONES_NUMCERTFieldField;
            }
            set
            {
                this.rETENCIONES_NUMCERTFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rETENCIONES_SELLOField
        {
            get
            {
                return this.rETENCIONES_SELLOFieldField;
            }
            set
            {
                this.rETENCIONES_SELLOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rETENCIONES_VERSIONField
        {
            get
            {
                return this.rETENCIONES_VERSIONFieldField;
            }
            set
            {
                this.rETENCIONES_VERSIONFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tOTALESField
        {
            get
            {
                return this.tOTALESFieldField;
            }
            set
            {
                this.tOTALESFieldField = value;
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
    public partial class AddendasMGW10010MGW10008CFDREPAUXFOL
    {
        
        private string rEPAUXFOLENCABEZADOFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rEPAUXFOLENCABEZADOField
        {
            get
            {
                return this.rEPAUXFOLENCABEZADOFieldField;
            }
            set
            {
                this.rEPAUXFOLENCABEZADOFieldField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10008CFDRECEPTOR
    {
        
        private string cALLEFieldField;
        
        private string cODIGOPOSTALFieldField;
        
        private string cOLONIAFieldField;
        
        private string cURPFieldField;
        
        private string eSTADOFieldField;
        
        private string lOCALIDADFieldField;
        
        private string mUNICIPIOFieldField;
        
        private string nOEXTERIORFieldField;
        
        private string nOINTERIORFieldField;
        
        private string nOMBREFieldField;
        
        private string pAISFieldField;
        
        private string rEFERENCIAFieldField;
        
        private string rFCFieldField;
        
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cALLEField
        {
            get
            {
                return this.cALLEFieldField;
            }
            set
            {
                this.cALLEFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cODIGOPOSTALField
        {
            get
            {
                return this.cODIGOPOSTALFieldField;
            }
            set
            {
                this.cODIGOPOSTALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cOLONIAField
        {
            get
            {
                return this.cOLONIAFieldField;
            }
            set
            {
                this.cOLONIAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cURPField
        {
            get
            {
                return this.cURPFieldField;
            }
            set
            {
                this.cURPFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string eSTADOField
        {
            get
            {
                return this.eSTADOFieldField;
            }
            set
            {
                this.eSTADOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string lOCALIDADField
        {
            get
            {
                return this.lOCALIDADFieldField;
            }
            set
            {
                this.lOCALIDADFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string mUNICIPIOField
        {
            get
            {
                return this.mUNICIPIOFieldField;
            }
            set
            {
                this.mUNICIPIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nOEXTERIORField
        {
            get
            {
                return this.nOEXTERIORFieldField;
            }
            set
            {
                this.nOEXTERIORFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nOINTERIORField
        {
            get
            {
                return this.nOINTERIORFieldField;
            }
            set
            {
                this.nOINTERIORFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nOMBREField
        {
            get
            {
                return this.nOMBREFieldField;
            }
            set
            {
                this.nOMBREFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pAISField
        {
            get
            {
                return this.pAISFieldField;
            }
            set
            {
                this.pAISFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rEFERENCIAField
        {
            get
            {
                return this.rEFERENCIAFieldField;
            }
            set
            {
                this.rEFERENCIAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rFCField
        {
            get
            {
                return this.rFCFieldField;
            }
            set
            {
                this.rFCFieldField = value;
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
    public partial class AddendasMGW10010MGW10008CFDRECEPTORENVIO
    {
        
        private string cALLEFieldField;
        
        private string cODIGOPOSTALFieldField;
        
        private string cOLONIAFieldField;
        
        private string cURPFieldField;
        
        private string eSTADOFieldField;
        
        private string lOCALIDADFieldField;
        
        private string mUNICIPIOFieldField;
        
        private string nOEXTERIORFieldField;
        
        private string nOINTERIORFieldField;
        
        private string pAISFieldField;
        
        private string rEFERENCIAFieldField;
        
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cALLEField
        {
            get
            {
                return this.cALLEFieldField;
            }
            set
            {
                this.cALLEFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cODIGOPOSTALField
        {
            get
            {
                return this.cODIGOPOSTALFieldField;
            }
            set
            {
                this.cODIGOPOSTALFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cOLONIAField
        {
            get
            {
                return this.cOLONIAFieldField;
            }
            set
            {
                this.cOLONIAFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cURPField
        {
            get
            {
                return this.cURPFieldField;
            }
            set
            {
                this.cURPFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string eSTADOField
        {
            get
            {
                return this.eSTADOFieldField;
            }
            set
            {
                this.eSTADOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string lOCALIDADField
        {
            get
            {
                return this.lOCALIDADFieldField;
            }
            set
            {
                this.lOCALIDADFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string mUNICIPIOField
        {
            get
            {
                return this.mUNICIPIOFieldField;
            }
            set
            {
                this.mUNICIPIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nOEXTERIORField
        {
            get
            {
                return this.nOEXTERIORFieldField;
            }
            set
            {
                this.nOEXTERIORFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nOINTERIORField
        {
            get
            {
                return this.nOINTERIORFieldField;
            }
            set
            {
                this.nOINTERIORFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pAISField
        {
            get
            {
                return this.pAISFieldField;
            }
            set
            {
                this.pAISFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rEFERENCIAField
        {
            get
            {
                return this.rEFERENCIAFieldField;
            }
            set
            {
                this.rEFERENCIAFieldField = value;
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
    public partial class AddendasMGW10010MGW10008CFDPOLIZAS
    {
        
        private string pOLIZASENCABEZADOFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pOLIZASENCABEZADOField
        {
            get
            {
                return this.pOLIZASENCABEZADOFieldField;
            }
            set
            {
                this.pOLIZASENCABEZADOFieldField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10008CFDNOTARIA
    {
        
        private string dATOSADQUIRIENTEFieldField;
        
        private string dATOSENAJENANTEFieldField;
        
        private string dATOSNOTARIOFieldField;
        
        private string dATOSOPERACIONFieldField;
        
        private string dESCINMUEBLESFieldField;
        
        private string valueFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dATOSADQUIRIENTEField
        {
            get
            {
                return this.dATOSADQUIRIENTEFieldField;
            }
            set
            {
                this.dATOSADQUIRIENTEFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dATOSENAJENANTEField
        {
            get
            {
                return this.dATOSENAJENANTEFieldField;
            }
            set
            {
                this.dATOSENAJENANTEFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dATOSNOTARIOField
        {
            get
            {
                return this.dATOSNOTARIOFieldField;
            }
            set
            {
                this.dATOSNOTARIOFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dATOSOPERACIONField
        {
            get
            {
                return this.dATOSOPERACIONFieldField;
            }
            set
            {
                this.dATOSOPERACIONFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dESCINMUEBLESField
        {
            get
            {
                return this.dESCINMUEBLESFieldField;
            }
            set
            {
                this.dESCINMUEBLESFieldField = value;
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
}
