using System;
using System.Xml;
using System.Xml.Serialization;

namespace DSLCommon.CFDI
{
    /// <summary>
    /// A document of a public SAT schema that the storage keeps whole: it names no more of it than
    /// its callers read, and keeps every other attribute and element as it comes, so that a
    /// document read and written again is the same document.
    /// </summary>
    [Serializable]
    public abstract class SatDocument : DSLCommon.Interface.IDocumentBase
    {
        [XmlAnyAttribute] public XmlAttribute[] AnyAttr { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    // Contabilidad electrónica, versión 1.1 (catálogo, balanza, pólizas, auxiliar de cuentas) and 1.2 (auxiliar de folios).
    [Serializable, XmlRoot("Catalogo", Namespace = XmlNamespace, IsNullable = false)]
    public class Catalogo_1_1 : SatDocument { public const string XmlNamespace = "www.sat.gob.mx/esquemas/ContabilidadE/1_1/CatalogoCuentas"; }

    [Serializable, XmlRoot("Balanza", Namespace = XmlNamespace, IsNullable = false)]
    public class Balanza_1_1 : SatDocument { public const string XmlNamespace = "www.sat.gob.mx/esquemas/ContabilidadE/1_1/BalanzaComprobacion"; }

    [Serializable, XmlRoot("Polizas", Namespace = XmlNamespace, IsNullable = false)]
    public class Polizas_1_1 : SatDocument { public const string XmlNamespace = "www.sat.gob.mx/esquemas/ContabilidadE/1_1/PolizasPeriodo"; }

    [Serializable, XmlRoot("AuxiliarCtas", Namespace = XmlNamespace, IsNullable = false)]
    public class AuxiliarCtas : SatDocument { public const string XmlNamespace = "www.sat.gob.mx/esquemas/ContabilidadE/1_1/AuxiliarCtas"; }

    [Serializable, XmlRoot("RepAuxFol", Namespace = XmlNamespace, IsNullable = false)]
    public class RepAuxFol : SatDocument { public const string XmlNamespace = "www.sat.gob.mx/esquemas/ContabilidadE/1_2/AuxiliarFolios"; }

    // Contabilidad electrónica, versión 1.3.
    [Serializable, XmlRoot("Catalogo", Namespace = XmlNamespace, IsNullable = false)]
    public class CatalogoSACI_1_3 : SatDocument { public const string XmlNamespace = "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/CatalogoCuentas"; }

    [Serializable, XmlRoot("Balanza", Namespace = XmlNamespace, IsNullable = false)]
    public class BalanzaSACI_1_3 : SatDocument { public const string XmlNamespace = "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/BalanzaComprobacion"; }

    [Serializable, XmlRoot("Polizas", Namespace = XmlNamespace, IsNullable = false)]
    public class PolizasSACI_1_3 : SatDocument { public const string XmlNamespace = "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/PolizasPeriodo"; }

    [Serializable, XmlRoot("AuxiliarCtas", Namespace = XmlNamespace, IsNullable = false)]
    public class AuxiliarCtasSACI_1_3 : SatDocument { public const string XmlNamespace = "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/AuxiliarCtas"; }

    [Serializable, XmlRoot("RepAuxFol", Namespace = XmlNamespace, IsNullable = false)]
    public class RepAuxFolSACI_1_3 : SatDocument { public const string XmlNamespace = "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/AuxiliarFolios"; }

    // The names 007 gives the 1.3 catalogue and balance.
    [Serializable, XmlRoot("Catalogo", Namespace = CatalogoSACI_1_3.XmlNamespace, IsNullable = false)]
    public class CatalogoDALRIREN_1_3 : CatalogoSACI_1_3 { }

    [Serializable, XmlRoot("Balanza", Namespace = BalanzaSACI_1_3.XmlNamespace, IsNullable = false)]
    public class BalanzaDALRIREN_1_3 : BalanzaSACI_1_3 { }

    /// <summary>The SAT's acknowledgement of a cancellation of CFDI.</summary>
    [Serializable, XmlRoot("Acuse", Namespace = XmlNamespace, IsNullable = false)]
    public class Acuse : SatDocument { public const string XmlNamespace = "http://cancelacfd.sat.gob.mx"; }

    /// <summary>A digital document (DoctoDigital, version 1.0) stamped for the accounting: its issuer (erfc) and seal date (fechahorsellod) among its attributes.</summary>
    [Serializable, XmlRoot("DoctoDigital", IsNullable = false)]
    public class DoctoDigital_1_0 : SatDocument { }
}

namespace DSLCommon
{
    /// <summary>The acknowledgement (acuse) that the PAC returns for a DPIVA declaration, kept whole.</summary>
    [Serializable, XmlRoot("AcusePACSRDD", IsNullable = false)]
    public class AcusePACSRDD : DSLCommon.CFDI.SatDocument { }
}
