using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010Funciones {
    
    private string f_NETOCONDESCDField;
    
    private string f_NETOMOVTOField;
    
    private string f_IVANETOMOVTOField;
    
    private string f_PRECIOIVAMOVTOField;
    
    private string f_SERIESHORIZField;
    
    private string f_LOTESHORIZField;
    
    private string f_NETODESCIVA0Field;
    
    private string f_NETODESCIVA11Field;
    
    private string f_NETODESCIVA16Field;
    
    private string f_NUMPARTIDAField;
    
    private string f_CARACTERISTICAMOVTO1Field;
    
    private string f_CARACTERISTICAMOVTO2Field;
    
    private string f_CARACTERISTICAMOVTO3Field;
    
    private string f_CARACTABREVIAMOVTO1Field;
    
    private string f_CARACTABREVIAMOVTO2Field;
    
    private string f_CARACTABREVIAMOVTO3Field;
    
    private string f_CARACTERISTICAUNIDADESField;
    
    private string f_CLASIFPRODUCTOMOVTO1Field;
    
    private string f_CLASIFPRODUCTOMOVTO2Field;
    
    private string f_CLASIFPRODUCTOMOVTO3Field;
    
    private string f_CLASIFPRODUCTOMOVTO4Field;
    
    private string f_CLASIFPRODUCTOMOVTO5Field;
    
    private string f_CLASIFPRODUCTOMOVTO6Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO1Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO2Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO3Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO4Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO5Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO6Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO7Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO8Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO9Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO10Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO11Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO12Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO13Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO14Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO15Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO16Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO17Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO18Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO19Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO20Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO21Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO22Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO23Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO24Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO25Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO26Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO27Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO28Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO29Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO30Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO31Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO32Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO33Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO34Field;
    
    private string f_DATOCOMPLEMENTOMOVIMIENTO35Field;
    
    private string f_NETOCONDESCPOSDField;
    
    private string f_PRECIOUNITCONDESCField;
    
    private string f_TOTALENTREUNIDSMOVTOField;
    
    private string f_PRECIOUNITARIOCONIEPSField;
    
    private string valueField;
    
    private string f_DATOCOMPLEMENTOPRODUCTO1Field;
    
    private string f_DATOCOMPLEMENTOPRODUCTO2Field;
    
    private string f_DATOCOMPLEMENTOPRODUCTO3Field;
    
    private string f_DATOCOMPLEMENTOPRODUCTO4Field;
    
    private string f_DATOCOMPLEMENTOPRODUCTO5Field;
    
    private string f_DATOCOMPLEMENTOPRODUCTO6Field;
    
    private string f_DATOCOMPLEMENTOPRODUCTO7Field;
    
    private string f_DATOCOMPLEMENTOPRODUCTO8Field;
    
    private string f_DATOCOMPLEMENTOPRODUCTO9Field;
    
    private string f_DATOCOMPLEMENTOPRODUCTO10Field;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NETOCONDESCD {
        get {
            return this.f_NETOCONDESCDField;
        }
        set {
            this.f_NETOCONDESCDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NETOMOVTO {
        get {
            return this.f_NETOMOVTOField;
        }
        set {
            this.f_NETOMOVTOField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_IVANETOMOVTO {
        get {
            return this.f_IVANETOMOVTOField;
        }
        set {
            this.f_IVANETOMOVTOField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_PRECIOIVAMOVTO {
        get {
            return this.f_PRECIOIVAMOVTOField;
        }
        set {
            this.f_PRECIOIVAMOVTOField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_SERIESHORIZ {
        get {
            return this.f_SERIESHORIZField;
        }
        set {
            this.f_SERIESHORIZField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_LOTESHORIZ {
        get {
            return this.f_LOTESHORIZField;
        }
        set {
            this.f_LOTESHORIZField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NETODESCIVA0 {
        get {
            return this.f_NETODESCIVA0Field;
        }
        set {
            this.f_NETODESCIVA0Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NETODESCIVA11 {
        get {
            return this.f_NETODESCIVA11Field;
        }
        set {
            this.f_NETODESCIVA11Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NETODESCIVA16 {
        get {
            return this.f_NETODESCIVA16Field;
        }
        set {
            this.f_NETODESCIVA16Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NUMPARTIDA {
        get {
            return this.f_NUMPARTIDAField;
        }
        set {
            this.f_NUMPARTIDAField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTERISTICAMOVTO1 {
        get {
            return this.f_CARACTERISTICAMOVTO1Field;
        }
        set {
            this.f_CARACTERISTICAMOVTO1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTERISTICAMOVTO2 {
        get {
            return this.f_CARACTERISTICAMOVTO2Field;
        }
        set {
            this.f_CARACTERISTICAMOVTO2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTERISTICAMOVTO3 {
        get {
            return this.f_CARACTERISTICAMOVTO3Field;
        }
        set {
            this.f_CARACTERISTICAMOVTO3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTABREVIAMOVTO1 {
        get {
            return this.f_CARACTABREVIAMOVTO1Field;
        }
        set {
            this.f_CARACTABREVIAMOVTO1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTABREVIAMOVTO2 {
        get {
            return this.f_CARACTABREVIAMOVTO2Field;
        }
        set {
            this.f_CARACTABREVIAMOVTO2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTABREVIAMOVTO3 {
        get {
            return this.f_CARACTABREVIAMOVTO3Field;
        }
        set {
            this.f_CARACTABREVIAMOVTO3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTERISTICAUNIDADES {
        get {
            return this.f_CARACTERISTICAUNIDADESField;
        }
        set {
            this.f_CARACTERISTICAUNIDADESField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CLASIFPRODUCTOMOVTO1 {
        get {
            return this.f_CLASIFPRODUCTOMOVTO1Field;
        }
        set {
            this.f_CLASIFPRODUCTOMOVTO1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CLASIFPRODUCTOMOVTO2 {
        get {
            return this.f_CLASIFPRODUCTOMOVTO2Field;
        }
        set {
            this.f_CLASIFPRODUCTOMOVTO2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CLASIFPRODUCTOMOVTO3 {
        get {
            return this.f_CLASIFPRODUCTOMOVTO3Field;
        }
        set {
            this.f_CLASIFPRODUCTOMOVTO3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CLASIFPRODUCTOMOVTO4 {
        get {
            return this.f_CLASIFPRODUCTOMOVTO4Field;
        }
        set {
            this.f_CLASIFPRODUCTOMOVTO4Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CLASIFPRODUCTOMOVTO5 {
        get {
            return this.f_CLASIFPRODUCTOMOVTO5Field;
        }
        set {
            this.f_CLASIFPRODUCTOMOVTO5Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CLASIFPRODUCTOMOVTO6 {
        get {
            return this.f_CLASIFPRODUCTOMOVTO6Field;
        }
        set {
            this.f_CLASIFPRODUCTOMOVTO6Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO1 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO1Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO2 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO2Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO3 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO3Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO4 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO4Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO4Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO5 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO5Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO5Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO6 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO6Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO6Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO7 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO7Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO7Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO8 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO8Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO8Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO9 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO9Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO9Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO10 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO10Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO10Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO11 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO11Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO11Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO12 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO12Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO12Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO13 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO13Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO13Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO14 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO14Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO14Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO15 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO15Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO15Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO16 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO16Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO16Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO17 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO17Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO17Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO18 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO18Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO18Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO19 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO19Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO19Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO20 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO20Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO20Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO21 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO21Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO21Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO22 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO22Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO22Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO23 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO23Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO23Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO24 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO24Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO24Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO25 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO25Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO25Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO26 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO26Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO26Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO27 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO27Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO27Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO28 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO28Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO28Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO29 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO29Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO29Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO30 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO30Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO30Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO31 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO31Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO31Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO32 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO32Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO32Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO33 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO33Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO33Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO34 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO34Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO34Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOMOVIMIENTO35 {
        get {
            return this.f_DATOCOMPLEMENTOMOVIMIENTO35Field;
        }
        set {
            this.f_DATOCOMPLEMENTOMOVIMIENTO35Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NETOCONDESCPOSD {
        get {
            return this.f_NETOCONDESCPOSDField;
        }
        set {
            this.f_NETOCONDESCPOSDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_PRECIOUNITCONDESC {
        get {
            return this.f_PRECIOUNITCONDESCField;
        }
        set {
            this.f_PRECIOUNITCONDESCField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_TOTALENTREUNIDSMOVTO {
        get {
            return this.f_TOTALENTREUNIDSMOVTOField;
        }
        set {
            this.f_TOTALENTREUNIDSMOVTOField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_PRECIOUNITARIOCONIEPS {
        get {
            return this.f_PRECIOUNITARIOCONIEPSField;
        }
        set {
            this.f_PRECIOUNITARIOCONIEPSField = value;
        }
    }
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOPRODUCTO1 {
        get {
            return this.f_DATOCOMPLEMENTOPRODUCTO1Field;
        }
        set {
            this.f_DATOCOMPLEMENTOPRODUCTO1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOPRODUCTO2 {
        get {
            return this.f_DATOCOMPLEMENTOPRODUCTO2Field;
        }
        set {
            this.f_DATOCOMPLEMENTOPRODUCTO2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOPRODUCTO3 {
        get {
            return this.f_DATOCOMPLEMENTOPRODUCTO3Field;
        }
        set {
            this.f_DATOCOMPLEMENTOPRODUCTO3Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOPRODUCTO4 {
        get {
            return this.f_DATOCOMPLEMENTOPRODUCTO4Field;
        }
        set {
            this.f_DATOCOMPLEMENTOPRODUCTO4Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOPRODUCTO5 {
        get {
            return this.f_DATOCOMPLEMENTOPRODUCTO5Field;
        }
        set {
            this.f_DATOCOMPLEMENTOPRODUCTO5Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOPRODUCTO6 {
        get {
            return this.f_DATOCOMPLEMENTOPRODUCTO6Field;
        }
        set {
            this.f_DATOCOMPLEMENTOPRODUCTO6Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOPRODUCTO7 {
        get {
            return this.f_DATOCOMPLEMENTOPRODUCTO7Field;
        }
        set {
            this.f_DATOCOMPLEMENTOPRODUCTO7Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOPRODUCTO8 {
        get {
            return this.f_DATOCOMPLEMENTOPRODUCTO8Field;
        }
        set {
            this.f_DATOCOMPLEMENTOPRODUCTO8Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOPRODUCTO9 {
        get {
            return this.f_DATOCOMPLEMENTOPRODUCTO9Field;
        }
        set {
            this.f_DATOCOMPLEMENTOPRODUCTO9Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DATOCOMPLEMENTOPRODUCTO10 {
        get {
            return this.f_DATOCOMPLEMENTOPRODUCTO10Field;
        }
        set {
            this.f_DATOCOMPLEMENTOPRODUCTO10Field = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10000 {
    
    private string cPRECIOSCONIVAField;
    
    private string valueField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIOSCONIVA {
        get {
            return this.cPRECIOSCONIVAField;
        }
        set {
            this.cPRECIOSCONIVAField = value;
        }
    }
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10025 {
    
    private string cNUMEROLOTEField;
    
    private string cFECHAFABRICACIONField;
    
    private string cFECHACADUCIDADField;
    
    private string cPEDIMENTOField;
    
    private string cADUANAField;
    
    private string cFECHAPEDIMENTOField;
    
    private string valueField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNUMEROLOTE {
        get {
            return this.cNUMEROLOTEField;
        }
        set {
            this.cNUMEROLOTEField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFECHAFABRICACION {
        get {
            return this.cFECHAFABRICACIONField;
        }
        set {
            this.cFECHAFABRICACIONField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFECHACADUCIDAD {
        get {
            return this.cFECHACADUCIDADField;
        }
        set {
            this.cFECHACADUCIDADField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPEDIMENTO {
        get {
            return this.cPEDIMENTOField;
        }
        set {
            this.cPEDIMENTOField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CADUANA {
        get {
            return this.cADUANAField;
        }
        set {
            this.cADUANAField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFECHAPEDIMENTO {
        get {
            return this.cFECHAPEDIMENTOField;
        }
        set {
            this.cFECHAPEDIMENTOField = value;
        }
    }
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}
