using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "http://tempuri.org/XMLSchema.xsd")]
public class AddendasMGW10010MGW10008MGW10011C
{
    [XmlAttribute]
    public string FFORMATEAEMAIL1 { get; set; }

    [XmlAttribute]
    public string FSUCURSAL { get; set; }

    [XmlAttribute]
    public string CNOMBRECALLESUCURSAL { get; set; }

    [XmlAttribute]
    public string CNUMEROEXTERIORSUCURSAL { get; set; }

    [XmlAttribute]
    public string CNUMEROINTERIORSUCURSAL { get; set; }

    [XmlAttribute]
    public string CCOLONIASUCURSAL { get; set; }

    [XmlAttribute]
    public string CCODIGOPOSTALSUCURSAL { get; set; }

    [XmlAttribute]
    public string CTELEFONO1SUCURSAL { get; set; }

    [XmlAttribute]
    public string CTELEFONO2SUCURSAL { get; set; }

    [XmlAttribute]
    public string CTELEFONO3SUCURSAL { get; set; }

    [XmlAttribute]
    public string CTELEFONO4SUCURSAL { get; set; }

    [XmlAttribute]
    public string CMUNICIPIOSUCURSAL { get; set; }

    [XmlAttribute]
    public string CCIUDADSUCURSAL { get; set; }

    [XmlAttribute]
    public string CESTADOSUCURSAL { get; set; }

    [XmlAttribute]
    public string CPAISSUCURSAL { get; set; }

    [XmlAttribute]
    public string CEMAILSUCURSAL { get; set; }

    [XmlAttribute]
    public string CDIRECCIONWEBSUCURSAL { get; set; }

    [XmlAttribute]
    public string FNOMBRECALLENUMEROSUCURSAL { get; set; }

    [XmlText]
    public string Value { get; set; }
}
