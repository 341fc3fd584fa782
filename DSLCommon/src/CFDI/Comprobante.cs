/*
 * Maps a version-3 fiscal document for XmlSerializer: the root and its children share one
 * namespace, header data are attributes, and issuer and receiver are child elements. Whatever the
 * class does not name lands in Any, AnyAttr, Complemento and Addenda, so it is written back on
 * serialization.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace DSLCommon.CFDI
{
    /// <summary>A fiscal document (Comprobante) of the SAT's public schema cfdv32, with the parts the storage reads.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Comprobante.XmlNamespace)]
    [XmlRoot(Namespace = Comprobante.XmlNamespace, IsNullable = false)]
    public class Comprobante : DSLCommon.Interface.IDocumentBase
    {
        /// <summary>
        /// Used by every XmlType here; a root element in another namespace does not match, and
        /// Deserialize throws InvalidOperationException.
        /// </summary>
        public const string XmlNamespace = "http://www.sat.gob.mx/cfd/3";

        /// <summary>
        /// Written as xsi:schemaLocation; the initial value is what a new instance emits, and
        /// reading a document that has the attribute replaces it with the document's own.
        /// </summary>
        [XmlAttribute("schemaLocation", Namespace = System.Xml.Schema.XmlSchema.InstanceNamespace)]
        public string SchemaLocation = "http://www.sat.gob.mx/cfd/3 http://www.sat.gob.mx/sitio_internet/cfd/3/cfdv32.xsd";

        /// <summary>
        /// Null when the element is absent, and left out on write when null.
        /// </summary>
        public ComprobanteEmisor Emisor { get; set; }
        public ComprobanteReceptor Receptor { get; set; }
        /// <summary>The parts of the document not named here (Conceptos, Impuestos, ...), kept as they come and in their place.</summary>
        [XmlAnyElement] public XmlElement[] Any { get; set; }
        [XmlAnyAttribute] public XmlAttribute[] AnyAttr { get; set; }
        public ComprobanteComplemento Complemento { get; set; }
        public ComprobanteAddenda Addenda { get; set; }

        [XmlAttribute] public string version { get; set; }
        [XmlAttribute] public string serie { get; set; }
        [XmlAttribute] public string folio { get; set; }
        /// <summary>
        /// Read and written as an xs:dateTime value; a missing attribute leaves DateTime.MinValue.
        /// </summary>
        [XmlAttribute] public DateTime fecha { get; set; }
        [XmlAttribute] public string sello { get; set; }
        [XmlAttribute] public string formaDePago { get; set; }
        [XmlAttribute] public string noCertificado { get; set; }
        [XmlAttribute] public string certificado { get; set; }
        [XmlAttribute] public string condicionesDePago { get; set; }
        /// <summary>
        /// Non-nullable: a missing subTotal or total attribute reads as 0.
        /// </summary>
        [XmlAttribute] public decimal subTotal { get; set; }
        [XmlAttribute] public decimal descuento { get; set; }
        /// <summary>
        /// XmlSerializer's Specified pattern: descuento is written only when this is true, and
        /// reading sets it true when the attribute is present.
        /// </summary>
        [XmlIgnore] public bool descuentoSpecified { get; set; }
        /// <summary>
        /// Kept as text, so its value is not parsed as a number.
        /// </summary>
        [XmlAttribute] public string TipoCambio { get; set; }
        [XmlAttribute] public string Moneda { get; set; }
        [XmlAttribute] public decimal total { get; set; }
        [XmlAttribute] public string tipoDeComprobante { get; set; }
        [XmlAttribute] public string metodoDePago { get; set; }
        [XmlAttribute] public string LugarExpedicion { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Comprobante.XmlNamespace)]
    public class ComprobanteEmisor
    {
        [XmlAttribute] public string rfc { get; set; }
        [XmlAttribute] public string nombre { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Comprobante.XmlNamespace)]
    public class ComprobanteReceptor
    {
        [XmlAttribute] public string rfc { get; set; }
        [XmlAttribute] public string nombre { get; set; }
    }

    /// <summary>The complements of the document (the stamp, TimbreFiscalDigital, among them), kept as elements.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Comprobante.XmlNamespace)]
    public class ComprobanteComplemento
    {
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    /// <summary>The addenda of the document, kept as elements.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Comprobante.XmlNamespace)]
    public class ComprobanteAddenda
    {
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }
}
