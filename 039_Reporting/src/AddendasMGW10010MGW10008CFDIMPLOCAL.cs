using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10008CFDIMPLOCAL
{

    private string tOTALDETRASLADADOSField;

    private string tOTALDERETENCIONESField;

    private string tRASLADOIMPORTEField;

    private string tRASLADOTASAField;

    private string tRASLADOIMPLOCField;

    private string rETENCIONIMPORTEField;

    private string rETENCIONTASAField;

    private string rETENCIONIMPLOCField;

    private string valueField;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TOTALDETRASLADADOS
    {
        get
        {
            return this.tOTALDETRASLADADOSField;
        }
        set
        {
            this.tOTALDETRASLADADOSField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TOTALDERETENCIONES
    {
        get
        {
            return this.tOTALDERETENCIONESField;
        }
        set
        {
            this.tOTALDERETENCIONESField = value;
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
    public string TRASLADOIMPLOC
    {
        get
        {
            return this.tRASLADOIMPLOCField;
        }
        set
        {
            this.tRASLADOIMPLOCField = value;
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
    public string RETENCIONIMPLOC
    {
        get
        {
            return this.rETENCIONIMPLOCField;
        }
        set
        {
            this.rETENCIONIMPLOCField = value;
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
