using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10008CFDNOMINASUBCONTRATACION
{

    private string rFCLABORAField;

    private string pORCENTAJETIEMPOField;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PORCENTAJETIEMPO
    {
        get
        {
            return this.pORCENTAJETIEMPOField;
        }
        set
        {
            this.pORCENTAJETIEMPOField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RFCLABORA
    {
        get
        {
            return this.rFCLABORAField;
        }
        set
        {
            this.rFCLABORAField = value;
        }
    }
}
