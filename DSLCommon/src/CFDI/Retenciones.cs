/*
 * Maps a retenciones CFDI for XmlSerializer, naming only the version, seal, complement and addenda
 * and holding every other root attribute and element in catch-all arrays so they are written back
 * when serialized again.
 */
using System.Xml;
using System.Xml.Serialization;

namespace DSLCommon.CFDI
{
    /// <summary>A CFDI de retenciones e información de pagos (SAT, version 2.0): the members that callers use.</summary>
    [XmlType(AnonymousType = true, Namespace = Retenciones.XmlNamespace)]
    [XmlRoot(Namespace = Retenciones.XmlNamespace, IsNullable = false)]
    public class Retenciones : DSLCommon.Interface.IDocumentBase
    {
        /// <summary>
        /// Shared by all three types, so the root, complement and addenda are bound in the same
        /// namespace.
        /// </summary>
        public const string XmlNamespace = "http://www.sat.gob.mx/esquemas/retencionpago/2";

        [XmlAnyAttribute] public XmlAttribute[] AnyAttr { get; set; }
        /// <summary>Emisor, Receptor, Periodo and Totales, kept as they come.</summary>
        [XmlAnyElement] public XmlElement[] Any { get; set; }
        public RetencionesComplemento Complemento { get; set; }
        public RetencionesAddenda Addenda { get; set; }

        [XmlAttribute] public string Version { get; set; }
        [XmlAttribute] public string Sello { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Retenciones.XmlNamespace)]
    public class RetencionesAddenda
    {
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Retenciones.XmlNamespace)]
    public class RetencionesComplemento
    {
        /// <summary>
        /// Each complement element is kept unparsed, whatever its namespace.
        /// </summary>
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }
}
