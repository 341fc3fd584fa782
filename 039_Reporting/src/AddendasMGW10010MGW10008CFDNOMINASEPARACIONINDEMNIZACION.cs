using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10008CFDNOMINASEPARACIONINDEMNIZACION
{

    private string tOTALPAGADOField;

    private string nUMAÑOSSERVICIOField;

    private string uLTIMOSUELDOMENSORDField;

    private string iNGRESOACUMULABLEField;

    private string iNGRESONOACUMULABLEField;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TOTALPAGADO
    {
        get
        {
            return this.tOTALPAGADOField;
        }
        set
        {
            this.tOTALPAGADOField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NUMAÑOSSERVICIO
    {
        get
        {
            return this.nUMAÑOSSERVICIOField;
        }
        set
        {
            this.nUMAÑOSSERVICIOField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ULTIMOSUELDOMENSORD
    {
        get
        {
            return this.uLTIMOSUELDOMENSORDField;
        }
        set
        {
            this.uLTIMOSUELDOMENSORDField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string INGRESOACUMULABLE
    {
        get
        {
            return this.iNGRESOACUMULABLEField;
        }
        set
        {
            this.iNGRESOACUMULABLEField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string INGRESONOACUMULABLE
    {
        get
        {
            return this.iNGRESONOACUMULABLEField;
        }
        set
        {
            this.iNGRESONOACUMULABLEField = value;
        }
    }
}
