/*
 * Maps the version 3.2 invoice XML to objects for XmlSerializer. Each class stands for one
 * element: public fields marked XmlAttribute become attributes, and the rest become child
 * elements, all in the namespace held by Cfd.Ns. Reading an invoice into a Comprobante and writing
 * it back relies on these attributes alone, so renaming a field or enum member changes the XML
 * names. Complemento, Addenda and ComplementoConcepto keep their children as raw XmlElement nodes,
 * which lets elements from other namespaces pass through untouched.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ComponenteFiscal.Domain.Schemas
{
    /// <summary>
    /// Comprobante fiscal digital por internet, versión 3.2 (http://www.sat.gob.mx/cfd/3): los nodos y
    /// atributos que el timbrado lee y escribe.
    /// </summary>
    [XmlRoot(Namespace = Cfd.Ns, IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = Cfd.Ns)]
    public class Comprobante
    {
        public ComprobanteEmisor Emisor;
        public ComprobanteReceptor Receptor;
        /// <summary>
        /// Serialized as a Conceptos wrapper element with one Concepto child per array entry.
        /// </summary>
        [XmlArrayItem("Concepto", IsNullable = false)]
        public ComprobanteConcepto[] Conceptos;
        public ComprobanteImpuestos Impuestos;
        public ComprobanteComplemento Complemento;
        public ComprobanteAddenda Addenda;

        /// <summary>
        /// Written as xsi:schemaLocation because the namespace is the XML Schema instance
        /// namespace; a null value leaves the attribute out.
        /// </summary>
        [XmlAttribute("schemaLocation", Namespace = XmlSchema.InstanceNamespace)]
        public string schemaLocation;
        /// <summary>
        /// A new instance writes 3.2 unless changed; deserializing keeps 3.2 only when the document
        /// has no version attribute.
        /// </summary>
        [XmlAttribute] public string version = "3.2";
        [XmlAttribute] public string serie;
        [XmlAttribute] public string folio;
        /// <summary>
        /// As a DateTime the value is parsed on reading and written back in xs:dateTime form by the
        /// serializer, not as the original text.
        /// </summary>
        [XmlAttribute] public DateTime fecha;
        [XmlAttribute] public string sello;
        [XmlAttribute] public string formaDePago;
        [XmlAttribute] public string noCertificado;
        [XmlAttribute] public string certificado;
        [XmlAttribute] public string condicionesDePago;
        /// <summary>
        /// Amounts at this level are strings, so they are written exactly as read, whereas the
        /// decimal fields in Parte and Impuestos are reformatted by the serializer.
        /// </summary>
        [XmlAttribute] public string subTotal;
        [XmlAttribute] public string descuento;
        [XmlAttribute] public string motivoDescuento;
        [XmlAttribute] public string TipoCambio;
        [XmlAttribute] public string Moneda;
        [XmlAttribute] public string total;
        /// <summary>
        /// Enum member names are the attribute text itself, so egreso reads and writes as "egreso";
        /// an unknown value makes deserialization fail.
        /// </summary>
        [XmlAttribute] public ComprobanteTipoDeComprobante tipoDeComprobante;
        [XmlAttribute] public string metodoDePago;
        [XmlAttribute] public string LugarExpedicion;
        [XmlAttribute] public string NumCtaPago;
        [XmlAttribute] public string FolioFiscalOrig;
        [XmlAttribute] public string SerieFolioFiscalOrig;
        [XmlAttribute] public string FechaFolioFiscalOrig;
        /// <summary>
        /// XmlSerializer's Specified convention: FechaFolioFiscalOrig is written only while this
        /// flag is true, and reading sets it to true when the attribute is present; the other
        /// Specified flags here work the same way.
        /// </summary>
        [XmlIgnore] public bool FechaFolioFiscalOrigSpecified;
        [XmlAttribute] public string MontoFolioFiscalOrig;
        [XmlIgnore] public bool MontoFolioFiscalOrigSpecified;
    }

    /// <summary>
    /// One namespace constant shared by every type attribute, so all these types land in the same
    /// namespace.
    /// </summary>
    internal static class Cfd
    {
        public const string Ns = "http://www.sat.gob.mx/cfd/3";
    }

    [XmlType(AnonymousType = true, Namespace = Cfd.Ns)]
    public enum ComprobanteTipoDeComprobante
    {
        ingreso,
        egreso,
        traslado
    }

    [XmlType(AnonymousType = true, Namespace = Cfd.Ns)]
    public class ComprobanteEmisor
    {
        public t_UbicacionFiscal DomicilioFiscal;
        public t_Ubicacion ExpedidoEn;
        /// <summary>
        /// Items accepts only RegimenFiscal elements, each read as ComprobanteEmisorRegimenFiscal;
        /// the object array follows from the XmlElement choice form.
        /// </summary>
        [XmlElement("RegimenFiscal", typeof(ComprobanteEmisorRegimenFiscal))]
        public object[] Items;
        [XmlAttribute] public string rfc;
        [XmlAttribute] public string nombre;
    }

    [XmlType(AnonymousType = true, Namespace = Cfd.Ns)]
    public class ComprobanteEmisorRegimenFiscal
    {
        [XmlAttribute] public string Regimen;
    }

    [XmlType(AnonymousType = true, Namespace = Cfd.Ns)]
    public class ComprobanteReceptor
    {
        public t_Ubicacion Domicilio;
        [XmlAttribute] public string rfc;
        [XmlAttribute] public string nombre;
    }

    [XmlType(Namespace = Cfd.Ns)]
    public class t_Ubicacion
    {
        [XmlAttribute] public string calle;
        [XmlAttribute] public string noExterior;
        [XmlAttribute] public string noInterior;
        [XmlAttribute] public string colonia;
        [XmlAttribute] public string localidad;
        [XmlAttribute] public string referencia;
        [XmlAttribute] public string municipio;
        [XmlAttribute] public string estado;
        [XmlAttribute] public string pais;
        [XmlAttribute] public string codigoPostal;
    }

    [XmlType(Namespace = Cfd.Ns)]
    public class t_UbicacionFiscal
    {
        [XmlAttribute] public string calle;
        [XmlAttribute] public string noExterior;
        [XmlAttribute] public string noInterior;
        [XmlAttribute] public string colonia;
        [XmlAttribute] public string localidad;
        [XmlAttribute] public string referencia;
        [XmlAttribute] public string municipio;
        [XmlAttribute] public string estado;
        [XmlAttribute] public string pais;
        [XmlAttribute] public string codigoPostal;
    }

    [XmlType(Namespace = Cfd.Ns)]
    public class t_InformacionAduanera
    {
        [XmlAttribute] public string numero;
        /// <summary>
        /// DataType date keeps only the calendar date, with no time part.
        /// </summary>
        [XmlAttribute(DataType = "date")] public DateTime fecha;
        [XmlAttribute] public string aduana;
    }

    [XmlType(AnonymousType = true, Namespace = Cfd.Ns)]
    public class ComprobanteConcepto
    {
        /// <summary>
        /// The element name picks the item type when reading, and the item type picks the element
        /// name when writing; an object of any other type cannot be serialized.
        /// </summary>
        [XmlElement("InformacionAduanera", typeof(t_InformacionAduanera))]
        [XmlElement("CuentaPredial", typeof(ComprobanteConceptoCuentaPredial))]
        [XmlElement("ComplementoConcepto", typeof(ComprobanteConceptoComplementoConcepto))]
        [XmlElement("Parte", typeof(ComprobanteConceptoParte))]
        public object[] Items;
        [XmlAttribute] public string cantidad;
        [XmlAttribute] public string unidad;
        [XmlAttribute] public string noIdentificacion;
        [XmlAttribute] public string descripcion;
        [XmlAttribute] public string valorUnitario;
        [XmlAttribute] public string importe;
    }

    [XmlType(AnonymousType = true, Namespace = Cfd.Ns)]
    public class ComprobanteConceptoCuentaPredial
    {
        [XmlAttribute] public string numero;
    }

    [XmlType(AnonymousType = true, Namespace = Cfd.Ns)]
    public class ComprobanteConceptoComplementoConcepto
    {
        [XmlAnyElement] public XmlElement[] Any;
    }

    [XmlType(AnonymousType = true, Namespace = Cfd.Ns)]
    public class ComprobanteConceptoParte
    {
        [XmlElement("InformacionAduanera")]
        public t_InformacionAduanera[] InformacionAduanera;
        [XmlAttribute] public decimal cantidad;
        [XmlAttribute] public string unidad;
        [XmlAttribute] public string noIdentificacion;
        [XmlAttribute] public string descripcion;
        [XmlAttribute] public decimal valorUnitario;
        /// <summary>
        /// valorUnitario and importe are optional: while their flags are false their attributes are
        /// not written even if set; cantidad has no flag and is always written.
        /// </summary>
        [XmlIgnore] public bool valorUnitarioSpecified;
        [XmlAttribute] public decimal importe;
        [XmlIgnore] public bool importeSpecified;
    }

    [XmlType(AnonymousType = true, Namespace = Cfd.Ns)]
    public class ComprobanteImpuestos
    {
        [XmlArrayItem("Retencion", IsNullable = false)]
        public ComprobanteImpuestosRetencion[] Retenciones;
        [XmlArrayItem("Traslado", IsNullable = false)]
        public ComprobanteImpuestosTraslado[] Traslados;
        /// <summary>
        /// Totals appear only when their Specified flag is true, so an invoice without retentions
        /// can leave the flag false instead of writing 0.
        /// </summary>
        [XmlAttribute] public decimal totalImpuestosRetenidos;
        [XmlIgnore] public bool totalImpuestosRetenidosSpecified;
        [XmlAttribute] public decimal totalImpuestosTrasladados;
        [XmlIgnore] public bool totalImpuestosTrasladadosSpecified;
    }

    [XmlType(AnonymousType = true, Namespace = Cfd.Ns)]
    public class ComprobanteImpuestosRetencion
    {
        [XmlAttribute] public ComprobanteImpuestosRetencionImpuesto impuesto;
        [XmlAttribute] public decimal importe;
    }

    [XmlType(AnonymousType = true, Namespace = Cfd.Ns)]
    public enum ComprobanteImpuestosRetencionImpuesto
    {
        ISR,
        IVA
    }

    [XmlType(AnonymousType = true, Namespace = Cfd.Ns)]
    public class ComprobanteImpuestosTraslado
    {
        [XmlAttribute] public ComprobanteImpuestosTrasladoImpuesto impuesto;
        [XmlAttribute] public decimal tasa;
        [XmlAttribute] public decimal importe;
    }

    [XmlType(AnonymousType = true, Namespace = Cfd.Ns)]
    public enum ComprobanteImpuestosTrasladoImpuesto
    {
        IVA,
        IEPS
    }

    [XmlType(AnonymousType = true, Namespace = Cfd.Ns)]
    public class ComprobanteComplemento
    {
        /// <summary>
        /// Any child element is kept as an XmlElement, with its namespace, without a typed class.
        /// </summary>
        [XmlAnyElement] public XmlElement[] Any;
    }

    [XmlType(AnonymousType = true, Namespace = Cfd.Ns)]
    public class ComprobanteAddenda
    {
        [XmlAnyElement] public XmlElement[] Any;
    }
}
