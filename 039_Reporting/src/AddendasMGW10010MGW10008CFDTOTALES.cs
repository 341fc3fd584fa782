using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10008CFDTOTALES
{

    private string sUBTOTALField;

    private string dESCUENTOField;

    private string mOTIVODESCUENTOField;

    private string mONEDAField;

    private string tIPODECAMBIOField;

    private string tOTALField;

    private string tOTALIMPUESTOSTRASLADADOSField;

    private string tOTALIMPUESTOSRETENIDOSField;

    private string rETENCIONField;

    private string rETENCIONTASAField;

    private string rETENCIONIMPORTEField;

    private string tRASLADOField;

    private string tRASLADOTASAField;

    private string tRASLADOIMPORTEField;

    private string fIMPUESTO_IEPSField;

    private string fIMPUESTO_IVAField;

    private string fIMPUESTO_OTROField;

    private string fRETENCION_ISRField;

    private string fRETENCION_IVAField;

    private string fPORC_IMPUESTO_IEPSField;

    private string fPORC_IMPUESTO_IVAField;

    private string fPORC_IMPUESTO_OTROField;

    private string fPORC_RETENCION_ISRField;

    private string fPORC_RETENCION_IVAField;

    private string mONTOFOLIOFISCALORIGField;

    private string mONEDADESCField;

    private string valueField;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SUBTOTAL
    {
        get
        {
            return this.sUBTOTALField;
        }
        set
        {
            this.sUBTOTALField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DESCUENTO
    {
        get
        {
            return this.dESCUENTOField;
        }
        set
        {
            this.dESCUENTOField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string MOTIVODESCUENTO
    {
        get
        {
            return this.mOTIVODESCUENTOField;
        }
        set
        {
            this.mOTIVODESCUENTOField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string MONEDA
    {
        get
        {
            return this.mONEDAField;
        }
        set
        {
            this.mONEDAField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TIPODECAMBIO
    {
        get
        {
            return this.tIPODECAMBIOField;
        }
        set
        {
            this.tIPODECAMBIOField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TOTAL
    {
        get
        {
            return this.tOTALField;
        }
        set
        {
            this.tOTALField = value;
        }
    }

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

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TOTALIMPUESTOSRETENIDOS
    {
        get
        {
            return this.tOTALIMPUESTOSRETENIDOSField;
        }
        set
        {
            this.tOTALIMPUESTOSRETENIDOSField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RETENCION
    {
        get
        {
            return this.rETENCIONField;
        }
        set
        {
            this.rETENCIONField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RETENCIONTASA
    {
        get
        {
            return this.rETENCIONTASAField;
        }
        set
        {
            this.rETENCIONTASAField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RETENCIONIMPORTE
    {
        get
        {
            return this.rETENCIONIMPORTEField;
        }
        set
        {
            this.rETENCIONIMPORTEField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TRASLADO
    {
        get
        {
            return this.tRASLADOField;
        }
        set
        {
            this.tRASLADOField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TRASLADOTASA
    {
        get
        {
            return this.tRASLADOTASAField;
        }
        set
        {
            this.tRASLADOTASAField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TRASLADOIMPORTE
    {
        get
        {
            return this.tRASLADOIMPORTEField;
        }
        set
        {
            this.tRASLADOIMPORTEField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FIMPUESTO_IEPS
    {
        get
        {
            return this.fIMPUESTO_IEPSField;
        }
        set
        {
            this.fIMPUESTO_IEPSField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FIMPUESTO_IVA
    {
        get
        {
            return this.fIMPUESTO_IVAField;
        }
        set
        {
            this.fIMPUESTO_IVAField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FIMPUESTO_OTRO
    {
        get
        {
            return this.fIMPUESTO_OTROField;
        }
        set
        {
            this.fIMPUESTO_OTROField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FRETENCION_ISR
    {
        get
        {
            return this.fRETENCION_ISRField;
        }
        set
        {
            this.fRETENCION_ISRField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FRETENCION_IVA
    {
        get
        {
            return this.fRETENCION_IVAField;
        }
        set
        {
            this.fRETENCION_IVAField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FPORC_IMPUESTO_IEPS
    {
        get
        {
            return this.fPORC_IMPUESTO_IEPSField;
        }
        set
        {
            this.fPORC_IMPUESTO_IEPSField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FPORC_IMPUESTO_IVA
    {
        get
        {
            return this.fPORC_IMPUESTO_IVAField;
        }
        set
        {
            this.fPORC_IMPUESTO_IVAField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FPORC_IMPUESTO_OTRO
    {
        get
        {
            return this.fPORC_IMPUESTO_OTROField;
        }
        set
        {
            this.fPORC_IMPUESTO_OTROField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FPORC_RETENCION_ISR
    {
        get
        {
            return this.fPORC_RETENCION_ISRField;
        }
        set
        {
            this.fPORC_RETENCION_ISRField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FPORC_RETENCION_IVA
    {
        get
        {
            return this.fPORC_RETENCION_IVAField;
        }
        set
        {
            this.fPORC_RETENCION_IVAField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string MONTOFOLIOFISCALORIG
    {
        get
        {
            return this.mONTOFOLIOFISCALORIGField;
        }
        set
        {
            this.mONTOFOLIOFISCALORIGField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string MONEDADESC
    {
        get
        {
            return this.mONEDADESCField;
        }
        set
        {
            this.mONEDADESCField = value;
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
