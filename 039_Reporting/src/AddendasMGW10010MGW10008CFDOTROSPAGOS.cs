using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10008CFDOTROSPAGOS
{

    private string sUBSIDIOCAUSADOField;

    private string sALDOAFAVORField;

    private string aÑOField;

    private string rEMANENTESALFAVField;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SUBSIDIOCAUSADO
    {
        get
        {
            return this.sUBSIDIOCAUSADOField;
        }
        set
        {
            this.sUBSIDIOCAUSADOField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SALDOAFAVOR
    {
        get
        {
            return this.sALDOAFAVORField;
        }
        set
        {
            this.sALDOAFAVORField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string AÑO
    {
        get
        {
            return this.aÑOField;
        }
        set
        {
            this.aÑOField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string REMANENTESALFAV
    {
        get
        {
            return this.rEMANENTESALFAVField;
        }
        set
        {
            this.rEMANENTESALFAVField = value;
        }
    }
}
