using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

// The schema nodes of the report data that 039 uses and that stood only as older copies in 046's client
// (TorvoTo.ReportingServices): brought here, beside the other nodes, in the schema's namespace. Addendas is the root.

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/XMLSchema.xsd", IsNullable=false)]
public partial class Addendas {

    private AddendasMGW10010[] mGW10010Field;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("MGW10010")]
    public AddendasMGW10010[] MGW10010 {
        get {
            return this.mGW10010Field;
        }
        set {
            this.mGW10010Field = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10008CEPS {
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10008CFDRELACIONADOS {
}

// from 046 Reference.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010 {
    
    private string cCONTADORPAGINAFieldField;
    
    private string cCOPIAFieldField;
    
    private string cCOSTOCAPTURADOFieldField;
    
    private string cDESCUENTO1FieldField;
    
    private string cDESCUENTO2FieldField;
    
    private string cDESCUENTO3FieldField;
    
    private string cDESCUENTO4FieldField;
    
    private string cDESCUENTO5FieldField;
    
    private string cDESCUENTOMOVFieldField;
    
    private string cDESCUENTOPRONTOPAGOFieldField;
    
    private AddendasMGW10010CFDADUANERA[] cFDADUANERAFieldField;
    
    private AddendasMGW10010CFDCONCEPTOS[] cFDCONCEPTOSFieldField;
    
    private AddendasMGW10010CFDEDUCATIVAS[] cFDEDUCATIVASFieldField;
    
    private AddendasMGW10010CFDPRERDIAL[] cFDPRERDIALFieldField;
    
    private AddendasMGW10010CFDVEHICULOS[] cFDVEHICULOSFieldField;
    
    private string cFECHAEXTRAFieldField;
    
    private string cFECHAFieldField;
    
    private string cGTOMOVTOFieldField;
    
    private string cIDDOCUMENTOFieldField;
    
    private string cIDDOCUMENTOREPORTEPAGINAFieldField;
    
    private string cIDPRODUCTOFieldField;
    
    private string cIMPORTEEXTRA1FieldField;
    
    private string cIMPORTEEXTRA2FieldField;
    
    private string cIMPORTEEXTRA3FieldField;
    
    private string cIMPORTEEXTRA4FieldField;
    
    private string cIMPUESTO1FieldField;
    
    private string cIMPUESTO2FieldField;
    
    private string cIMPUESTO3FieldField;
    
    private string cNETOFieldField;
    
    private string cNUMEROMOVIMIENTOFieldField;
    
    private string cOBSERVAMOVFieldField;
    
    private string cPORCENTAJEDESCUENTO1FieldField;
    
    private string cPORCENTAJEDESCUENTO2FieldField;
    
    private string cPORCENTAJEDESCUENTO3FieldField;
    
    private string cPORCENTAJEDESCUENTO4FieldField;
    
    private string cPORCENTAJEDESCUENTO5FieldField;
    
    private string cPORCENTAJEIMPUESTO1FieldField;
    
    private string cPORCENTAJEIMPUESTO2FieldField;
    
    private string cPORCENTAJEIMPUESTO3FieldField;
    
    private string cPORCENTAJEINTERESFieldField;
    
    private string cPORCENTAJERETENCION1FieldField;
    
    private string cPORCENTAJERETENCION2FieldField;
    
    private string cPRECIOCAPTURADOFieldField;
    
    private string cREFERENCIAFieldField;
    
    private string cRETENCION1FieldField;
    
    private string cRETENCION2FieldField;
    
    private string cSCMOVTOFieldField;
    
    private string cTEXTOEXTRA1FieldField;
    
    private string cTEXTOEXTRA2FieldField;
    
    private string cTEXTOEXTRA3FieldField;
    
    private string cTOTALFieldField;
    
    private string cTOTALPAGINASFieldField;
    
    private string cUNIDADESCAPTURADASFieldField;
    
    private string cUNIDADESFieldField;
    
    private string cUNIDADESNCFieldField;
    
    private string cUNIDADESPEDIDASFieldField;
    
    private string cUNIDADESPENDIENTESFieldField;
    
    private AddendasMGW10010Caracteristica[] caracteristicaFieldField;
    
    private string fALMACENDESTINOFieldField;
    
    private string fDOCUMENTODESTINOFieldField;
    
    private string fPORCTASAIVAFieldField;
    
    private AddendasMGW10010Funciones funcionesFieldField;
    
    private AddendasMGW10010Lote[] loteFieldField;
    
    private AddendasMGW10010MGW10000 mGW10000FieldField;
    
    private AddendasMGW10010MGW10003 mGW10003FieldField;
    
    private AddendasMGW10010MGW10005 mGW10005FieldField;
    
    private AddendasMGW10010MGW10008 mGW10008FieldField;
    
    private AddendasMGW10010MGW10010[] mGW10010FieldField;
    
    private AddendasMGW10010MGW10025 mGW10025FieldField;
    
    private AddendasMGW10010MGW10032 mGW10032FieldField;
    
    private AddendasMGW10010NOM10004 nOM10004FieldField;
    
    private AddendasMGW10010NOM10008 nOM10008FieldField;
    
    private AddendasMGW10010NOM10017 nOM10017FieldField;
    
    private AddendasMGW10010NOM10040 nOM10040FieldField;
    
    private AddendasMGW10010Pedimento[] pedimentoFieldField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCONTADORPAGINA {
        get {
            return this.cCONTADORPAGINAFieldField;
        }
        set {
            this.cCONTADORPAGINAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCOPIA {
        get {
            return this.cCOPIAFieldField;
        }
        set {
            this.cCOPIAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCOSTOCAPTURADO {
        get {
            return this.cCOSTOCAPTURADOFieldField;
        }
        set {
            this.cCOSTOCAPTURADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESCUENTO1 {
        get {
            return this.cDESCUENTO1FieldField;
        }
        set {
            this.cDESCUENTO1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESCUENTO2 {
        get {
            return this.cDESCUENTO2FieldField;
        }
        set {
            this.cDESCUENTO2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESCUENTO3 {
        get {
            return this.cDESCUENTO3FieldField;
        }
        set {
            this.cDESCUENTO3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESCUENTO4 {
        get {
            return this.cDESCUENTO4FieldField;
        }
        set {
            this.cDESCUENTO4FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESCUENTO5 {
        get {
            return this.cDESCUENTO5FieldField;
        }
        set {
            this.cDESCUENTO5FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESCUENTOMOV {
        get {
            return this.cDESCUENTOMOVFieldField;
        }
        set {
            this.cDESCUENTOMOVFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESCUENTOPRONTOPAGO {
        get {
            return this.cDESCUENTOPRONTOPAGOFieldField;
        }
        set {
            this.cDESCUENTOPRONTOPAGOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("CFDADUANERA")]
    public AddendasMGW10010CFDADUANERA[] CFDADUANERA {
        get {
            return this.cFDADUANERAFieldField;
        }
        set {
            this.cFDADUANERAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("CFDCONCEPTOS")]
    public AddendasMGW10010CFDCONCEPTOS[] CFDCONCEPTOS {
        get {
            return this.cFDCONCEPTOSFieldField;
        }
        set {
            this.cFDCONCEPTOSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("CFDEDUCATIVAS")]
    public AddendasMGW10010CFDEDUCATIVAS[] CFDEDUCATIVAS {
        get {
            return this.cFDEDUCATIVASFieldField;
        }
        set {
            this.cFDEDUCATIVASFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("CFDPRERDIAL")]
    public AddendasMGW10010CFDPRERDIAL[] CFDPRERDIAL {
        get {
            return this.cFDPRERDIALFieldField;
        }
        set {
            this.cFDPRERDIALFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("CFDVEHICULOS")]
    public AddendasMGW10010CFDVEHICULOS[] CFDVEHICULOS {
        get {
            return this.cFDVEHICULOSFieldField;
        }
        set {
            this.cFDVEHICULOSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFECHAEXTRA {
        get {
            return this.cFECHAEXTRAFieldField;
        }
        set {
            this.cFECHAEXTRAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFECHA {
        get {
            return this.cFECHAFieldField;
        }
        set {
            this.cFECHAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CGTOMOVTO {
        get {
            return this.cGTOMOVTOFieldField;
        }
        set {
            this.cGTOMOVTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIDDOCUMENTO {
        get {
            return this.cIDDOCUMENTOFieldField;
        }
        set {
            this.cIDDOCUMENTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIDDOCUMENTOREPORTEPAGINA {
        get {
            return this.cIDDOCUMENTOREPORTEPAGINAFieldField;
        }
        set {
            this.cIDDOCUMENTOREPORTEPAGINAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIDPRODUCTO {
        get {
            return this.cIDPRODUCTOFieldField;
        }
        set {
            this.cIDPRODUCTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA1 {
        get {
            return this.cIMPORTEEXTRA1FieldField;
        }
        set {
            this.cIMPORTEEXTRA1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA2 {
        get {
            return this.cIMPORTEEXTRA2FieldField;
        }
        set {
            this.cIMPORTEEXTRA2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA3 {
        get {
            return this.cIMPORTEEXTRA3FieldField;
        }
        set {
            this.cIMPORTEEXTRA3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA4 {
        get {
            return this.cIMPORTEEXTRA4FieldField;
        }
        set {
            this.cIMPORTEEXTRA4FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPUESTO1 {
        get {
            return this.cIMPUESTO1FieldField;
        }
        set {
            this.cIMPUESTO1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPUESTO2 {
        get {
            return this.cIMPUESTO2FieldField;
        }
        set {
            this.cIMPUESTO2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPUESTO3 {
        get {
            return this.cIMPUESTO3FieldField;
        }
        set {
            this.cIMPUESTO3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNETO {
        get {
            return this.cNETOFieldField;
        }
        set {
            this.cNETOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNUMEROMOVIMIENTO {
        get {
            return this.cNUMEROMOVIMIENTOFieldField;
        }
        set {
            this.cNUMEROMOVIMIENTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string COBSERVAMOV {
        get {
            return this.cOBSERVAMOVFieldField;
        }
        set {
            this.cOBSERVAMOVFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJEDESCUENTO1 {
        get {
            return this.cPORCENTAJEDESCUENTO1FieldField;
        }
        set {
            this.cPORCENTAJEDESCUENTO1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJEDESCUENTO2 {
        get {
            return this.cPORCENTAJEDESCUENTO2FieldField;
        }
        set {
            this.cPORCENTAJEDESCUENTO2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJEDESCUENTO3 {
        get {
            return this.cPORCENTAJEDESCUENTO3FieldField;
        }
        set {
            this.cPORCENTAJEDESCUENTO3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJEDESCUENTO4 {
        get {
            return this.cPORCENTAJEDESCUENTO4FieldField;
        }
        set {
            this.cPORCENTAJEDESCUENTO4FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJEDESCUENTO5 {
        get {
            return this.cPORCENTAJEDESCUENTO5FieldField;
        }
        set {
            this.cPORCENTAJEDESCUENTO5FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJEIMPUESTO1 {
        get {
            return this.cPORCENTAJEIMPUESTO1FieldField;
        }
        set {
            this.cPORCENTAJEIMPUESTO1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJEIMPUESTO2 {
        get {
            return this.cPORCENTAJEIMPUESTO2FieldField;
        }
        set {
            this.cPORCENTAJEIMPUESTO2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJEIMPUESTO3 {
        get {
            return this.cPORCENTAJEIMPUESTO3FieldField;
        }
        set {
            this.cPORCENTAJEIMPUESTO3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJEINTERES {
        get {
            return this.cPORCENTAJEINTERESFieldField;
        }
        set {
            this.cPORCENTAJEINTERESFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJERETENCION1 {
        get {
            return this.cPORCENTAJERETENCION1FieldField;
        }
        set {
            this.cPORCENTAJERETENCION1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJERETENCION2 {
        get {
            return this.cPORCENTAJERETENCION2FieldField;
        }
        set {
            this.cPORCENTAJERETENCION2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIOCAPTURADO {
        get {
            return this.cPRECIOCAPTURADOFieldField;
        }
        set {
            this.cPRECIOCAPTURADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CREFERENCIA {
        get {
            return this.cREFERENCIAFieldField;
        }
        set {
            this.cREFERENCIAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CRETENCION1 {
        get {
            return this.cRETENCION1FieldField;
        }
        set {
            this.cRETENCION1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CRETENCION2 {
        get {
            return this.cRETENCION2FieldField;
        }
        set {
            this.cRETENCION2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CSCMOVTO {
        get {
            return this.cSCMOVTOFieldField;
        }
        set {
            this.cSCMOVTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTEXTOEXTRA1 {
        get {
            return this.cTEXTOEXTRA1FieldField;
        }
        set {
            this.cTEXTOEXTRA1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTEXTOEXTRA2 {
        get {
            return this.cTEXTOEXTRA2FieldField;
        }
        set {
            this.cTEXTOEXTRA2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTEXTOEXTRA3 {
        get {
            return this.cTEXTOEXTRA3FieldField;
        }
        set {
            this.cTEXTOEXTRA3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTOTAL {
        get {
            return this.cTOTALFieldField;
        }
        set {
            this.cTOTALFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTOTALPAGINAS {
        get {
            return this.cTOTALPAGINASFieldField;
        }
        set {
            this.cTOTALPAGINASFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CUNIDADESCAPTURADAS {
        get {
            return this.cUNIDADESCAPTURADASFieldField;
        }
        set {
            this.cUNIDADESCAPTURADASFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CUNIDADES {
        get {
            return this.cUNIDADESFieldField;
        }
        set {
            this.cUNIDADESFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CUNIDADESNC {
        get {
            return this.cUNIDADESNCFieldField;
        }
        set {
            this.cUNIDADESNCFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CUNIDADESPEDIDAS {
        get {
            return this.cUNIDADESPEDIDASFieldField;
        }
        set {
            this.cUNIDADESPEDIDASFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CUNIDADESPENDIENTES {
        get {
            return this.cUNIDADESPENDIENTESFieldField;
        }
        set {
            this.cUNIDADESPENDIENTESFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Caracteristica")]
    public AddendasMGW10010Caracteristica[] Caracteristica {
        get {
            return this.caracteristicaFieldField;
        }
        set {
            this.caracteristicaFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FALMACENDESTINO {
        get {
            return this.fALMACENDESTINOFieldField;
        }
        set {
            this.fALMACENDESTINOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FDOCUMENTODESTINO {
        get {
            return this.fDOCUMENTODESTINOFieldField;
        }
        set {
            this.fDOCUMENTODESTINOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FPORCTASAIVA {
        get {
            return this.fPORCTASAIVAFieldField;
        }
        set {
            this.fPORCTASAIVAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010Funciones Funciones {
        get {
            return this.funcionesFieldField;
        }
        set {
            this.funcionesFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Lote")]
    public AddendasMGW10010Lote[] Lote {
        get {
            return this.loteFieldField;
        }
        set {
            this.loteFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010MGW10000 MGW10000 {
        get {
            return this.mGW10000FieldField;
        }
        set {
            this.mGW10000FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010MGW10003 MGW10003 {
        get {
            return this.mGW10003FieldField;
        }
        set {
            this.mGW10003FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010MGW10005 MGW10005 {
        get {
            return this.mGW10005FieldField;
        }
        set {
            this.mGW10005FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010MGW10008 MGW10008 {
        get {
            return this.mGW10008FieldField;
        }
        set {
            this.mGW10008FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("MGW10010")]
    public AddendasMGW10010MGW10010[] MGW10010 {
        get {
            return this.mGW10010FieldField;
        }
        set {
            this.mGW10010FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010MGW10025 MGW10025 {
        get {
            return this.mGW10025FieldField;
        }
        set {
            this.mGW10025FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010MGW10032 MGW10032 {
        get {
            return this.mGW10032FieldField;
        }
        set {
            this.mGW10032FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010NOM10004 NOM10004 {
        get {
            return this.nOM10004FieldField;
        }
        set {
            this.nOM10004FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010NOM10008 NOM10008 {
        get {
            return this.nOM10008FieldField;
        }
        set {
            this.nOM10008FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010NOM10017 NOM10017 {
        get {
            return this.nOM10017FieldField;
        }
        set {
            this.nOM10017FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010NOM10040 NOM10040 {
        get {
            return this.nOM10040FieldField;
        }
        set {
            this.nOM10040FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Pedimento")]
    public AddendasMGW10010Pedimento[] Pedimento {
        get {
            return this.pedimentoFieldField;
        }
        set {
            this.pedimentoFieldField = value;
        }
    }
}

// from 046 AddendasMGW10010MGW10008CFD.cs
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1064.2")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
	public class AddendasMGW10010MGW10008CFDAUXILIARCTAS
	{
		private string auxiliarCtasEncabezado;

		[XmlAttribute]
		public string AUXILIARCTASENCABEZADO
		{
			get { return auxiliarCtasEncabezado; }
			set { auxiliarCtasEncabezado = value; }
		}
	}

// from 046 AddendasMGW10010MGW10008CFD.cs
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1064.2")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
	public class AddendasMGW10010MGW10008CFDBALANZA
	{
		private string balanzaEncabezado;

		[XmlAttribute]
		public string BALANZA_ENCABEZADO
		{
			get { return balanzaEncabezado; }
			set { balanzaEncabezado = value; }
		}
	}

// from 046 AddendasMGW10010MGW10008CFD.cs
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1064.2")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
	public class AddendasMGW10010MGW10008CFDCUENTAS
	{
		private string cuentasEncabezado;

		[XmlAttribute]
		public string CUENTAS_ENCABEZADO
		{
			get { return cuentasEncabezado; }
			set { cuentasEncabezado = value; }
		}
	}

// from 046 AddendasMGW10010MGW10008CFD.cs
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1064.2")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
	public class AddendasMGW10010MGW10008CFDDOCTODIGITAL
	{
		private string doctoDigitalCert;
		private string doctoDigitalFirma;
		private string doctoDigitalNumCert;
		private string doctoDigitalSello;
		private string doctoDigitalTipoDoctoDigital;
		private string doctoDigitalVersion;
		private string dpIva;
		private string emisor;
		private string provExtranjero;
		private string provGlobal;
		private string provNacional;
		private string receptor;
		private string totales;
		private string valor;

		[XmlAttribute]
		public string DOCTODIGITAL_CERT
		{
			get { return doctoDigitalCert; }
			set { doctoDigitalCert = value; }
		}

		[XmlAttribute]
		public string DOCTODIGITAL_FIRMA
		{
			get { return doctoDigitalFirma; }
			set { doctoDigitalFirma = value; }
		}

		[XmlAttribute]
		public string DOCTODIGITAL_NUMCERT
		{
			get { return doctoDigitalNumCert; }
			set { doctoDigitalNumCert = value; }
		}

		[XmlAttribute]
		public string DOCTODIGITAL_SELLO
		{
			get { return doctoDigitalSello; }
			set { doctoDigitalSello = value; }
		}

		[XmlAttribute]
		public string DOCTODIGITAL_TIPODOCTODIGITAL
		{
			get { return doctoDigitalTipoDoctoDigital; }
			set { doctoDigitalTipoDoctoDigital = value; }
		}

		[XmlAttribute]
		public string DOCTODIGITAL_VERSION
		{
			get { return doctoDigitalVersion; }
			set { doctoDigitalVersion = value; }
		}

		[XmlAttribute]
		public string DPIVA
		{
			get { return dpIva; }
			set { dpIva = value; }
		}

		[XmlAttribute]
		public string EMISOR
		{
			get { return emisor; }
			set { emisor = value; }
		}

		[XmlAttribute]
		public string PROVEXTRANJERO
		{
			get { return provExtranjero; }
			set { provExtranjero = value; }
		}

		[XmlAttribute]
		public string PROVGLOBAL
		{
			get { return provGlobal; }
			set { provGlobal = value; }
		}

		[XmlAttribute]
		public string PROVNACIONAL
		{
			get { return provNacional; }
			set { provNacional = value; }
		}

		[XmlAttribute]
		public string RECEPTOR
		{
			get { return receptor; }
			set { receptor = value; }
		}

		[XmlAttribute]
		public string TOTALES
		{
			get { return totales; }
			set { totales = value; }
		}

		[XmlAttribute]
		public string Value
		{
			get { return valor; }
			set { valor = value; }
		}
	}

// from 046 Reference.CFDNominaAndEmisor.cs
[Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public class AddendasMGW10010MGW10008CFDNOMINA {
    
    private string aNTIGUEDADFieldField;
    
    private string bANCOFieldField;
    
    private string cLABEFieldField;
    
    private string cURPFieldField;
    
    private string dEPARTAMENTOFieldField;
    
    private string dESCUENTOFieldField;
    
    private string dIASFieldField;
    
    private string dIASINCAPACIDADFieldField;
    
    private string dTOTALEXENTOFieldField;
    
    private string dTOTALGRAVADOFieldField;
    
    private string eJERCICIONOMINAFieldField;
    
    private string fECHAFINALPAGOFieldField;
    
    private string fECHAFINALPERPAGOFieldField;
    
    private string fECHAINICIALPAGOFieldField;
    
    private string fECHAINICIALPERPAGOFieldField;
    
    private string fECHAINICIORELLABORALFieldField;
    
    private string fECHAPAGOFieldField;
    
    private string hORASEXTRAFieldField;
    
    private string iMPORTEPAGADOFieldField;
    
    private string nETONOMINAFieldField;
    
    private string nUMDIASPAGADOSFieldField;
    
    private string nUMEMPLEADOFieldField;
    
    private string nUMEROPERIODONOMINAFieldField;
    
    private string nUMSEGURIDADSOCIALFieldField;
    
    private string oBSERVACIONESNOMINAFieldField;
    
    private string pERIODICIDADPAGOFieldField;
    
    private string pTOTALEXENTOFieldField;
    
    private string pTOTALGRAVADOFieldField;
    
    private string pUESTOFieldField;
    
    private string rEGISTROPATRONALFieldField;
    
    private string rIESGOPUESTOFieldField;
    
    private string sALARIOBASECOTAPORFieldField;
    
    private string sALARIODIARIOINTEGRADOFieldField;
    
    private string tIPOCONTRATOFieldField;
    
    private string tIPOHORASFieldField;
    
    private string tIPOINCAPACIDADFieldField;
    
    private string tIPOJORNADAFieldField;
    
    private string tIPOREGIMENFieldField;
    
    private string tIPOSALARIOFieldField;
    
    private string valueFieldField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ANTIGUEDAD {
        get {
            return this.aNTIGUEDADFieldField;
        }
        set {
            this.aNTIGUEDADFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BANCO {
        get {
            return this.bANCOFieldField;
        }
        set {
            this.bANCOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CLABE {
        get {
            return this.cLABEFieldField;
        }
        set {
            this.cLABEFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CURP {
        get {
            return this.cURPFieldField;
        }
        set {
            this.cURPFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DEPARTAMENTO {
        get {
            return this.dEPARTAMENTOFieldField;
        }
        set {
            this.dEPARTAMENTOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DESCUENTO {
        get {
            return this.dESCUENTOFieldField;
        }
        set {
            this.dESCUENTOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DIAS {
        get {
            return this.dIASFieldField;
        }
        set {
            this.dIASFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DIASINCAPACIDAD {
        get {
            return this.dIASINCAPACIDADFieldField;
        }
        set {
            this.dIASINCAPACIDADFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DTOTALEXENTO {
        get {
            return this.dTOTALEXENTOFieldField;
        }
        set {
            this.dTOTALEXENTOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DTOTALGRAVADO {
        get {
            return this.dTOTALGRAVADOFieldField;
        }
        set {
            this.dTOTALGRAVADOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string EJERCICIONOMINA {
        get {
            return this.eJERCICIONOMINAFieldField;
        }
        set {
            this.eJERCICIONOMINAFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FECHAFINALPAGO {
        get {
            return this.fECHAFINALPAGOFieldField;
        }
        set {
            this.fECHAFINALPAGOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FECHAFINALPERPAGO {
        get {
            return this.fECHAFINALPERPAGOFieldField;
        }
        set {
            this.fECHAFINALPERPAGOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FECHAINICIALPAGO {
        get {
            return this.fECHAINICIALPAGOFieldField;
        }
        set {
            this.fECHAINICIALPAGOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FECHAINICIALPERPAGO {
        get {
            return this.fECHAINICIALPERPAGOFieldField;
        }
        set {
            this.fECHAINICIALPERPAGOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FECHAINICIORELLABORAL {
        get {
            return this.fECHAINICIORELLABORALFieldField;
        }
        set {
            this.fECHAINICIORELLABORALFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FECHAPAGO {
        get {
            return this.fECHAPAGOFieldField;
        }
        set {
            this.fECHAPAGOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string HORASEXTRA {
        get {
            return this.hORASEXTRAFieldField;
        }
        set {
            this.hORASEXTRAFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string IMPORTEPAGADO {
        get {
            return this.iMPORTEPAGADOFieldField;
        }
        set {
            this.iMPORTEPAGADOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NETONOMINA {
        get {
            return this.nETONOMINAFieldField;
        }
        set {
            this.nETONOMINAFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NUMDIASPAGADOS {
        get {
            return this.nUMDIASPAGADOSFieldField;
        }
        set {
            this.nUMDIASPAGADOSFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NUMEMPLEADO {
        get {
            return this.nUMEMPLEADOFieldField;
        }
        set {
            this.nUMEMPLEADOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NUMEROPERIODONOMINA {
        get {
            return this.nUMEROPERIODONOMINAFieldField;
        }
        set {
            this.nUMEROPERIODONOMINAFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NUMSEGURIDADSOCIAL {
        get {
            return this.nUMSEGURIDADSOCIALFieldField;
        }
        set {
            this.nUMSEGURIDADSOCIALFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string OBSERVACIONESNOMINA {
        get {
            return this.oBSERVACIONESNOMINAFieldField;
        }
        set {
            this.oBSERVACIONESNOMINAFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PERIODICIDADPAGO {
        get {
            return this.pERIODICIDADPAGOFieldField;
        }
        set {
            this.pERIODICIDADPAGOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PTOTALEXENTO {
        get {
            return this.pTOTALEXENTOFieldField;
        }
        set {
            this.pTOTALEXENTOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PTOTALGRAVADO {
        get {
            return this.pTOTALGRAVADOFieldField;
        }
        set {
            this.pTOTALGRAVADOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PUESTO {
        get {
            return this.pUESTOFieldField;
        }
        set {
            this.pUESTOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string REGISTROPATRONAL {
        get {
            return this.rEGISTROPATRONALFieldField;
        }
        set {
            this.rEGISTROPATRONALFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RIESGOPUESTO {
        get {
            return this.rIESGOPUESTOFieldField;
        }
        set {
            this.rIESGOPUESTOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SALARIOBASECOTAPOR {
        get {
            return this.sALARIOBASECOTAPORFieldField;
        }
        set {
            this.sALARIOBASECOTAPORFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SALARIODIARIOINTEGRADO {
        get {
            return this.sALARIODIARIOINTEGRADOFieldField;
        }
        set {
            this.sALARIODIARIOINTEGRADOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TIPOCONTRATO {
        get {
            return this.tIPOCONTRATOFieldField;
        }
        set {
            this.tIPOCONTRATOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TIPOHORAS {
        get {
            return this.tIPOHORASFieldField;
        }
        set {
            this.tIPOHORASFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TIPOINCAPACIDAD {
        get {
            return this.tIPOINCAPACIDADFieldField;
        }
        set {
            this.tIPOINCAPACIDADFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TIPOJORNADA {
        get {
            return this.tIPOJORNADAFieldField;
        }
        set {
            this.tIPOJORNADAFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TIPOREGIMEN {
        get {
            return this.tIPOREGIMENFieldField;
        }
        set {
            this.tIPOREGIMENFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TIPOSALARIO {
        get {
            return this.tIPOSALARIOFieldField;
        }
        set {
            this.tIPOSALARIOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 ReportingServices.CFDTotalesToNotaria.cs
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10008CFDNOTARIA
{
    
    private string dATOSADQUIRIENTEFieldField;
    
    private string dATOSENAJENANTEFieldField;
    
    private string dATOSNOTARIOFieldField;
    
    private string dATOSOPERACIONFieldField;
    
    private string dESCINMUEBLESFieldField;
    
    private string valueFieldField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DATOSADQUIRIENTE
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DATOSENAJENANTE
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DATOSNOTARIO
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DATOSOPERACION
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DESCINMUEBLES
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value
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

// from 046 ReportingServices.CFDTotalesToNotaria.cs
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10008CFDPOLIZAS
{
    
    private string pOLIZASENCABEZADOFieldField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string POLIZASENCABEZADO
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

// from 046 ReportingServices.CFDTotalesToNotaria.cs
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10008CFDREPAUXFOL
{
    
    private string rEPAUXFOLENCABEZADOFieldField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string REPAUXFOLENCABEZADO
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

// from 046 ReportingServices.CFDTotalesToNotaria.cs
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DESCRETENCIONES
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string EMISOR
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PERIODO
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RECEPTOR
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RETENCIONES_CERT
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RETENCIONES_CVERETENC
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RETENCIONES_DESCRETENC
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RETENCIONES_FECHAEXP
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RETENCIONES_FOLIOINT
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RETENCIONES_NUMCERT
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RETENCIONES_SELLO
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RETENCIONES_VERSION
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TOTALES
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
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value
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

// from 046 Addendas.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public class AddendasMGW10010MGW10008Funciones {
    
    private string fBASE0FieldField;

    private string fBASE10FieldField;

    private string fBASE15FieldField;

    private string fBASEEXENTAFieldField;

    private string fDATOCOMPLEMENTODOCUMENTO10FieldField;

    private string fDATOCOMPLEMENTODOCUMENTO1FieldField;

    private string fDATOCOMPLEMENTODOCUMENTO2FieldField;

    private string fDATOCOMPLEMENTODOCUMENTO3FieldField;

    private string fDATOCOMPLEMENTODOCUMENTO4FieldField;

    private string fDATOCOMPLEMENTODOCUMENTO5FieldField;

    private string fDATOCOMPLEMENTODOCUMENTO6FieldField;

    private string fDATOCOMPLEMENTODOCUMENTO7FieldField;

    private string fDATOCOMPLEMENTODOCUMENTO8FieldField;

    private string fDATOCOMPLEMENTODOCUMENTO9FieldField;

    private string fDESCUENTOS1MOVTOSFieldField;

    private string fDESCUENTOS2MOVTOSFieldField;

    private string fDESCUENTOS3MOVTOSFieldField;

    private string fDESCUENTOS4MOVTOSFieldField;

    private string fDESCUENTOS5MOVTOSFieldField;

    private string fIMPTESEXTRA1MOVTOSFieldField;

    private string fIMPTESEXTRA2MOVTOSFieldField;

    private string fIMPTESEXTRA3MOVTOSFieldField;

    private string fIMPTESEXTRA4MOVTOSFieldField;

    private string fIVA10FieldField;

    private string fIVA15FieldField;

    private string fOTRABASEFieldField;

    private string f_CALLESUCEMPFieldField;

    private string f_DOCTOORIGENFieldField;

    private string f_EFECTOPAGOFieldField;

    private string f_FECHAFOLIOFISCALORIGFieldField;

    private string f_FOLIOFISCALORIGFieldField;

    private string f_MONTOFOLIOFISCALORIGFieldField;

    private string f_NETOCONDESCFieldField;

    private string f_NETOCONDESCPOSFieldField;

    private string f_NETODESCIVADOC0FieldField;

    private string f_NETODESCIVADOC11FieldField;

    private string f_NETODESCIVADOC16FieldField;

    private string f_NETODESCIVADOCEXFieldField;

    private string f_NETOSEIMPUESTOSDOCFieldField;

    private string f_NOEXTSUCEMPFieldField;

    private string f_NOINTSUCEMPFieldField;

    private string f_NOMSUCEMPRESAFieldField;

    private string f_SERIEFOLIOFISCALORIGFieldField;

    private string f_TOTALDESC1MOVTOSFieldField;

    private string f_TOTALDESC2MOVTOSFieldField;

    private string f_TOTALDESC3MOVTOSFieldField;

    private string f_TOTALDESC4MOVTOSFieldField;

    private string f_TOTALDESC5MOVTOSFieldField;

    private string f_TOTALEFECTOPAGOFieldField;

    private string f_TOTALEFECTOPAGOLETRAFieldField;

    private string f_TOTALIMPMILLARLETRA1FieldField;

    private string f_TOTALIMPMILLARLETRA2FieldField;

    private string f_TOTALIMPMILLARLETRA3FieldField;

    private string f_TOTALIMPMILLARLETRA4FieldField;

    private string f_TOTALIMPMILLARLETRA5FieldField;

    private string f_TOTALLETRAFieldField;

    private string f_TOTALLETRAINGFieldField;

    private string valueFieldField;


    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FBASE0 {
        get {
            return this.fBASE0FieldField;
        }
        set {
            this.fBASE0FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FBASE10 {
        get {
            return this.fBASE10FieldField;
        }
        set {
            this.fBASE10FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FBASE15 {
        get {
            return this.fBASE15FieldField;
        }
        set {
            this.fBASE15FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FBASEEXENTA {
        get {
            return this.fBASEEXENTAFieldField;
        }
        set {
            this.fBASEEXENTAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FDATOCOMPLEMENTODOCUMENTO10 {
        get {
            return this.fDATOCOMPLEMENTODOCUMENTO10FieldField;
        }
        set {
            this.fDATOCOMPLEMENTODOCUMENTO10FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FDATOCOMPLEMENTODOCUMENTO1 {
        get {
            return this.fDATOCOMPLEMENTODOCUMENTO1FieldField;
        }
        set {
            this.fDATOCOMPLEMENTODOCUMENTO1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FDATOCOMPLEMENTODOCUMENTO2 {
        get {
            return this.fDATOCOMPLEMENTODOCUMENTO2FieldField;
        }
        set {
            this.fDATOCOMPLEMENTODOCUMENTO2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FDATOCOMPLEMENTODOCUMENTO3 {
        get {
            return this.fDATOCOMPLEMENTODOCUMENTO3FieldField;
        }
        set {
            this.fDATOCOMPLEMENTODOCUMENTO3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FDATOCOMPLEMENTODOCUMENTO4 {
        get {
            return this.fDATOCOMPLEMENTODOCUMENTO4FieldField;
        }
        set {
            this.fDATOCOMPLEMENTODOCUMENTO4FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FDATOCOMPLEMENTODOCUMENTO5 {
        get {
            return this.fDATOCOMPLEMENTODOCUMENTO5FieldField;
        }
        set {
            this.fDATOCOMPLEMENTODOCUMENTO5FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FDATOCOMPLEMENTODOCUMENTO6 {
        get {
            return this.fDATOCOMPLEMENTODOCUMENTO6FieldField;
        }
        set {
            this.fDATOCOMPLEMENTODOCUMENTO6FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FDATOCOMPLEMENTODOCUMENTO7 {
        get {
            return this.fDATOCOMPLEMENTODOCUMENTO7FieldField;
        }
        set {
            this.fDATOCOMPLEMENTODOCUMENTO7FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FDATOCOMPLEMENTODOCUMENTO8 {
        get {
            return this.fDATOCOMPLEMENTODOCUMENTO8FieldField;
        }
        set {
            this.fDATOCOMPLEMENTODOCUMENTO8FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FDATOCOMPLEMENTODOCUMENTO9 {
        get {
            return this.fDATOCOMPLEMENTODOCUMENTO9FieldField;
        }
        set {
            this.fDATOCOMPLEMENTODOCUMENTO9FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FDESCUENTOS1MOVTOS {
        get {
            return this.fDESCUENTOS1MOVTOSFieldField;
        }
        set {
            this.fDESCUENTOS1MOVTOSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FDESCUENTOS2MOVTOS {
        get {
            return this.fDESCUENTOS2MOVTOSFieldField;
        }
        set {
            this.fDESCUENTOS2MOVTOSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FDESCUENTOS3MOVTOS {
        get {
            return this.fDESCUENTOS3MOVTOSFieldField;
        }
        set {
            this.fDESCUENTOS3MOVTOSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FDESCUENTOS4MOVTOS {
        get {
            return this.fDESCUENTOS4MOVTOSFieldField;
        }
        set {
            this.fDESCUENTOS4MOVTOSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FDESCUENTOS5MOVTOS {
        get {
            return this.fDESCUENTOS5MOVTOSFieldField;
        }
        set {
            this.fDESCUENTOS5MOVTOSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FIMPTESEXTRA1MOVTOS {
        get {
            return this.fIMPTESEXTRA1MOVTOSFieldField;
        }
        set {
            this.fIMPTESEXTRA1MOVTOSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FIMPTESEXTRA2MOVTOS {
        get {
            return this.fIMPTESEXTRA2MOVTOSFieldField;
        }
        set {
            this.fIMPTESEXTRA2MOVTOSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FIMPTESEXTRA3MOVTOS {
        get {
            return this.fIMPTESEXTRA3MOVTOSFieldField;
        }
        set {
            this.fIMPTESEXTRA3MOVTOSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FIMPTESEXTRA4MOVTOS {
        get {
            return this.fIMPTESEXTRA4MOVTOSFieldField;
        }
        set {
            this.fIMPTESEXTRA4MOVTOSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FIVA10 {
        get {
            return this.fIVA10FieldField;
        }
        set {
            this.fIVA10FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FIVA15 {
        get {
            return this.fIVA15FieldField;
        }
        set {
            this.fIVA15FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FOTRABASE {
        get {
            return this.fOTRABASEFieldField;
        }
        set {
            this.fOTRABASEFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CALLESUCEMP {
        get {
            return this.f_CALLESUCEMPFieldField;
        }
        set {
            this.f_CALLESUCEMPFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_DOCTOORIGEN {
        get {
            return this.f_DOCTOORIGENFieldField;
        }
        set {
            this.f_DOCTOORIGENFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_EFECTOPAGO {
        get {
            return this.f_EFECTOPAGOFieldField;
        }
        set {
            this.f_EFECTOPAGOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_FECHAFOLIOFISCALORIG {
        get {
            return this.f_FECHAFOLIOFISCALORIGFieldField;
        }
        set {
            this.f_FECHAFOLIOFISCALORIGFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_FOLIOFISCALORIG {
        get {
            return this.f_FOLIOFISCALORIGFieldField;
        }
        set {
            this.f_FOLIOFISCALORIGFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_MONTOFOLIOFISCALORIG {
        get {
            return this.f_MONTOFOLIOFISCALORIGFieldField;
        }
        set {
            this.f_MONTOFOLIOFISCALORIGFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NETOCONDESC {
        get {
            return this.f_NETOCONDESCFieldField;
        }
        set {
            this.f_NETOCONDESCFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NETOCONDESCPOS {
        get {
            return this.f_NETOCONDESCPOSFieldField;
        }
        set {
            this.f_NETOCONDESCPOSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NETODESCIVADOC0 {
        get {
            return this.f_NETODESCIVADOC0FieldField;
        }
        set {
            this.f_NETODESCIVADOC0FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NETODESCIVADOC11 {
        get {
            return this.f_NETODESCIVADOC11FieldField;
        }
        set {
            this.f_NETODESCIVADOC11FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NETODESCIVADOC16 {
        get {
            return this.f_NETODESCIVADOC16FieldField;
        }
        set {
            this.f_NETODESCIVADOC16FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NETODESCIVADOCEX {
        get {
            return this.f_NETODESCIVADOCEXFieldField;
        }
        set {
            this.f_NETODESCIVADOCEXFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NETOSEIMPUESTOSDOC {
        get {
            return this.f_NETOSEIMPUESTOSDOCFieldField;
        }
        set {
            this.f_NETOSEIMPUESTOSDOCFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NOEXTSUCEMP {
        get {
            return this.f_NOEXTSUCEMPFieldField;
        }
        set {
            this.f_NOEXTSUCEMPFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NOINTSUCEMP {
        get {
            return this.f_NOINTSUCEMPFieldField;
        }
        set {
            this.f_NOINTSUCEMPFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NOMSUCEMPRESA {
        get {
            return this.f_NOMSUCEMPRESAFieldField;
        }
        set {
            this.f_NOMSUCEMPRESAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_SERIEFOLIOFISCALORIG {
        get {
            return this.f_SERIEFOLIOFISCALORIGFieldField;
        }
        set {
            this.f_SERIEFOLIOFISCALORIGFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_TOTALDESC1MOVTOS {
        get {
            return this.f_TOTALDESC1MOVTOSFieldField;
        }
        set {
            this.f_TOTALDESC1MOVTOSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_TOTALDESC2MOVTOS {
        get {
            return this.f_TOTALDESC2MOVTOSFieldField;
        }
        set {
            this.f_TOTALDESC2MOVTOSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_TOTALDESC3MOVTOS {
        get {
            return this.f_TOTALDESC3MOVTOSFieldField;
        }
        set {
            this.f_TOTALDESC3MOVTOSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_TOTALDESC4MOVTOS {
        get {
            return this.f_TOTALDESC4MOVTOSFieldField;
        }
        set {
            this.f_TOTALDESC4MOVTOSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_TOTALDESC5MOVTOS {
        get {
            return this.f_TOTALDESC5MOVTOSFieldField;
        }
        set {
            this.f_TOTALDESC5MOVTOSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_TOTALEFECTOPAGO {
        get {
            return this.f_TOTALEFECTOPAGOFieldField;
        }
        set {
            this.f_TOTALEFECTOPAGOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_TOTALEFECTOPAGOLETRA {
        get {
            return this.f_TOTALEFECTOPAGOLETRAFieldField;
        }
        set {
            this.f_TOTALEFECTOPAGOLETRAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_TOTALIMPMILLARLETRA1 {
        get {
            return this.f_TOTALIMPMILLARLETRA1FieldField;
        }
        set {
            this.f_TOTALIMPMILLARLETRA1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_TOTALIMPMILLARLETRA2 {
        get {
            return this.f_TOTALIMPMILLARLETRA2FieldField;
        }
        set {
            this.f_TOTALIMPMILLARLETRA2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_TOTALIMPMILLARLETRA3 {
        get {
            return this.f_TOTALIMPMILLARLETRA3FieldField;
        }
        set {
            this.f_TOTALIMPMILLARLETRA3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_TOTALIMPMILLARLETRA4 {
        get {
            return this.f_TOTALIMPMILLARLETRA4FieldField;
        }
        set {
            this.f_TOTALIMPMILLARLETRA4FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_TOTALIMPMILLARLETRA5 {
        get {
            return this.f_TOTALIMPMILLARLETRA5FieldField;
        }
        set {
            this.f_TOTALIMPMILLARLETRA5FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_TOTALLETRA {
        get {
            return this.f_TOTALLETRAFieldField;
        }
        set {
            this.f_TOTALLETRAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_TOTALLETRAING {
        get {
            return this.f_TOTALLETRAINGFieldField;
        }
        set {
            this.f_TOTALLETRAINGFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 Addendas.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public class AddendasMGW10010MGW10008Imagenes {
    
    private string e_RALVOTORFieldField;

    private string e_CBBFieldField;

    private string e_CEDULAEMPRESAFieldField;

    private string e_LOGOEMPRESAFieldField;

    private string i_RALVOTORFieldField;

    private string i_CBBFieldField;

    private string i_CEDULAEMPRESAFieldField;

    private string i_LOGOEMPRESAFieldField;

    private string valueFieldField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string E_RALVOTOR {
        get {
            return this.e_RALVOTORFieldField;
        }
        set {
            this.e_RALVOTORFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string E_CBB {
        get {
            return this.e_CBBFieldField;
        }
        set {
            this.e_CBBFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string E_CEDULAEMPRESA {
        get {
            return this.e_CEDULAEMPRESAFieldField;
        }
        set {
            this.e_CEDULAEMPRESAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string E_LOGOEMPRESA {
        get {
            return this.e_LOGOEMPRESAFieldField;
        }
        set {
            this.e_LOGOEMPRESAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string I_RALVOTOR {
        get {
            return this.i_RALVOTORFieldField;
        }
        set {
            this.i_RALVOTORFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string I_CBB {
        get {
            return this.i_CBBFieldField;
        }
        set {
            this.i_CBBFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string I_CEDULAEMPRESA {
        get {
            return this.i_CEDULAEMPRESAFieldField;
        }
        set {
            this.i_CEDULAEMPRESAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string I_LOGOEMPRESA {
        get {
            return this.i_LOGOEMPRESAFieldField;
        }
        set {
            this.i_LOGOEMPRESAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 ReportingServices.cs
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10008MGW10006 {        
    private string cCODIGOCONCEPTOFieldField;        
    private string cNOMBRECONCEPTOFieldField;        
    private string valueFieldField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCODIGOCONCEPTO {
        get {
            return this.cCODIGOCONCEPTOFieldField;
        }
        set {
            this.cCODIGOCONCEPTOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNOMBRECONCEPTO {
        get {
            return this.cNOMBRECONCEPTOFieldField;
        }
        set {
            this.cNOMBRECONCEPTOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 ReportingServices.cs
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10008MGW10007 {        
    private string cDESCRIPCIONFieldField;        
    private string valueFieldField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESCRIPCION {
        get {
            return this.cDESCRIPCIONFieldField;
        }
        set {
            this.cDESCRIPCIONFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 ReportingServices.cs
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10008MGW10009 {       
    private string cFECHAABONOCARGOFieldField;       
    private string cIMPORTEABONOFieldField;       
    private string cIMPORTECARGOFieldField;       
    private string valueFieldField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFECHAABONOCARGO {
        get {
            return this.cFECHAABONOCARGOFieldField;
        }
        set {
            this.cFECHAABONOCARGOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEABONO {
        get {
            return this.cIMPORTEABONOFieldField;
        }
        set {
            this.cIMPORTEABONOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTECARGO {
        get {
            return this.cIMPORTECARGOFieldField;
        }
        set {
            this.cIMPORTECARGOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 ReportingServices.cs
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10008MGW10034 {
    
    private string cNOMBREMONEDAFieldField;
    
    private string cPLURALFieldField;
    
    private string cSIMBOLOMONEDAFieldField;
    
    private string cSINGULARFieldField;
    
    private string valueFieldField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNOMBREMONEDA {
        get {
            return this.cNOMBREMONEDAFieldField;
        }
        set {
            this.cNOMBREMONEDAFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPLURAL {
        get {
            return this.cPLURALFieldField;
        }
        set {
            this.cPLURALFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CSIMBOLOMONEDA {
        get {
            return this.cSIMBOLOMONEDAFieldField;
        }
        set {
            this.cSIMBOLOMONEDAFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CSINGULAR {
        get {
            return this.cSINGULARFieldField;
        }
        set {
            this.cSINGULARFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 SOLRALIXAddendasReportes.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public partial class AddendasMGW10010MGW10008MGW10045 {
    
    private string cCADENAORIGINALFieldField;
    
    private string cCANTPARCIFieldField;
    
    private string cCONDIPAGOFieldField;
    
    private string cESTRADFieldField;
    
    private string cFECHATIMBRADOSATFieldField;
    
    private string cFINVIGFieldField;
    
    private string cHORAEMIFieldField;
    
    private string cIMPORTEIMPUESTOFieldField;
    
    private string cINIVIGFieldField;
    
    private string cLUGAREXPEFieldField;
    
    private string cMETODOPAGFieldField;
    
    private string cNOAPROBFieldField;
    
    private string cNOCERTIFICADOFieldField;
    
    private string cNOCERTIFICADOSATFieldField;
    
    private string cNOMBREIMPUESTOFieldField;
    
    private string cNUMCTAPAGFieldField;
    
    private string cNUMPARCIAFieldField;
    
    private string cSELLOFieldField;
    
    private string cSELLOSATFieldField;
    
    private string cSUBTOTALFieldField;
    
    private string cTASAFieldField;
    
    private string cTIPODECOMPROBANTEFieldField;
    
    private string cTOTALIMPUESTOSTRASLADADOSFieldField;
    
    private string cUUIDFieldField;
    
    private string fANIOAPROBACIONFieldField;
    
    private string fFORMADEPAGOFieldField;
    
    private string valueFieldField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCADENAORIGINAL {
        get {
            return this.cCADENAORIGINALFieldField;
        }
        set {
            this.cCADENAORIGINALFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCANTPARCI {
        get {
            return this.cCANTPARCIFieldField;
        }
        set {
            this.cCANTPARCIFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCONDIPAGO {
        get {
            return this.cCONDIPAGOFieldField;
        }
        set {
            this.cCONDIPAGOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CESTRAD {
        get {
            return this.cESTRADFieldField;
        }
        set {
            this.cESTRADFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFECHATIMBRADOSAT {
        get {
            return this.cFECHATIMBRADOSATFieldField;
        }
        set {
            this.cFECHATIMBRADOSATFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFINVIG {
        get {
            return this.cFINVIGFieldField;
        }
        set {
            this.cFINVIGFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CHORAEMI {
        get {
            return this.cHORAEMIFieldField;
        }
        set {
            this.cHORAEMIFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEIMPUESTO {
        get {
            return this.cIMPORTEIMPUESTOFieldField;
        }
        set {
            this.cIMPORTEIMPUESTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CINIVIG {
        get {
            return this.cINIVIGFieldField;
        }
        set {
            this.cINIVIGFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CLUGAREXPE {
        get {
            return this.cLUGAREXPEFieldField;
        }
        set {
            this.cLUGAREXPEFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CMETODOPAG {
        get {
            return this.cMETODOPAGFieldField;
        }
        set {
            this.cMETODOPAGFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNOAPROB {
        get {
            return this.cNOAPROBFieldField;
        }
        set {
            this.cNOAPROBFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNOCERTIFICADO {
        get {
            return this.cNOCERTIFICADOFieldField;
        }
        set {
            this.cNOCERTIFICADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNOCERTIFICADOSAT {
        get {
            return this.cNOCERTIFICADOSATFieldField;
        }
        set {
            this.cNOCERTIFICADOSATFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNOMBREIMPUESTO {
        get {
            return this.cNOMBREIMPUESTOFieldField;
        }
        set {
            this.cNOMBREIMPUESTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNUMCTAPAG {
        get {
            return this.cNUMCTAPAGFieldField;
        }
        set {
            this.cNUMCTAPAGFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNUMPARCIA {
        get {
            return this.cNUMPARCIAFieldField;
        }
        set {
            this.cNUMPARCIAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CSELLO {
        get {
            return this.cSELLOFieldField;
        }
        set {
            this.cSELLOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CSELLOSAT {
        get {
            return this.cSELLOSATFieldField;
        }
        set {
            this.cSELLOSATFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CSUBTOTAL {
        get {
            return this.cSUBTOTALFieldField;
        }
        set {
            this.cSUBTOTALFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTASA {
        get {
            return this.cTASAFieldField;
        }
        set {
            this.cTASAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTIPODECOMPROBANTE {
        get {
            return this.cTIPODECOMPROBANTEFieldField;
        }
        set {
            this.cTIPODECOMPROBANTEFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTOTALIMPUESTOSTRASLADADOS {
        get {
            return this.cTOTALIMPUESTOSTRASLADADOSFieldField;
        }
        set {
            this.cTOTALIMPUESTOSTRASLADADOSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CUUID {
        get {
            return this.cUUIDFieldField;
        }
        set {
            this.cUUIDFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FANIOAPROBACION {
        get {
            return this.fANIOAPROBACIONFieldField;
        }
        set {
            this.fANIOAPROBACIONFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FFORMADEPAGO {
        get {
            return this.fFORMADEPAGOFieldField;
        }
        set {
            this.fFORMADEPAGOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 SOLRALIXAddendasReportes.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public partial class AddendasMGW10010MGW10008NOM10000 {
    
    private string aPARTADOPOSTALFieldField;
    
    private string aPMATERNOREPRESENTANTEFieldField;
    
    private string aPPATERNOREPRESENTANTEFieldField;
    
    private string cODIGOPOSTALFieldField;
    
    private string dIRECCIONFieldField;
    
    private string fACTORNODEDUCEXENTOFieldField;
    
    private string fAXFieldField;
    
    private string fECHACONSTITUCIONFieldField;
    
    private string hOMOCLAVEFieldField;
    
    private string lOCALIDADFieldField;
    
    private string nOMBRECORTOFieldField;
    
    private string nOMBREFieldField;
    
    private string nOMBREREPRESENTANTEFieldField;
    
    private string pORCENTAJESUBSIDIOFieldField;
    
    private string rEGIMENFISCALFieldField;
    
    private string rEGISTROCAMARAFieldField;
    
    private string rEGISTROCOMISIONMIXTAFieldField;
    
    private string rEGISTROFONACOTFieldField;
    
    private string rEGISTROIMSSFieldField;
    
    private string rEGISTROINFONAVITFieldField;
    
    private string rEGISTROSSAFieldField;
    
    private string rFCFieldField;
    
    private string tELEFONO1FieldField;
    
    private string tELEFONO2FieldField;
    
    private string tELEFONO3FieldField;
    
    private string valueFieldField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string APARTADOPOSTAL {
        get {
            return this.aPARTADOPOSTALFieldField;
        }
        set {
            this.aPARTADOPOSTALFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string APMATERNOREPRESENTANTE {
        get {
            return this.aPMATERNOREPRESENTANTEFieldField;
        }
        set {
            this.aPMATERNOREPRESENTANTEFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string APPATERNOREPRESENTANTE {
        get {
            return this.aPPATERNOREPRESENTANTEFieldField;
        }
        set {
            this.aPPATERNOREPRESENTANTEFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CODIGOPOSTAL {
        get {
            return this.cODIGOPOSTALFieldField;
        }
        set {
            this.cODIGOPOSTALFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DIRECCION {
        get {
            return this.dIRECCIONFieldField;
        }
        set {
            this.dIRECCIONFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FACTORNODEDUCEXENTO {
        get {
            return this.fACTORNODEDUCEXENTOFieldField;
        }
        set {
            this.fACTORNODEDUCEXENTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FAX {
        get {
            return this.fAXFieldField;
        }
        set {
            this.fAXFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FECHACONSTITUCION {
        get {
            return this.fECHACONSTITUCIONFieldField;
        }
        set {
            this.fECHACONSTITUCIONFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string HOMOCLAVE {
        get {
            return this.hOMOCLAVEFieldField;
        }
        set {
            this.hOMOCLAVEFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string LOCALIDAD {
        get {
            return this.lOCALIDADFieldField;
        }
        set {
            this.lOCALIDADFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NOMBRECORTO {
        get {
            return this.nOMBRECORTOFieldField;
        }
        set {
            this.nOMBRECORTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NOMBRE {
        get {
            return this.nOMBREFieldField;
        }
        set {
            this.nOMBREFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NOMBREREPRESENTANTE {
        get {
            return this.nOMBREREPRESENTANTEFieldField;
        }
        set {
            this.nOMBREREPRESENTANTEFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PORCENTAJESUBSIDIO {
        get {
            return this.pORCENTAJESUBSIDIOFieldField;
        }
        set {
            this.pORCENTAJESUBSIDIOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string REGIMENFISCAL {
        get {
            return this.rEGIMENFISCALFieldField;
        }
        set {
            this.rEGIMENFISCALFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string REGISTROCAMARA {
        get {
            return this.rEGISTROCAMARAFieldField;
        }
        set {
            this.rEGISTROCAMARAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string REGISTROCOMISIONMIXTA {
        get {
            return this.rEGISTROCOMISIONMIXTAFieldField;
        }
        set {
            this.rEGISTROCOMISIONMIXTAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string REGISTROFONACOT {
        get {
            return this.rEGISTROFONACOTFieldField;
        }
        set {
            this.rEGISTROFONACOTFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string REGISTROIMSS {
        get {
            return this.rEGISTROIMSSFieldField;
        }
        set {
            this.rEGISTROIMSSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string REGISTROINFONAVIT {
        get {
            return this.rEGISTROINFONAVITFieldField;
        }
        set {
            this.rEGISTROINFONAVITFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string REGISTROSSA {
        get {
            return this.rEGISTROSSAFieldField;
        }
        set {
            this.rEGISTROSSAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RFC {
        get {
            return this.rFCFieldField;
        }
        set {
            this.rFCFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TELEFONO1 {
        get {
            return this.tELEFONO1FieldField;
        }
        set {
            this.tELEFONO1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TELEFONO2 {
        get {
            return this.tELEFONO2FieldField;
        }
        set {
            this.tELEFONO2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TELEFONO3 {
        get {
            return this.tELEFONO3FieldField;
        }
        set {
            this.tELEFONO3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 Reference.NOMTables.cs
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public class AddendasMGW10010MGW10008NOM10002 {
    
    private string cFINBIMESTREIMSSFieldField;
    
    private string cINICIOBIMESTREIMSSFieldField;
    
    private string dIASDEPAGOFieldField;
    
    private string eJERCICIOFieldField;
    
    private string fECHAFINFieldField;
    
    private string fECHAINICIOFieldField;
    
    private string fINEJERCICIOFieldField;
    
    private string fINMESFieldField;
    
    private string iNICIOEJERCICIOFieldField;
    
    private string iNICIOMESFieldField;
    
    private string mESFieldField;
    
    private string nUMEROPERIODOFieldField;
    
    private string sEPTIMOSFieldField;
    
    private string valueFieldField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFINBIMESTREIMSS {
        get {
            return this.cFINBIMESTREIMSSFieldField;
        }
        set {
            this.cFINBIMESTREIMSSFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CINICIOBIMESTREIMSS {
        get {
            return this.cINICIOBIMESTREIMSSFieldField;
        }
        set {
            this.cINICIOBIMESTREIMSSFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DIASDEPAGO {
        get {
            return this.dIASDEPAGOFieldField;
        }
        set {
            this.dIASDEPAGOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string EJERCICIO {
        get {
            return this.eJERCICIOFieldField;
        }
        set {
            this.eJERCICIOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FECHAFIN {
        get {
            return this.fECHAFINFieldField;
        }
        set {
            this.fECHAFINFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FECHAINICIO {
        get {
            return this.fECHAINICIOFieldField;
        }
        set {
            this.fECHAINICIOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FINEJERCICIO {
        get {
            return this.fINEJERCICIOFieldField;
        }
        set {
            this.fINEJERCICIOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FINMES {
        get {
            return this.fINMESFieldField;
        }
        set {
            this.fINMESFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string INICIOEJERCICIO {
        get {
            return this.iNICIOEJERCICIOFieldField;
        }
        set {
            this.iNICIOEJERCICIOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string INICIOMES {
        get {
            return this.iNICIOMESFieldField;
        }
        set {
            this.iNICIOMESFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string MES {
        get {
            return this.mESFieldField;
        }
        set {
            this.mESFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NUMEROPERIODO {
        get {
            return this.nUMEROPERIODOFieldField;
        }
        set {
            this.nUMEROPERIODOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SEPTIMOS {
        get {
            return this.sEPTIMOSFieldField;
        }
        set {
            this.sEPTIMOSFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 Reference.NOMTables.cs
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public class AddendasMGW10010MGW10008NOM10003 {
    
    private string bENEFICIARIOFieldField;
    
    private string dESCRIPCIONFieldField;
    
    private string nUMERODEPARTAMENTOFieldField;
    
    private string valueFieldField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BENEFICIARIO {
        get {
            return this.bENEFICIARIOFieldField;
        }
        set {
            this.bENEFICIARIOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DESCRIPCION {
        get {
            return this.dESCRIPCIONFieldField;
        }
        set {
            this.dESCRIPCIONFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NUMERODEPARTAMENTO {
        get {
            return this.nUMERODEPARTAMENTOFieldField;
        }
        set {
            this.nUMERODEPARTAMENTOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 Reference.NOMTables.cs
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public class AddendasMGW10010MGW10008NOM10023 {
    
    private string dIASDELPERIODOFieldField;
    
    private string eJERCICIOFieldField;
    
    private string nOMBRETIPOPERIODOFieldField;
    
    private string valueFieldField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DIASDELPERIODO {
        get {
            return this.dIASDELPERIODOFieldField;
        }
        set {
            this.dIASDELPERIODOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string EJERCICIO {
        get {
            return this.eJERCICIOFieldField;
        }
        set {
            this.eJERCICIOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NOMBRETIPOPERIODO {
        get {
            return this.nOMBRETIPOPERIODOFieldField;
        }
        set {
            this.nOMBRETIPOPERIODOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 Reference.NOMTables.cs
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public class AddendasMGW10010MGW10008NOM10032 {
    
    private string dESCRIPCIONFieldField;
    
    private string nUMEROHORASFieldField;
    
    private string nUMEROTURNOFieldField;
    
    private string valueFieldField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DESCRIPCION {
        get {
            return this.dESCRIPCIONFieldField;
        }
        set {
            this.dESCRIPCIONFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NUMEROHORAS {
        get {
            return this.nUMEROHORASFieldField;
        }
        set {
            this.nUMEROHORASFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NUMEROTURNO {
        get {
            return this.nUMEROTURNOFieldField;
        }
        set {
            this.nUMEROTURNOFieldField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 AddendasMGW10010MGW10008NOM10043.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public class AddendasMGW10010MGW10008NOM10043 {
    
    private string dIASANTIGUEDADFieldField;
    
    private string eNVIADOFieldField;
    
    private string fECHAEMISIONFieldField;
    
    private string fECHAFINALPAGOFieldField;
    
    private string fECHAINICIALPAGOFieldField;
    
    private string fECHAINICIORELLABORALFieldField;
    
    private string fECHAPAGOFieldField;
    
    private string gUIDDOCUMENTODSLFieldField;
    
    private string gUIDDOCUMENTOFieldField;
    
    private string nUMDIASPAGADOSFieldField;
    
    private string sBCFieldField;
    
    private string valueFieldField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DIASANTIGUEDAD {
        get {
            return this.dIASANTIGUEDADFieldField;
        }
        set {
            this.dIASANTIGUEDADFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ENVIADO {
        get {
            return this.eNVIADOFieldField;
        }
        set {
            this.eNVIADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FECHAEMISION {
        get {
            return this.fECHAEMISIONFieldField;
        }
        set {
            this.fECHAEMISIONFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FECHAFINALPAGO {
        get {
            return this.fECHAFINALPAGOFieldField;
        }
        set {
            this.fECHAFINALPAGOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FECHAINICIALPAGO {
        get {
            return this.fECHAINICIALPAGOFieldField;
        }
        set {
            this.fECHAINICIALPAGOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FECHAINICIORELLABORAL {
        get {
            return this.fECHAINICIORELLABORALFieldField;
        }
        set {
            this.fECHAINICIORELLABORALFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FECHAPAGO {
        get {
            return this.fECHAPAGOFieldField;
        }
        set {
            this.fECHAPAGOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string GUIDDOCUMENTODSL {
        get {
            return this.gUIDDOCUMENTODSLFieldField;
        }
        set {
            this.gUIDDOCUMENTODSLFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string GUIDDOCUMENTO {
        get {
            return this.gUIDDOCUMENTOFieldField;
        }
        set {
            this.gUIDDOCUMENTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NUMDIASPAGADOS {
        get {
            return this.nUMDIASPAGADOSFieldField;
        }
        set {
            this.nUMDIASPAGADOSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SBC {
        get {
            return this.sBCFieldField;
        }
        set {
            this.sBCFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 AddendasMGW10010MGW10008NOMFUNCIONES.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public class AddendasMGW10010MGW10008NOMFUNCIONES {
    
    private string f_ATRBFieldField;
    
    private string f_ATRYFieldField;
    
    private string f_CASTFieldField;
    
    private string f_ENFGFieldField;
    
    private string f_ESNETOREPORTADOFieldField;
    
    private string f_FINJFieldField;
    
    private string f_HE1FieldField;
    
    private string f_HE2FieldField;
    
    private string f_HE3FieldField;
    
    private string f_HE4FieldField;
    
    private string f_HE5FieldField;
    
    private string f_INCFieldField;
    
    private string f_MATFieldField;
    
    private string f_NETOFieldField;
    
    private string f_PCSFieldField;
    
    private string f_PSSFieldField;
    
    private string f_RETFieldField;
    
    private string f_TOTALDEDUCCIONESFieldField;
    
    private string f_TOTALHORASTRABAJADASFieldField;
    
    private string f_TOTALPERCEPCIONESFieldField;
    
    private string valueFieldField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_ATRB {
        get {
            return this.f_ATRBFieldField;
        }
        set {
            this.f_ATRBFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_ATRY {
        get {
            return this.f_ATRYFieldField;
        }
        set {
            this.f_ATRYFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CAST {
        get {
            return this.f_CASTFieldField;
        }
        set {
            this.f_CASTFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_ENFG {
        get {
            return this.f_ENFGFieldField;
        }
        set {
            this.f_ENFGFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_ESNETOREPORTADO {
        get {
            return this.f_ESNETOREPORTADOFieldField;
        }
        set {
            this.f_ESNETOREPORTADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_FINJ {
        get {
            return this.f_FINJFieldField;
        }
        set {
            this.f_FINJFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_HE1 {
        get {
            return this.f_HE1FieldField;
        }
        set {
            this.f_HE1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_HE2 {
        get {
            return this.f_HE2FieldField;
        }
        set {
            this.f_HE2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_HE3 {
        get {
            return this.f_HE3FieldField;
        }
        set {
            this.f_HE3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_HE4 {
        get {
            return this.f_HE4FieldField;
        }
        set {
            this.f_HE4FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_HE5 {
        get {
            return this.f_HE5FieldField;
        }
        set {
            this.f_HE5FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_INC {
        get {
            return this.f_INCFieldField;
        }
        set {
            this.f_INCFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_MAT {
        get {
            return this.f_MATFieldField;
        }
        set {
            this.f_MATFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NETO {
        get {
            return this.f_NETOFieldField;
        }
        set {
            this.f_NETOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_PCS {
        get {
            return this.f_PCSFieldField;
        }
        set {
            this.f_PCSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_PSS {
        get {
            return this.f_PSSFieldField;
        }
        set {
            this.f_PSSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_RET {
        get {
            return this.f_RETFieldField;
        }
        set {
            this.f_RETFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_TOTALDEDUCCIONES {
        get {
            return this.f_TOTALDEDUCCIONESFieldField;
        }
        set {
            this.f_TOTALDEDUCCIONESFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_TOTALHORASTRABAJADAS {
        get {
            return this.f_TOTALHORASTRABAJADASFieldField;
        }
        set {
            this.f_TOTALHORASTRABAJADASFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_TOTALPERCEPCIONES {
        get {
            return this.f_TOTALPERCEPCIONESFieldField;
        }
        set {
            this.f_TOTALPERCEPCIONESFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 AddendasMGW10010MGW10010.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public class AddendasMGW10010MGW10010 {
    
    private string cCONTADORPAGINAFieldField;
    
    private string cCOPIAFieldField;
    
    private string cCOSTOCAPTURADOFieldField;
    
    private string cDESCUENTO1FieldField;
    
    private string cDESCUENTO2FieldField;
    
    private string cDESCUENTO3FieldField;
    
    private string cDESCUENTO4FieldField;
    
    private string cDESCUENTO5FieldField;
    
    private string cDESCUENTOPRONTOPAGOFieldField;
    
    private string cFECHAEXTRAFieldField;
    
    private string cFECHAFieldField;
    
    private string cGTOMOVTOFieldField;
    
    private string cIDDOCUMENTOFieldField;
    
    private string cIDDOCUMENTOREPORTEPAGINAFieldField;
    
    private string cIDPRODUCTOFieldField;
    
    private string cIMPORTEEXTRA1FieldField;
    
    private string cIMPORTEEXTRA2FieldField;
    
    private string cIMPORTEEXTRA3FieldField;
    
    private string cIMPORTEEXTRA4FieldField;
    
    private string cIMPUESTO1FieldField;
    
    private string cIMPUESTO2FieldField;
    
    private string cIMPUESTO3FieldField;
    
    private string cNETOFieldField;
    
    private string cNUMEROMOVIMIENTOFieldField;
    
    private string cOBSERVAMOVFieldField;
    
    private string cPORCENTAJEDESCUENTO1FieldField;
    
    private string cPORCENTAJEDESCUENTO2FieldField;
    
    private string cPORCENTAJEDESCUENTO3FieldField;
    
    private string cPORCENTAJEDESCUENTO4FieldField;
    
    private string cPORCENTAJEDESCUENTO5FieldField;
    
    private string cPORCENTAJEIMPUESTO1FieldField;
    
    private string cPORCENTAJEIMPUESTO2FieldField;
    
    private string cPORCENTAJEIMPUESTO3FieldField;
    
    private string cPORCENTAJERETENCION1FieldField;
    
    private string cPORCENTAJERETENCION2FieldField;
    
    private string cPRECIOCAPTURADOFieldField;
    
    private string cREFERENCIAFieldField;
    
    private string cRETENCION1FieldField;
    
    private string cRETENCION2FieldField;
    
    private string cSCMOVTOFieldField;
    
    private string cTEXTOEXTRA1FieldField;
    
    private string cTEXTOEXTRA2FieldField;
    
    private string cTEXTOEXTRA3FieldField;
    
    private string cTOTALFieldField;
    
    private string cTOTALPAGINASFieldField;
    
    private string cUNIDADESCAPTURADASFieldField;
    
    private string cUNIDADESFieldField;
    
    private string cUNIDADESNCFieldField;
    
    private string cUNIDADESPEDIDASFieldField;
    
    private AddendasMGW10010MGW10010Caracteristica[] caracteristicaFieldField;
    
    private string fALMACENDESTINOFieldField;
    
    private string fDOCUMENTODESTINOFieldField;
    
    private string fPORCTASAIVAFieldField;
    
    private AddendasMGW10010MGW10010FuncionesSD funcionesSDFieldField;
    
    private AddendasMGW10010MGW10010Lote[] loteFieldField;
    
    private AddendasMGW10010MGW10010MGW10000 mGW10000FieldField;
    
    private AddendasMGW10010MGW10010MGW10003 mGW10003FieldField;
    
    private AddendasMGW10010MGW10010MGW10005 mGW10005FieldField;
    
    private AddendasMGW10010MGW10010MGW10020 mGW10020FieldField;
    
    private AddendasMGW10010MGW10010MGW10025 mGW10025FieldField;
    
    private AddendasMGW10010MGW10010MGW10032 mGW10032FieldField;
    
    private AddendasMGW10010MGW10010MGWFACIVA mGWFACIVAFieldField;
    
    private AddendasMGW10010MGW10010MGWFUNIVA mGWFUNIVAFieldField;
    
    private AddendasMGW10010MGW10010Pedimento[] pedimentoFieldField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCONTADORPAGINA {
        get {
            return this.cCONTADORPAGINAFieldField;
        }
        set {
            this.cCONTADORPAGINAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCOPIA {
        get {
            return this.cCOPIAFieldField;
        }
        set {
            this.cCOPIAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCOSTOCAPTURADO {
        get {
            return this.cCOSTOCAPTURADOFieldField;
        }
        set {
            this.cCOSTOCAPTURADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESCUENTO1 {
        get {
            return this.cDESCUENTO1FieldField;
        }
        set {
            this.cDESCUENTO1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESCUENTO2 {
        get {
            return this.cDESCUENTO2FieldField;
        }
        set {
            this.cDESCUENTO2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESCUENTO3 {
        get {
            return this.cDESCUENTO3FieldField;
        }
        set {
            this.cDESCUENTO3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESCUENTO4 {
        get {
            return this.cDESCUENTO4FieldField;
        }
        set {
            this.cDESCUENTO4FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESCUENTO5 {
        get {
            return this.cDESCUENTO5FieldField;
        }
        set {
            this.cDESCUENTO5FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESCUENTOPRONTOPAGO {
        get {
            return this.cDESCUENTOPRONTOPAGOFieldField;
        }
        set {
            this.cDESCUENTOPRONTOPAGOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFECHAEXTRA {
        get {
            return this.cFECHAEXTRAFieldField;
        }
        set {
            this.cFECHAEXTRAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFECHA {
        get {
            return this.cFECHAFieldField;
        }
        set {
            this.cFECHAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CGTOMOVTO {
        get {
            return this.cGTOMOVTOFieldField;
        }
        set {
            this.cGTOMOVTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIDDOCUMENTO {
        get {
            return this.cIDDOCUMENTOFieldField;
        }
        set {
            this.cIDDOCUMENTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIDDOCUMENTOREPORTEPAGINA {
        get {
            return this.cIDDOCUMENTOREPORTEPAGINAFieldField;
        }
        set {
            this.cIDDOCUMENTOREPORTEPAGINAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIDPRODUCTO {
        get {
            return this.cIDPRODUCTOFieldField;
        }
        set {
            this.cIDPRODUCTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA1 {
        get {
            return this.cIMPORTEEXTRA1FieldField;
        }
        set {
            this.cIMPORTEEXTRA1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA2 {
        get {
            return this.cIMPORTEEXTRA2FieldField;
        }
        set {
            this.cIMPORTEEXTRA2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA3 {
        get {
            return this.cIMPORTEEXTRA3FieldField;
        }
        set {
            this.cIMPORTEEXTRA3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA4 {
        get {
            return this.cIMPORTEEXTRA4FieldField;
        }
        set {
            this.cIMPORTEEXTRA4FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPUESTO1 {
        get {
            return this.cIMPUESTO1FieldField;
        }
        set {
            this.cIMPUESTO1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPUESTO2 {
        get {
            return this.cIMPUESTO2FieldField;
        }
        set {
            this.cIMPUESTO2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPUESTO3 {
        get {
            return this.cIMPUESTO3FieldField;
        }
        set {
            this.cIMPUESTO3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNETO {
        get {
            return this.cNETOFieldField;
        }
        set {
            this.cNETOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNUMEROMOVIMIENTO {
        get {
            return this.cNUMEROMOVIMIENTOFieldField;
        }
        set {
            this.cNUMEROMOVIMIENTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string COBSERVAMOV {
        get {
            return this.cOBSERVAMOVFieldField;
        }
        set {
            this.cOBSERVAMOVFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJEDESCUENTO1 {
        get {
            return this.cPORCENTAJEDESCUENTO1FieldField;
        }
        set {
            this.cPORCENTAJEDESCUENTO1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJEDESCUENTO2 {
        get {
            return this.cPORCENTAJEDESCUENTO2FieldField;
        }
        set {
            this.cPORCENTAJEDESCUENTO2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJEDESCUENTO3 {
        get {
            return this.cPORCENTAJEDESCUENTO3FieldField;
        }
        set {
            this.cPORCENTAJEDESCUENTO3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJEDESCUENTO4 {
        get {
            return this.cPORCENTAJEDESCUENTO4FieldField;
        }
        set {
            this.cPORCENTAJEDESCUENTO4FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJEDESCUENTO5 {
        get {
            return this.cPORCENTAJEDESCUENTO5FieldField;
        }
        set {
            this.cPORCENTAJEDESCUENTO5FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJEIMPUESTO1 {
        get {
            return this.cPORCENTAJEIMPUESTO1FieldField;
        }
        set {
            this.cPORCENTAJEIMPUESTO1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJEIMPUESTO2 {
        get {
            return this.cPORCENTAJEIMPUESTO2FieldField;
        }
        set {
            this.cPORCENTAJEIMPUESTO2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJEIMPUESTO3 {
        get {
            return this.cPORCENTAJEIMPUESTO3FieldField;
        }
        set {
            this.cPORCENTAJEIMPUESTO3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJERETENCION1 {
        get {
            return this.cPORCENTAJERETENCION1FieldField;
        }
        set {
            this.cPORCENTAJERETENCION1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPORCENTAJERETENCION2 {
        get {
            return this.cPORCENTAJERETENCION2FieldField;
        }
        set {
            this.cPORCENTAJERETENCION2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIOCAPTURADO {
        get {
            return this.cPRECIOCAPTURADOFieldField;
        }
        set {
            this.cPRECIOCAPTURADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CREFERENCIA {
        get {
            return this.cREFERENCIAFieldField;
        }
        set {
            this.cREFERENCIAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CRETENCION1 {
        get {
            return this.cRETENCION1FieldField;
        }
        set {
            this.cRETENCION1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CRETENCION2 {
        get {
            return this.cRETENCION2FieldField;
        }
        set {
            this.cRETENCION2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CSCMOVTO {
        get {
            return this.cSCMOVTOFieldField;
        }
        set {
            this.cSCMOVTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTEXTOEXTRA1 {
        get {
            return this.cTEXTOEXTRA1FieldField;
        }
        set {
            this.cTEXTOEXTRA1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTEXTOEXTRA2 {
        get {
            return this.cTEXTOEXTRA2FieldField;
        }
        set {
            this.cTEXTOEXTRA2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTEXTOEXTRA3 {
        get {
            return this.cTEXTOEXTRA3FieldField;
        }
        set {
            this.cTEXTOEXTRA3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTOTAL {
        get {
            return this.cTOTALFieldField;
        }
        set {
            this.cTOTALFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTOTALPAGINAS {
        get {
            return this.cTOTALPAGINASFieldField;
        }
        set {
            this.cTOTALPAGINASFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CUNIDADESCAPTURADAS {
        get {
            return this.cUNIDADESCAPTURADASFieldField;
        }
        set {
            this.cUNIDADESCAPTURADASFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CUNIDADES {
        get {
            return this.cUNIDADESFieldField;
        }
        set {
            this.cUNIDADESFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CUNIDADESNC {
        get {
            return this.cUNIDADESNCFieldField;
        }
        set {
            this.cUNIDADESNCFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CUNIDADESPEDIDAS {
        get {
            return this.cUNIDADESPEDIDASFieldField;
        }
        set {
            this.cUNIDADESPEDIDASFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Caracteristica")]
    public AddendasMGW10010MGW10010Caracteristica[] Caracteristica {
        get {
            return this.caracteristicaFieldField;
        }
        set {
            this.caracteristicaFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FALMACENDESTINO {
        get {
            return this.fALMACENDESTINOFieldField;
        }
        set {
            this.fALMACENDESTINOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FDOCUMENTODESTINO {
        get {
            return this.fDOCUMENTODESTINOFieldField;
        }
        set {
            this.fDOCUMENTODESTINOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FPORCTASAIVA {
        get {
            return this.fPORCTASAIVAFieldField;
        }
        set {
            this.fPORCTASAIVAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010MGW10010FuncionesSD FuncionesSD {
        get {
            return this.funcionesSDFieldField;
        }
        set {
            this.funcionesSDFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Lote")]
    public AddendasMGW10010MGW10010Lote[] Lote {
        get {
            return this.loteFieldField;
        }
        set {
            this.loteFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010MGW10010MGW10000 MGW10000 {
        get {
            return this.mGW10000FieldField;
        }
        set {
            this.mGW10000FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010MGW10010MGW10003 MGW10003 {
        get {
            return this.mGW10003FieldField;
        }
        set {
            this.mGW10003FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010MGW10010MGW10005 MGW10005 {
        get {
            return this.mGW10005FieldField;
        }
        set {
            this.mGW10005FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010MGW10010MGW10020 MGW10020 {
        get {
            return this.mGW10020FieldField;
        }
        set {
            this.mGW10020FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010MGW10010MGW10025 MGW10025 {
        get {
            return this.mGW10025FieldField;
        }
        set {
            this.mGW10025FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010MGW10010MGW10032 MGW10032 {
        get {
            return this.mGW10032FieldField;
        }
        set {
            this.mGW10032FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010MGW10010MGWFACIVA MGWFACIVA {
        get {
            return this.mGWFACIVAFieldField;
        }
        set {
            this.mGWFACIVAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public AddendasMGW10010MGW10010MGWFUNIVA MGWFUNIVA {
        get {
            return this.mGWFUNIVAFieldField;
        }
        set {
            this.mGWFUNIVAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Pedimento")]
    public AddendasMGW10010MGW10010Pedimento[] Pedimento {
        get {
            return this.pedimentoFieldField;
        }
        set {
            this.pedimentoFieldField = value;
        }
    }
}

// from 046 Reference.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010CFDADUANERA {
    
    private string aDUANAFieldField;
    
    private string fECHAFieldField;
    
    private string nUMEROFieldField;
    
    private string valueFieldField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ADUANA {
        get {
            return this.aDUANAFieldField;
        }
        set {
            this.aDUANAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FECHA {
        get {
            return this.fECHAFieldField;
        }
        set {
            this.fECHAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NUMERO {
        get {
            return this.nUMEROFieldField;
        }
        set {
            this.nUMEROFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 DalrirenReportingServices.cs
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010CFDCONCEPTOS {
}

// from 046 TorvoTo_ReportingServices_DalrirenReportingServices.Designer.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010CFDEDUCATIVAS {
    
    private string aUTRVOEFieldField;
    
    private string cURPFieldField;
    
    private string nIVELEDUCATIVOFieldField;
    
    private string nOMBREALUMNOFieldField;
    
    private string rFCPAGOFieldField;
    
    private string vERSIONFieldField;
    
    private string valueFieldField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string AUTRVOE {
        get {
            return this.aUTRVOEFieldField;
        }
        set {
            this.aUTRVOEFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CURP {
        get {
            return this.cURPFieldField;
        }
        set {
            this.cURPFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NIVELEDUCATIVO {
        get {
            return this.nIVELEDUCATIVOFieldField;
        }
        set {
            this.nIVELEDUCATIVOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NOMBREALUMNO {
        get {
            return this.nOMBREALUMNOFieldField;
        }
        set {
            this.nOMBREALUMNOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RFCPAGO {
        get {
            return this.rFCPAGOFieldField;
        }
        set {
            this.rFCPAGOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string VERSION {
        get {
            return this.vERSIONFieldField;
        }
        set {
            this.vERSIONFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 TorvoTo_ReportingServices_DalrirenReportingServices.Designer.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010CFDPRERDIAL {
    
    private string cUENTAPREDIALFieldField;
    
    private string valueFieldField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CUENTAPREDIAL {
        get {
            return this.cUENTAPREDIALFieldField;
        }
        set {
            this.cUENTAPREDIALFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 TorvoTo_ReportingServices_DalrirenReportingServices.Designer.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010CFDVEHICULOS {
    
    private string aDUANAFieldField;
    
    private string cANTIDADFieldField;
    
    private string cLAVEVEHICULARFieldField;
    
    private string dESCRIPCIONFieldField;
    
    private string fECHAFieldField;
    
    private string iMPORTEFieldField;
    
    private string iNFORMACIONADUANERAFieldField;
    
    private string nOIDENTIFICACIONFieldField;
    
    private string nUMEROFieldField;
    
    private string uNIDADFieldField;
    
    private string vALORUNITARIOFieldField;
    
    private string vERSIONFieldField;
    
    private string valueFieldField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ADUANA {
        get {
            return this.aDUANAFieldField;
        }
        set {
            this.aDUANAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CANTIDAD {
        get {
            return this.cANTIDADFieldField;
        }
        set {
            this.cANTIDADFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CLAVEVEHICULAR {
        get {
            return this.cLAVEVEHICULARFieldField;
        }
        set {
            this.cLAVEVEHICULARFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DESCRIPCION {
        get {
            return this.dESCRIPCIONFieldField;
        }
        set {
            this.dESCRIPCIONFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FECHA {
        get {
            return this.fECHAFieldField;
        }
        set {
            this.fECHAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string IMPORTE {
        get {
            return this.iMPORTEFieldField;
        }
        set {
            this.iMPORTEFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string INFORMACIONADUANERA {
        get {
            return this.iNFORMACIONADUANERAFieldField;
        }
        set {
            this.iNFORMACIONADUANERAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NOIDENTIFICACION {
        get {
            return this.nOIDENTIFICACIONFieldField;
        }
        set {
            this.nOIDENTIFICACIONFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NUMERO {
        get {
            return this.nUMEROFieldField;
        }
        set {
            this.nUMEROFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string UNIDAD {
        get {
            return this.uNIDADFieldField;
        }
        set {
            this.uNIDADFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string VALORUNITARIO {
        get {
            return this.vALORUNITARIOFieldField;
        }
        set {
            this.vALORUNITARIOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string VERSION {
        get {
            return this.vERSIONFieldField;
        }
        set {
            this.vERSIONFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 ReportingServices_References.cs
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class AddendasMGW10010Caracteristica : object
{

    private string f_CARACTABREVIAMOVTO1FieldField;
    private string f_CARACTABREVIAMOVTO2FieldField;
    private string f_CARACTABREVIAMOVTO3FieldField;
    private string f_CARACTERISTICAMOVTO1FieldField;
    private string f_CARACTERISTICAMOVTO2FieldField;
    private string f_CARACTERISTICAMOVTO3FieldField;
    private string f_CARACTERISTICAUNIDADESFieldField;
    private string valueFieldField;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTABREVIAMOVTO1
    {
        get
        {
            return this.f_CARACTABREVIAMOVTO1FieldField;
        }
        set
        {
            this.f_CARACTABREVIAMOVTO1FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTABREVIAMOVTO2
    {
        get
        {
            return this.f_CARACTABREVIAMOVTO2FieldField;
        }
        set
        {
            this.f_CARACTABREVIAMOVTO2FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTABREVIAMOVTO3
    {
        get
        {
            return this.f_CARACTABREVIAMOVTO3FieldField;
        }
        set
        {
            this.f_CARACTABREVIAMOVTO3FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTERISTICAMOVTO1
    {
        get
        {
            return this.f_CARACTERISTICAMOVTO1FieldField;
        }
        set
        {
            this.f_CARACTERISTICAMOVTO1FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTERISTICAMOVTO2
    {
        get
        {
            return this.f_CARACTERISTICAMOVTO2FieldField;
        }
        set
        {
            this.f_CARACTERISTICAMOVTO2FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTERISTICAMOVTO3
    {
        get
        {
            return this.f_CARACTERISTICAMOVTO3FieldField;
        }
        set
        {
            this.f_CARACTERISTICAMOVTO3FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTERISTICAUNIDADES
    {
        get
        {
            return this.f_CARACTERISTICAUNIDADESFieldField;
        }
        set
        {
            this.f_CARACTERISTICAUNIDADESFieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value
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

// from 046 ReportingServices_References.cs
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class AddendasMGW10010Lote : object
{

    private string f_FECHACAD_LOTEFieldField;
    private string f_FECHAFAB_LOTEFieldField;
    private string f_NUMERO_LOTEFieldField;
    private string valueFieldField;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_FECHACAD_LOTE
    {
        get
        {
            return this.f_FECHACAD_LOTEFieldField;
        }
        set
        {
            this.f_FECHACAD_LOTEFieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_FECHAFAB_LOTE
    {
        get
        {
            return this.f_FECHAFAB_LOTEFieldField;
        }
        set
        {
            this.f_FECHAFAB_LOTEFieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NUMERO_LOTE
    {
        get
        {
            return this.f_NUMERO_LOTEFieldField;
        }
        set
        {
            this.f_NUMERO_LOTEFieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value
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

// from 046 ReportingServices_References.cs
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class AddendasMGW10010MGW10005 : object
{

    private string cCODALTERNFieldField;
    private string cCODIGOPRODUCTOFieldField;
    private string cCOMCOBROEXCEPPRODUCTOFieldField;
    private string cCOMVENTAEXCEPPRODUCTOFieldField;
    private string cCOSTOESTANDARFieldField;
    private string cCTAPREDFieldField;
    private string cDESCCORTAFieldField;
    private string cDESCRIPCIONPRODUCTOFieldField;
    private string cDESGLOSAI2FieldField;
    private string cFECHAEXTRAFieldField;
    private string cFOTOPRODUCTOFieldField;
    private string cIDUNIXMLFieldField;
    private string cIMPORTEEXTRA1FieldField;
    private string cIMPORTEEXTRA2FieldField;
    private string cIMPORTEEXTRA3FieldField;
    private string cIMPORTEEXTRA4FieldField;
    private string cIMPUESTO1FieldField;
    private string cIMPUESTO2FieldField;
    private string cIMPUESTO3FieldField;
    private string cNOMALTERNFieldField;
    private string cNOMBREPRODUCTOFieldField;
    private string cPRECIO10FieldField;
    private string cPRECIO1FieldField;
    private string cPRECIO2FieldField;
    private string cPRECIO3FieldField;
    private string cPRECIO4FieldField;
    private string cPRECIO5FieldField;
    private string cPRECIO6FieldField;
    private string cPRECIO7FieldField;
    private string cPRECIO8FieldField;
    private string cPRECIO9FieldField;
    private string cTEXTOEXTRA1FieldField;
    private string cTEXTOEXTRA2FieldField;
    private string cTEXTOEXTRA3FieldField;
    private string fCODPRODPROVFieldField;
    private string valueFieldField;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCODALTERN
    {
        get
        {
            return this.cCODALTERNFieldField;
        }
        set
        {
            this.cCODALTERNFieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCODIGOPRODUCTO
    {
        get
        {
            return this.cCODIGOPRODUCTOFieldField;
        }
        set
        {
            this.cCODIGOPRODUCTOFieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCOMCOBROEXCEPPRODUCTO
    {
        get
        {
            return this.cCOMCOBROEXCEPPRODUCTOFieldField;
        }
        set
        {
            this.cCOMCOBROEXCEPPRODUCTOFieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCOMVENTAEXCEPPRODUCTO
    {
        get
        {
            return this.cCOMVENTAEXCEPPRODUCTOFieldField;
        }
        set
        {
            this.cCOMVENTAEXCEPPRODUCTOFieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCOSTOESTANDAR
    {
        get
        {
            return this.cCOSTOESTANDARFieldField;
        }
        set
        {
            this.cCOSTOESTANDARFieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCTAPRED
    {
        get
        {
            return this.cCTAPREDFieldField;
        }
        set
        {
            this.cCTAPREDFieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESCCORTA
    {
        get
        {
            return this.cDESCCORTAFieldField;
        }
        set
        {
            this.cDESCCORTAFieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESCRIPCIONPRODUCTO
    {
        get
        {
            return this.cDESCRIPCIONPRODUCTOFieldField;
        }
        set
        {
            this.cDESCRIPCIONPRODUCTOFieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESGLOSAI2
    {
        get
        {
            return this.cDESGLOSAI2FieldField;
        }
        set
        {
            this.cDESGLOSAI2FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFECHAEXTRA
    {
        get
        {
            return this.cFECHAEXTRAFieldField;
        }
        set
        {
            this.cFECHAEXTRAFieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFOTOPRODUCTO
    {
        get
        {
            return this.cFOTOPRODUCTOFieldField;
        }
        set
        {
            this.cFOTOPRODUCTOFieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIDUNIXML
    {
        get
        {
            return this.cIDUNIXMLFieldField;
        }
        set
        {
            this.cIDUNIXMLFieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA1
    {
        get
        {
            return this.cIMPORTEEXTRA1FieldField;
        }
        set
        {
            this.cIMPORTEEXTRA1FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA2
    {
        get
        {
            return this.cIMPORTEEXTRA2FieldField;
        }
        set
        {
            this.cIMPORTEEXTRA2FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA3
    {
        get
        {
            return this.cIMPORTEEXTRA3FieldField;
        }
        set
        {
            this.cIMPORTEEXTRA3FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA4
    {
        get
        {
            return this.cIMPORTEEXTRA4FieldField;
        }
        set
        {
            this.cIMPORTEEXTRA4FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPUESTO1
    {
        get
        {
            return this.cIMPUESTO1FieldField;
        }
        set
        {
            this.cIMPUESTO1FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPUESTO2
    {
        get
        {
            return this.cIMPUESTO2FieldField;
        }
        set
        {
            this.cIMPUESTO2FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPUESTO3
    {
        get
        {
            return this.cIMPUESTO3FieldField;
        }
        set
        {
            this.cIMPUESTO3FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNOMALTERN
    {
        get
        {
            return this.cNOMALTERNFieldField;
        }
        set
        {
            this.cNOMALTERNFieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNOMBREPRODUCTO
    {
        get
        {
            return this.cNOMBREPRODUCTOFieldField;
        }
        set
        {
            this.cNOMBREPRODUCTOFieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO10
    {
        get
        {
            return this.cPRECIO10FieldField;
        }
        set
        {
            this.cPRECIO10FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO1
    {
        get
        {
            return this.cPRECIO1FieldField;
        }
        set
        {
            this.cPRECIO1FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO2
    {
        get
        {
            return this.cPRECIO2FieldField;
        }
        set
        {
            this.cPRECIO2FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO3
    {
        get
        {
            return this.cPRECIO3FieldField;
        }
        set
        {
            this.cPRECIO3FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO4
    {
        get
        {
            return this.cPRECIO4FieldField;
        }
        set
        {
            this.cPRECIO4FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO5
    {
        get
        {
            return this.cPRECIO5FieldField;
        }
        set
        {
            this.cPRECIO5FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO6
    {
        get
        {
            return this.cPRECIO6FieldField;
        }
        set
        {
            this.cPRECIO6FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO7
    {
        get
        {
            return this.cPRECIO7FieldField;
        }
        set
        {
            this.cPRECIO7FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO8
    {
        get
        {
            return this.cPRECIO8FieldField;
        }
        set
        {
            this.cPRECIO8FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO9
    {
        get
        {
            return this.cPRECIO9FieldField;
        }
        set
        {
            this.cPRECIO9FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTEXTOEXTRA1
    {
        get
        {
            return this.cTEXTOEXTRA1FieldField;
        }
        set
        {
            this.cTEXTOEXTRA1FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTEXTOEXTRA2
    {
        get
        {
            return this.cTEXTOEXTRA2FieldField;
        }
        set
        {
            this.cTEXTOEXTRA2FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTEXTOEXTRA3
    {
        get
        {
            return this.cTEXTOEXTRA3FieldField;
        }
        set
        {
            this.cTEXTOEXTRA3FieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FCODPRODPROV
    {
        get
        {
            return this.fCODPRODPROVFieldField;
        }
        set
        {
            this.fCODPRODPROVFieldField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value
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

// from 046 ReportingServices_ProxyAddendasMGW10010.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public class AddendasMGW10010MGW10010Caracteristica {
    
    private string f_CARACTABREVIAMOVTO1FieldField;
    
    private string f_CARACTABREVIAMOVTO2FieldField;
    
    private string f_CARACTABREVIAMOVTO3FieldField;
    
    private string f_CARACTERISTICAMOVTO1FieldField;
    
    private string f_CARACTERISTICAMOVTO2FieldField;
    
    private string f_CARACTERISTICAMOVTO3FieldField;
    
    private string f_CARACTERISTICAUNIDADESFieldField;
    
    private string valueFieldField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTABREVIAMOVTO1 {
        get {
            return this.f_CARACTABREVIAMOVTO1FieldField;
        }
        set {
            this.f_CARACTABREVIAMOVTO1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTABREVIAMOVTO2 {
        get {
            return this.f_CARACTABREVIAMOVTO2FieldField;
        }
        set {
            this.f_CARACTABREVIAMOVTO2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTABREVIAMOVTO3 {
        get {
            return this.f_CARACTABREVIAMOVTO3FieldField;
        }
        set {
            this.f_CARACTABREVIAMOVTO3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTERISTICAMOVTO1 {
        get {
            return this.f_CARACTERISTICAMOVTO1FieldField;
        }
        set {
            this.f_CARACTERISTICAMOVTO1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTERISTICAMOVTO2 {
        get {
            return this.f_CARACTERISTICAMOVTO2FieldField;
        }
        set {
            this.f_CARACTERISTICAMOVTO2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTERISTICAMOVTO3 {
        get {
            return this.f_CARACTERISTICAMOVTO3FieldField;
        }
        set {
            this.f_CARACTERISTICAMOVTO3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_CARACTERISTICAUNIDADES {
        get {
            return this.f_CARACTERISTICAUNIDADESFieldField;
        }
        set {
            this.f_CARACTERISTICAUNIDADESFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 ReportingServices_ProxyAddendasMGW10010.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public class AddendasMGW10010MGW10010Lote {
    
    private string f_FECHACAD_LOTEFieldField;
    
    private string f_FECHAFAB_LOTEFieldField;
    
    private string f_NUMERO_LOTEFieldField;
    
    private string valueFieldField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_FECHACAD_LOTE {
        get {
            return this.f_FECHACAD_LOTEFieldField;
        }
        set {
            this.f_FECHACAD_LOTEFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_FECHAFAB_LOTE {
        get {
            return this.f_FECHAFAB_LOTEFieldField;
        }
        set {
            this.f_FECHAFAB_LOTEFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_NUMERO_LOTE {
        get {
            return this.f_NUMERO_LOTEFieldField;
        }
        set {
            this.f_NUMERO_LOTEFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 ReportingServices_ProxyAddendasMGW10010.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public class AddendasMGW10010MGW10010MGW10003 {
    
    private string cCODIGOALMACENFieldField;
    
    private string cFECHAEXTRAFieldField;
    
    private string cIMPORTEEXTRA1FieldField;
    
    private string cIMPORTEEXTRA2FieldField;
    
    private string cIMPORTEEXTRA3FieldField;
    
    private string cIMPORTEEXTRA4FieldField;
    
    private string cNOMBREALMACENFieldField;
    
    private string cTEXTOEXTRA1FieldField;
    
    private string cTEXTOEXTRA2FieldField;
    
    private string cTEXTOEXTRA3FieldField;
    
    private string fCODIGOALMACENENTRADAFieldField;
    
    private string fNOMBREALMACENENTRADAFieldField;
    
    private string valueFieldField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCODIGOALMACEN {
        get {
            return this.cCODIGOALMACENFieldField;
        }
        set {
            this.cCODIGOALMACENFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFECHAEXTRA {
        get {
            return this.cFECHAEXTRAFieldField;
        }
        set {
            this.cFECHAEXTRAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA1 {
        get {
            return this.cIMPORTEEXTRA1FieldField;
        }
        set {
            this.cIMPORTEEXTRA1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA2 {
        get {
            return this.cIMPORTEEXTRA2FieldField;
        }
        set {
            this.cIMPORTEEXTRA2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA3 {
        get {
            return this.cIMPORTEEXTRA3FieldField;
        }
        set {
            this.cIMPORTEEXTRA3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA4 {
        get {
            return this.cIMPORTEEXTRA4FieldField;
        }
        set {
            this.cIMPORTEEXTRA4FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNOMBREALMACEN {
        get {
            return this.cNOMBREALMACENFieldField;
        }
        set {
            this.cNOMBREALMACENFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTEXTOEXTRA1 {
        get {
            return this.cTEXTOEXTRA1FieldField;
        }
        set {
            this.cTEXTOEXTRA1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTEXTOEXTRA2 {
        get {
            return this.cTEXTOEXTRA2FieldField;
        }
        set {
            this.cTEXTOEXTRA2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTEXTOEXTRA3 {
        get {
            return this.cTEXTOEXTRA3FieldField;
        }
        set {
            this.cTEXTOEXTRA3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FCODIGOALMACENENTRADA {
        get {
            return this.fCODIGOALMACENENTRADAFieldField;
        }
        set {
            this.fCODIGOALMACENENTRADAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FNOMBREALMACENENTRADA {
        get {
            return this.fNOMBREALMACENENTRADAFieldField;
        }
        set {
            this.fNOMBREALMACENENTRADAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 ReportingServices_ProxyAddendasMGW10010.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public class AddendasMGW10010MGW10010MGW10005 {
    
    private string cCODALTERNFieldField;
    
    private string cCODIGOPRODUCTOFieldField;
    
    private string cCOMCOBROEXCEPPRODUCTOFieldField;
    
    private string cCOMVENTAEXCEPPRODUCTOFieldField;
    
    private string cCOSTOESTANDARFieldField;
    
    private string cCTAPREDFieldField;
    
    private string cDESCCORTAFieldField;
    
    private string cDESCRIPCIONPRODUCTOFieldField;
    
    private string cDESGLOSAI2FieldField;
    
    private string cFECHAEXTRAFieldField;
    
    private string cFOTOPRODUCTOFieldField;
    
    private string cIDUNIXMLFieldField;
    
    private string cIMPORTEEXTRA1FieldField;
    
    private string cIMPORTEEXTRA2FieldField;
    
    private string cIMPORTEEXTRA3FieldField;
    
    private string cIMPORTEEXTRA4FieldField;
    
    private string cIMPUESTO1FieldField;
    
    private string cIMPUESTO2FieldField;
    
    private string cIMPUESTO3FieldField;
    
    private string cNOMALTERNFieldField;
    
    private string cNOMBREPRODUCTOFieldField;
    
    private string cPRECIO10FieldField;
    
    private string cPRECIO1FieldField;
    
    private string cPRECIO2FieldField;
    
    private string cPRECIO3FieldField;
    
    private string cPRECIO4FieldField;
    
    private string cPRECIO5FieldField;
    
    private string cPRECIO6FieldField;
    
    private string cPRECIO7FieldField;
    
    private string cPRECIO8FieldField;
    
    private string cPRECIO9FieldField;
    
    private string cTEXTOEXTRA1FieldField;
    
    private string cTEXTOEXTRA2FieldField;
    
    private string cTEXTOEXTRA3FieldField;
    
    private string fCODPRODPROVFieldField;
    
    private string valueFieldField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCODALTERN {
        get {
            return this.cCODALTERNFieldField;
        }
        set {
            this.cCODALTERNFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCODIGOPRODUCTO {
        get {
            return this.cCODIGOPRODUCTOFieldField;
        }
        set {
            this.cCODIGOPRODUCTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCOMCOBROEXCEPPRODUCTO {
        get {
            return this.cCOMCOBROEXCEPPRODUCTOFieldField;
        }
        set {
            this.cCOMCOBROEXCEPPRODUCTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCOMVENTAEXCEPPRODUCTO {
        get {
            return this.cCOMVENTAEXCEPPRODUCTOFieldField;
        }
        set {
            this.cCOMVENTAEXCEPPRODUCTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCOSTOESTANDAR {
        get {
            return this.cCOSTOESTANDARFieldField;
        }
        set {
            this.cCOSTOESTANDARFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCTAPRED {
        get {
            return this.cCTAPREDFieldField;
        }
        set {
            this.cCTAPREDFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESCCORTA {
        get {
            return this.cDESCCORTAFieldField;
        }
        set {
            this.cDESCCORTAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESCRIPCIONPRODUCTO {
        get {
            return this.cDESCRIPCIONPRODUCTOFieldField;
        }
        set {
            this.cDESCRIPCIONPRODUCTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CDESGLOSAI2 {
        get {
            return this.cDESGLOSAI2FieldField;
        }
        set {
            this.cDESGLOSAI2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFECHAEXTRA {
        get {
            return this.cFECHAEXTRAFieldField;
        }
        set {
            this.cFECHAEXTRAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFOTOPRODUCTO {
        get {
            return this.cFOTOPRODUCTOFieldField;
        }
        set {
            this.cFOTOPRODUCTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIDUNIXML {
        get {
            return this.cIDUNIXMLFieldField;
        }
        set {
            this.cIDUNIXMLFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA1 {
        get {
            return this.cIMPORTEEXTRA1FieldField;
        }
        set {
            this.cIMPORTEEXTRA1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA2 {
        get {
            return this.cIMPORTEEXTRA2FieldField;
        }
        set {
            this.cIMPORTEEXTRA2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA3 {
        get {
            return this.cIMPORTEEXTRA3FieldField;
        }
        set {
            this.cIMPORTEEXTRA3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPORTEEXTRA4 {
        get {
            return this.cIMPORTEEXTRA4FieldField;
        }
        set {
            this.cIMPORTEEXTRA4FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPUESTO1 {
        get {
            return this.cIMPUESTO1FieldField;
        }
        set {
            this.cIMPUESTO1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPUESTO2 {
        get {
            return this.cIMPUESTO2FieldField;
        }
        set {
            this.cIMPUESTO2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CIMPUESTO3 {
        get {
            return this.cIMPUESTO3FieldField;
        }
        set {
            this.cIMPUESTO3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNOMALTERN {
        get {
            return this.cNOMALTERNFieldField;
        }
        set {
            this.cNOMALTERNFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNOMBREPRODUCTO {
        get {
            return this.cNOMBREPRODUCTOFieldField;
        }
        set {
            this.cNOMBREPRODUCTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO10 {
        get {
            return this.cPRECIO10FieldField;
        }
        set {
            this.cPRECIO10FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO1 {
        get {
            return this.cPRECIO1FieldField;
        }
        set {
            this.cPRECIO1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO2 {
        get {
            return this.cPRECIO2FieldField;
        }
        set {
            this.cPRECIO2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO3 {
        get {
            return this.cPRECIO3FieldField;
        }
        set {
            this.cPRECIO3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO4 {
        get {
            return this.cPRECIO4FieldField;
        }
        set {
            this.cPRECIO4FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO5 {
        get {
            return this.cPRECIO5FieldField;
        }
        set {
            this.cPRECIO5FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO6 {
        get {
            return this.cPRECIO6FieldField;
        }
        set {
            this.cPRECIO6FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO7 {
        get {
            return this.cPRECIO7FieldField;
        }
        set {
            this.cPRECIO7FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO8 {
        get {
            return this.cPRECIO8FieldField;
        }
        set {
            this.cPRECIO8FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPRECIO9 {
        get {
            return this.cPRECIO9FieldField;
        }
        set {
            this.cPRECIO9FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTEXTOEXTRA1 {
        get {
            return this.cTEXTOEXTRA1FieldField;
        }
        set {
            this.cTEXTOEXTRA1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTEXTOEXTRA2 {
        get {
            return this.cTEXTOEXTRA2FieldField;
        }
        set {
            this.cTEXTOEXTRA2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTEXTOEXTRA3 {
        get {
            return this.cTEXTOEXTRA3FieldField;
        }
        set {
            this.cTEXTOEXTRA3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FCODPRODPROV {
        get {
            return this.fCODPRODPROVFieldField;
        }
        set {
            this.fCODPRODPROVFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 AddendasMGW10010MGW10010MGW10020.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10010MGW10020 {
    
    private string fCLASIFPROD1FieldField;
    
    private string fCLASIFPROD2FieldField;
    
    private string fCLASIFPROD3FieldField;
    
    private string fCLASIFPROD4FieldField;
    
    private string fCLASIFPROD5FieldField;
    
    private string fCLASIFPROD6FieldField;
    
    private string valueFieldField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FCLASIFPROD1 {
        get {
            return this.fCLASIFPROD1FieldField;
        }
        set {
            this.fCLASIFPROD1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FCLASIFPROD2 {
        get {
            return this.fCLASIFPROD2FieldField;
        }
        set {
            this.fCLASIFPROD2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FCLASIFPROD3 {
        get {
            return this.fCLASIFPROD3FieldField;
        }
        set {
            this.fCLASIFPROD3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FCLASIFPROD4 {
        get {
            return this.fCLASIFPROD4FieldField;
        }
        set {
            this.fCLASIFPROD4FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FCLASIFPROD5 {
        get {
            return this.fCLASIFPROD5FieldField;
        }
        set {
            this.fCLASIFPROD5FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FCLASIFPROD6 {
        get {
            return this.fCLASIFPROD6FieldField;
        }
        set {
            this.fCLASIFPROD6FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 AddendasMGW10010MGW10010MGW10032.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10010MGW10032 {
    
    private string cAGENCIAADUANAFieldField;
    
    private string cCOSTOFieldField;
    
    private string cFECHACADUCIDADFieldField;
    
    private string cFECHAFABRICACIONFieldField;
    
    private string cFECHAPEDIMENTOFieldField;
    
    private string cNUMADUANAFieldField;
    
    private string cNUMEROLOTEFieldField;
    
    private string cNUMEROSERIEFieldField;
    
    private string cPEDIMENTOFieldField;
    
    private string cTIPOCAMBIOFieldField;
    
    private string fFECHACADLOTEMOVTOFieldField;
    
    private string fFECHAFABLOTEMOVTOFieldField;
    
    private string fFECHAPEDIMMOVTOFieldField;
    
    private string fNUMEROLOTEMOVTOFieldField;
    
    private string fPEDIMENTOSMOVTOFieldField;
    private string valueFieldField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CAGENCIAADUANA {
        get {
            return this.cAGENCIAADUANAFieldField;
        }
        set {
            this.cAGENCIAADUANAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CCOSTO {
        get {
            return this.cCOSTOFieldField;
        }
        set {
            this.cCOSTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFECHACADUCIDAD {
        get {
            return this.cFECHACADUCIDADFieldField;
        }
        set {
            this.cFECHACADUCIDADFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFECHAFABRICACION {
        get {
            return this.cFECHAFABRICACIONFieldField;
        }
        set {
            this.cFECHAFABRICACIONFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFECHAPEDIMENTO {
        get {
            return this.cFECHAPEDIMENTOFieldField;
        }
        set {
            this.cFECHAPEDIMENTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNUMADUANA {
        get {
            return this.cNUMADUANAFieldField;
        }
        set {
            this.cNUMADUANAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNUMEROLOTE {
        get {
            return this.cNUMEROLOTEFieldField;
        }
        set {
            this.cNUMEROLOTEFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNUMEROSERIE {
        get {
            return this.cNUMEROSERIEFieldField;
        }
        set {
            this.cNUMEROSERIEFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPEDIMENTO {
        get {
            return this.cPEDIMENTOFieldField;
        }
        set {
            this.cPEDIMENTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTIPOCAMBIO {
        get {
            return this.cTIPOCAMBIOFieldField;
        }
        set {
            this.cTIPOCAMBIOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FFECHACADLOTEMOVTO {
        get {
            return this.fFECHACADLOTEMOVTOFieldField;
        }
        set {
            this.fFECHACADLOTEMOVTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FFECHAFABLOTEMOVTO {
        get {
            return this.fFECHAFABLOTEMOVTOFieldField;
        }
        set {
            this.fFECHAFABLOTEMOVTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FFECHAPEDIMMOVTO {
        get {
            return this.fFECHAPEDIMMOVTOFieldField;
        }
        set {
            this.fFECHAPEDIMMOVTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FNUMEROLOTEMOVTO {
        get {
            return this.fNUMEROLOTEMOVTOFieldField;
        }
        set {
            this.fNUMEROLOTEMOVTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FPEDIMENTOSMOVTO {
        get {
            return this.fPEDIMENTOSMOVTOFieldField;
        }
        set {
            this.fPEDIMENTOSMOVTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 AddendasMGW10010MGW10010MGWFACIVA.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10010MGWFACIVA {
    
    private string cFECHAFieldField;
    
    private string cFECHAVENCIMIENTOFieldField;
    
    private string cFOLIOFieldField;
    
    private string cNETOFieldField;
    
    private string cPENDIENTEFieldField;
    
    private string cSERIEDOCUMENTOFieldField;
    
    private string cTIPOCAMBIOFieldField;
    
    private string cTOTALFieldField;
    
    private string cTOTALUNIDADESFieldField;
    
    private string cUNIDADESPENDIENTESFieldField;
    
    private string valueFieldField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFECHA {
        get {
            return this.cFECHAFieldField;
        }
        set {
            this.cFECHAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFECHAVENCIMIENTO {
        get {
            return this.cFECHAVENCIMIENTOFieldField;
        }
        set {
            this.cFECHAVENCIMIENTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CFOLIO {
        get {
            return this.cFOLIOFieldField;
        }
        set {
            this.cFOLIOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CNETO {
        get {
            return this.cNETOFieldField;
        }
        set {
            this.cNETOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CPENDIENTE {
        get {
            return this.cPENDIENTEFieldField;
        }
        set {
            this.cPENDIENTEFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CSERIEDOCUMENTO {
        get {
            return this.cSERIEDOCUMENTOFieldField;
        }
        set {
            this.cSERIEDOCUMENTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTIPOCAMBIO {
        get {
            return this.cTIPOCAMBIOFieldField;
        }
        set {
            this.cTIPOCAMBIOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTOTAL {
        get {
            return this.cTOTALFieldField;
        }
        set {
            this.cTOTALFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CTOTALUNIDADES {
        get {
            return this.cTOTALUNIDADESFieldField;
        }
        set {
            this.cTOTALUNIDADESFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CUNIDADESPENDIENTES {
        get {
            return this.cUNIDADESPENDIENTESFieldField;
        }
        set {
            this.cUNIDADESPENDIENTESFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 AddendasMGW10010MGW10010MGWFUNIVA.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10010MGWFUNIVA {
    
    private string fABONADOSOBREIVA10FieldField;
    
    private string fABONADOSOBREIVA15FieldField;
    
    private string fABONADOSOBREIVAOTROSFieldField;
    
    private string fABONADOSOBRENETO0FieldField;
    
    private string fABONADOSOBRENETO10FieldField;
    
    private string fABONADOSOBRENETO15FieldField;
    
    private string fABONADOSOBRENETOEXENTOFieldField;
    
    private string fABONADOSOBRENETOOTROSFieldField;
    
    private string fIMPORTEABONOFieldField;
    
    private string fIMPORTECARGOFieldField;
    
    private string fTOTALABONADO0FieldField;
    
    private string fTOTALABONADO10FieldField;
    
    private string fTOTALABONADO15FieldField;
    
    private string fTOTALABONADOEXENTOFieldField;
    
    private string fTOTALABONADOOTROSFieldField;
    
    private string valueFieldField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FABONADOSOBREIVA10 {
        get {
            return this.fABONADOSOBREIVA10FieldField;
        }
        set {
            this.fABONADOSOBREIVA10FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FABONADOSOBREIVA15 {
        get {
            return this.fABONADOSOBREIVA15FieldField;
        }
        set {
            this.fABONADOSOBREIVA15FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FABONADOSOBREIVAOTROS {
        get {
            return this.fABONADOSOBREIVAOTROSFieldField;
        }
        set {
            this.fABONADOSOBREIVAOTROSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FABONADOSOBRENETO0 {
        get {
            return this.fABONADOSOBRENETO0FieldField;
        }
        set {
            this.fABONADOSOBRENETO0FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FABONADOSOBRENETO10 {
        get {
            return this.fABONADOSOBRENETO10FieldField;
        }
        set {
            this.fABONADOSOBRENETO10FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FABONADOSOBRENETO15 {
        get {
            return this.fABONADOSOBRENETO15FieldField;
        }
        set {
            this.fABONADOSOBRENETO15FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FABONADOSOBRENETOEXENTO {
        get {
            return this.fABONADOSOBRENETOEXENTOFieldField;
        }
        set {
            this.fABONADOSOBRENETOEXENTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FABONADOSOBRENETOOTROS {
        get {
            return this.fABONADOSOBRENETOOTROSFieldField;
        }
        set {
            this.fABONADOSOBRENETOOTROSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FIMPORTEABONO {
        get {
            return this.fIMPORTEABONOFieldField;
        }
        set {
            this.fIMPORTEABONOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FIMPORTECARGO {
        get {
            return this.fIMPORTECARGOFieldField;
        }
        set {
            this.fIMPORTECARGOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FTOTALABONADO0 {
        get {
            return this.fTOTALABONADO0FieldField;
        }
        set {
            this.fTOTALABONADO0FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FTOTALABONADO10 {
        get {
            return this.fTOTALABONADO10FieldField;
        }
        set {
            this.fTOTALABONADO10FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FTOTALABONADO15 {
        get {
            return this.fTOTALABONADO15FieldField;
        }
        set {
            this.fTOTALABONADO15FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FTOTALABONADOEXENTO {
        get {
            return this.fTOTALABONADOEXENTOFieldField;
        }
        set {
            this.fTOTALABONADOEXENTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FTOTALABONADOOTROS {
        get {
            return this.fTOTALABONADOOTROSFieldField;
        }
        set {
            this.fTOTALABONADOOTROSFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 AddendasMGW10010MGW10010Pedimento.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010MGW10010Pedimento {
    
    private string f_ADUANAFieldField;
    
    private string f_FECHA_PEDIMENTOFieldField;
    
    private string f_PEDIMENTOFieldField;
    
    private string valueFieldField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_ADUANA {
        get {
            return this.f_ADUANAFieldField;
        }
        set {
            this.f_ADUANAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_FECHA_PEDIMENTO {
        get {
            return this.f_FECHA_PEDIMENTOFieldField;
        }
        set {
            this.f_FECHA_PEDIMENTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_PEDIMENTO {
        get {
            return this.f_PEDIMENTOFieldField;
        }
        set {
            this.f_PEDIMENTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 AddendasMGW10010NOM10004.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010NOM10004 {
    
    private string dAUTOMATICOGLOBALFieldField;
    
    private string dAUTOMATICOLIQUIDACIONFieldField;
    
    private string dDESCRIPCIONFieldField;
    
    private string dESPECIEFieldField;
    
    private string dIMPRIMIRFieldField;
    
    private string dLEYENDAIMPORTE1FieldField;
    
    private string dLEYENDAIMPORTE2FieldField;
    
    private string dLEYENDAIMPORTE3FieldField;
    
    private string dLEYENDAIMPORTE4FieldField;
    
    private string dLEYENDAVALORFieldField;
    
    private string dNUMEROCONCEPTOFieldField;
    
    private string dTIPOCONCEPTOFieldField;
    
    private string pAUTOMATICOGLOBALFieldField;
    
    private string pAUTOMATICOLIQUIDACIONFieldField;
    
    private string pDESCRIPCIONFieldField;
    
    private string pESPECIEFieldField;
    
    private string pIMPRIMIRFieldField;
    
    private string pLEYENDAIMPORTE1FieldField;
    
    private string pLEYENDAIMPORTE2FieldField;
    
    private string pLEYENDAIMPORTE3FieldField;
    
    private string pLEYENDAIMPORTE4FieldField;
    
    private string pLEYENDAVALORFieldField;
    
    private string pNUMEROCONCEPTOFieldField;
    
    private string pTIPOCONCEPTOFieldField;
    
    private string valueFieldField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DAUTOMATICOGLOBAL {
        get {
            return this.dAUTOMATICOGLOBALFieldField;
        }
        set {
            this.dAUTOMATICOGLOBALFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DAUTOMATICOLIQUIDACION {
        get {
            return this.dAUTOMATICOLIQUIDACIONFieldField;
        }
        set {
            this.dAUTOMATICOLIQUIDACIONFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DDESCRIPCION {
        get {
            return this.dDESCRIPCIONFieldField;
        }
        set {
            this.dDESCRIPCIONFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DESPECIE {
        get {
            return this.dESPECIEFieldField;
        }
        set {
            this.dESPECIEFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DIMPRIMIR {
        get {
            return this.dIMPRIMIRFieldField;
        }
        set {
            this.dIMPRIMIRFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DLEYENDAIMPORTE1 {
        get {
            return this.dLEYENDAIMPORTE1FieldField;
        }
        set {
            this.dLEYENDAIMPORTE1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DLEYENDAIMPORTE2 {
        get {
            return this.dLEYENDAIMPORTE2FieldField;
        }
        set {
            this.dLEYENDAIMPORTE2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DLEYENDAIMPORTE3 {
        get {
            return this.dLEYENDAIMPORTE3FieldField;
        }
        set {
            this.dLEYENDAIMPORTE3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DLEYENDAIMPORTE4 {
        get {
            return this.dLEYENDAIMPORTE4FieldField;
        }
        set {
            this.dLEYENDAIMPORTE4FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DLEYENDAVALOR {
        get {
            return this.dLEYENDAVALORFieldField;
        }
        set {
            this.dLEYENDAVALORFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DNUMEROCONCEPTO {
        get {
            return this.dNUMEROCONCEPTOFieldField;
        }
        set {
            this.dNUMEROCONCEPTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DTIPOCONCEPTO {
        get {
            return this.dTIPOCONCEPTOFieldField;
        }
        set {
            this.dTIPOCONCEPTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PAUTOMATICOGLOBAL {
        get {
            return this.pAUTOMATICOGLOBALFieldField;
        }
        set {
            this.pAUTOMATICOGLOBALFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PAUTOMATICOLIQUIDACION {
        get {
            return this.pAUTOMATICOLIQUIDACIONFieldField;
        }
        set {
            this.pAUTOMATICOLIQUIDACIONFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PDESCRIPCION {
        get {
            return this.pDESCRIPCIONFieldField;
        }
        set {
            this.pDESCRIPCIONFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PESPECIE {
        get {
            return this.pESPECIEFieldField;
        }
        set {
            this.pESPECIEFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PIMPRIMIR {
        get {
            return this.pIMPRIMIRFieldField;
        }
        set {
            this.pIMPRIMIRFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PLEYENDAIMPORTE1 {
        get {
            return this.pLEYENDAIMPORTE1FieldField;
        }
        set {
            this.pLEYENDAIMPORTE1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PLEYENDAIMPORTE2 {
        get {
            return this.pLEYENDAIMPORTE2FieldField;
        }
        set {
            this.pLEYENDAIMPORTE2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PLEYENDAIMPORTE3 {
        get {
            return this.pLEYENDAIMPORTE3FieldField;
        }
        set {
            this.pLEYENDAIMPORTE3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PLEYENDAIMPORTE4 {
        get {
            return this.pLEYENDAIMPORTE4FieldField;
        }
        set {
            this.pLEYENDAIMPORTE4FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PLEYENDAVALOR {
        get {
            return this.pLEYENDAVALORFieldField;
        }
        set {
            this.pLEYENDAVALORFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PNUMEROCONCEPTO {
        get {
            return this.pNUMEROCONCEPTOFieldField;
        }
        set {
            this.pNUMEROCONCEPTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PTIPOCONCEPTO {
        get {
            return this.pTIPOCONCEPTOFieldField;
        }
        set {
            this.pTIPOCONCEPTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 AddendasMGW10010NOM10008.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010NOM10008 {
    
    private string dIMPORTE1FieldField;
    
    private string dIMPORTE1REPORTADOFieldField;
    
    private string dIMPORTE2FieldField;
    
    private string dIMPORTE2REPORTADOFieldField;
    
    private string dIMPORTE3FieldField;
    
    private string dIMPORTE3REPORTADOFieldField;
    
    private string dIMPORTE4FieldField;
    
    private string dIMPORTE4REPORTADOFieldField;
    
    private string dIMPORTETOTALFieldField;
    
    private string dIMPORTETOTALREPORTADOFieldField;
    
    private string dVALORFieldField;
    
    private string pIMPORTE1FieldField;
    
    private string pIMPORTE1REPORTADOFieldField;
    
    private string pIMPORTE2FieldField;
    
    private string pIMPORTE2REPORTADOFieldField;
    
    private string pIMPORTE3FieldField;
    
    private string pIMPORTE3REPORTADOFieldField;
    
    private string pIMPORTE4FieldField;
    
    private string pIMPORTE4REPORTADOFieldField;
    
    private string pIMPORTETOTALFieldField;
    
    private string pIMPORTETOTALREPORTADOFieldField;
    
    private string pVALORFieldField;
    
    private string valueFieldField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DIMPORTE1 {
        get {
            return this.dIMPORTE1FieldField;
        }
        set {
            this.dIMPORTE1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DIMPORTE1REPORTADO {
        get {
            return this.dIMPORTE1REPORTADOFieldField;
        }
        set {
            this.dIMPORTE1REPORTADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DIMPORTE2 {
        get {
            return this.dIMPORTE2FieldField;
        }
        set {
            this.dIMPORTE2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DIMPORTE2REPORTADO {
        get {
            return this.dIMPORTE2REPORTADOFieldField;
        }
        set {
            this.dIMPORTE2REPORTADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DIMPORTE3 {
        get {
            return this.dIMPORTE3FieldField;
        }
        set {
            this.dIMPORTE3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DIMPORTE3REPORTADO {
        get {
            return this.dIMPORTE3REPORTADOFieldField;
        }
        set {
            this.dIMPORTE3REPORTADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DIMPORTE4 {
        get {
            return this.dIMPORTE4FieldField;
        }
        set {
            this.dIMPORTE4FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DIMPORTE4REPORTADO {
        get {
            return this.dIMPORTE4REPORTADOFieldField;
        }
        set {
            this.dIMPORTE4REPORTADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DIMPORTETOTAL {
        get {
            return this.dIMPORTETOTALFieldField;
        }
        set {
            this.dIMPORTETOTALFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DIMPORTETOTALREPORTADO {
        get {
            return this.dIMPORTETOTALREPORTADOFieldField;
        }
        set {
            this.dIMPORTETOTALREPORTADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DVALOR {
        get {
            return this.dVALORFieldField;
        }
        set {
            this.dVALORFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PIMPORTE1 {
        get {
            return this.pIMPORTE1FieldField;
        }
        set {
            this.pIMPORTE1FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PIMPORTE1REPORTADO {
        get {
            return this.pIMPORTE1REPORTADOFieldField;
        }
        set {
            this.pIMPORTE1REPORTADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PIMPORTE2 {
        get {
            return this.pIMPORTE2FieldField;
        }
        set {
            this.pIMPORTE2FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PIMPORTE2REPORTADO {
        get {
            return this.pIMPORTE2REPORTADOFieldField;
        }
        set {
            this.pIMPORTE2REPORTADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PIMPORTE3 {
        get {
            return this.pIMPORTE3FieldField;
        }
        set {
            this.pIMPORTE3FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PIMPORTE3REPORTADO {
        get {
            return this.pIMPORTE3REPORTADOFieldField;
        }
        set {
            this.pIMPORTE3REPORTADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PIMPORTE4 {
        get {
            return this.pIMPORTE4FieldField;
        }
        set {
            this.pIMPORTE4FieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PIMPORTE4REPORTADO {
        get {
            return this.pIMPORTE4REPORTADOFieldField;
        }
        set {
            this.pIMPORTE4REPORTADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PIMPORTETOTAL {
        get {
            return this.pIMPORTETOTALFieldField;
        }
        set {
            this.pIMPORTETOTALFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PIMPORTETOTALREPORTADO {
        get {
            return this.pIMPORTETOTALREPORTADOFieldField;
        }
        set {
            this.pIMPORTETOTALREPORTADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PVALOR {
        get {
            return this.pVALORFieldField;
        }
        set {
            this.pVALORFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 AddendasMGW10010NOM10017.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010NOM10017 {
    
    private string dDESCRIPCIONFieldField;
    
    private string dFECHAINICIOTARJETAFieldField;
    
    private string dFECHAREGISTROFieldField;
    
    private string dMONTOACUMULADOFieldField;
    
    private string dMONTOLIMITEFieldField;
    
    private string dNUMEROCONTROLFieldField;
    
    private string dSALDOFieldField;
    
    private string dTIPOFieldField;
    
    private string dVALORFieldField;
    
    private string dVECESAPLICADOFieldField;
    
    private string dVECESAPLICARFieldField;
    
    private string pDESCRIPCIONFieldField;
    
    private string pFECHAINICIOTARJETAFieldField;
    
    private string pFECHAREGISTROFieldField;
    
    private string pMONTOACUMULADOFieldField;
    
    private string pMONTOLIMITEFieldField;
    
    private string pNUMEROCONTROLFieldField;
    
    private string pSALDOFieldField;
    
    private string pTIPOFieldField;
    
    private string pVALORFieldField;
    
    private string pVECESAPLICADOFieldField;
    
    private string pVECESAPLICARFieldField;
    
    private string valueFieldField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DDESCRIPCION {
        get {
            return this.dDESCRIPCIONFieldField;
        }
        set {
            this.dDESCRIPCIONFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DFECHAINICIOTARJETA {
        get {
            return this.dFECHAINICIOTARJETAFieldField;
        }
        set {
            this.dFECHAINICIOTARJETAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DFECHAREGISTRO {
        get {
            return this.dFECHAREGISTROFieldField;
        }
        set {
            this.dFECHAREGISTROFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DMONTOACUMULADO {
        get {
            return this.dMONTOACUMULADOFieldField;
        }
        set {
            this.dMONTOACUMULADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DMONTOLIMITE {
        get {
            return this.dMONTOLIMITEFieldField;
        }
        set {
            this.dMONTOLIMITEFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DNUMEROCONTROL {
        get {
            return this.dNUMEROCONTROLFieldField;
        }
        set {
            this.dNUMEROCONTROLFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DSALDO {
        get {
            return this.dSALDOFieldField;
        }
        set {
            this.dSALDOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DTIPO {
        get {
            return this.dTIPOFieldField;
        }
        set {
            this.dTIPOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DVALOR {
        get {
            return this.dVALORFieldField;
        }
        set {
            this.dVALORFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DVECESAPLICADO {
        get {
            return this.dVECESAPLICADOFieldField;
        }
        set {
            this.dVECESAPLICADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DVECESAPLICAR {
        get {
            return this.dVECESAPLICARFieldField;
        }
        set {
            this.dVECESAPLICARFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PDESCRIPCION {
        get {
            return this.pDESCRIPCIONFieldField;
        }
        set {
            this.pDESCRIPCIONFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PFECHAINICIOTARJETA {
        get {
            return this.pFECHAINICIOTARJETAFieldField;
        }
        set {
            this.pFECHAINICIOTARJETAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PFECHAREGISTRO {
        get {
            return this.pFECHAREGISTROFieldField;
        }
        set {
            this.pFECHAREGISTROFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PMONTOACUMULADO {
        get {
            return this.pMONTOACUMULADOFieldField;
        }
        set {
            this.pMONTOACUMULADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PMONTOLIMITE {
        get {
            return this.pMONTOLIMITEFieldField;
        }
        set {
            this.pMONTOLIMITEFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PNUMEROCONTROL {
        get {
            return this.pNUMEROCONTROLFieldField;
        }
        set {
            this.pNUMEROCONTROLFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PSALDO {
        get {
            return this.pSALDOFieldField;
        }
        set {
            this.pSALDOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PTIPO {
        get {
            return this.pTIPOFieldField;
        }
        set {
            this.pTIPOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PVALOR {
        get {
            return this.pVALORFieldField;
        }
        set {
            this.pVALORFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PVECESAPLICADO {
        get {
            return this.pVECESAPLICADOFieldField;
        }
        set {
            this.pVECESAPLICADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PVECESAPLICAR {
        get {
            return this.pVECESAPLICARFieldField;
        }
        set {
            this.pVECESAPLICARFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 Reference.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010NOM10040 {
    
    private string dDESCRIPCIONFieldField;
    
    private string dFECHAINICIOFieldField;
    
    private string dMONTOACUMULADOFieldField;
    
    private string dNUMEROCONTROLFieldField;
    
    private string dOBSERVACIONESFieldField;
    
    private string dTIPOFieldField;
    
    private string dVALORFieldField;
    
    private string dVECESAPLICADOFieldField;
    
    private string dVECESAPLICARFieldField;
    
    private string valueFieldField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DDESCRIPCION {
        get {
            return this.dDESCRIPCIONFieldField;
        }
        set {
            this.dDESCRIPCIONFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DFECHAINICIO {
        get {
            return this.dFECHAINICIOFieldField;
        }
        set {
            this.dFECHAINICIOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DMONTOACUMULADO {
        get {
            return this.dMONTOACUMULADOFieldField;
        }
        set {
            this.dMONTOACUMULADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DNUMEROCONTROL {
        get {
            return this.dNUMEROCONTROLFieldField;
        }
        set {
            this.dNUMEROCONTROLFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DOBSERVACIONES {
        get {
            return this.dOBSERVACIONESFieldField;
        }
        set {
            this.dOBSERVACIONESFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DTIPO {
        get {
            return this.dTIPOFieldField;
        }
        set {
            this.dTIPOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DVALOR {
        get {
            return this.dVALORFieldField;
        }
        set {
            this.dVALORFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DVECESAPLICADO {
        get {
            return this.dVECESAPLICADOFieldField;
        }
        set {
            this.dVECESAPLICADOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DVECESAPLICAR {
        get {
            return this.dVECESAPLICARFieldField;
        }
        set {
            this.dVECESAPLICARFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

// from 046 Reference.cs
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
public partial class AddendasMGW10010Pedimento {
    
    private string f_ADUANAFieldField;
    
    private string f_FECHA_PEDIMENTOFieldField;
    
    private string f_PEDIMENTOFieldField;
    
    private string valueFieldField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_ADUANA {
        get {
            return this.f_ADUANAFieldField;
        }
        set {
            this.f_ADUANAFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_FECHA_PEDIMENTO {
        get {
            return this.f_FECHA_PEDIMENTOFieldField;
        }
        set {
            this.f_FECHA_PEDIMENTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string F_PEDIMENTO {
        get {
            return this.f_PEDIMENTOFieldField;
        }
        set {
            this.f_PEDIMENTOFieldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value {
        get {
            return this.valueFieldField;
        }
        set {
            this.valueFieldField = value;
        }
    }
}

