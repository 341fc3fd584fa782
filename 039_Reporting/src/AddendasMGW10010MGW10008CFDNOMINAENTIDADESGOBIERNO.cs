using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10008CFDNOMINAENTIDADESGOBIERNO
{

    private string oRIGENRECURSOField;

    private string dESCORIGENRECURSOField;

    private string mONTORECURSOPROPIOField;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ORIGENRECURSO
    {
        get
        {
            return this.oRIGENRECURSOField;
        }
        set
        {
            this.oRIGENRECURSOField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DESCORIGENRECURSO
    {
        get
        {
            return this.dESCORIGENRECURSOField;
        }
        set
        {
            this.dESCORIGENRECURSOField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string MONTORECURSOPROPIO
    {
        get
        {
            return this.mONTORECURSOPROPIOField;
        }
        set
        {
            this.mONTORECURSOPROPIOField = value;
        }
    }
}
