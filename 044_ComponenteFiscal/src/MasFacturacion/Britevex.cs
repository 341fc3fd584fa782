/*
 * Calls the stamping service over SOAP through SoapHttpClientProtocol: getStamp serializes a
 * comprobante and a ControlTag into one request, posts it and casts the reply to getStampResult.
 * The classes below mirror the invoice and stamp types of ComponenteFiscal.Domain.Schemas but are
 * bound to the service namespace Ns. They are distinct types, so an instance of one set cannot be
 * passed as the other. Here most amounts are decimals, with Specified flags for the optional ones,
 * where the domain invoice keeps them as strings.
 */
using System;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace ComponenteFiscal.MasFacturacion
{
    /// <summary>
    /// Cliente SOAP (document/literal) del servicio de timbrado: getStamp recibe el comprobante y la licencia
    /// y devuelve el Timbre Fiscal Digital. La dirección la pone WebClientConfigurator desde Connection.Url.
    /// </summary>
    [WebServiceBinding(Name = "BritevexSoap", Namespace = Britevex.Ns)]
    class Britevex : SoapHttpClientProtocol
    {
        /// <summary>
        /// Service namespace; also the prefix of the SOAPAction header, which becomes Ns followed
        /// by getStamp.
        /// </summary>
        public const string Ns = "http://tempuri.org/";

        /// <summary>
        /// Document/literal wrapped: the request body is a getStamp element in Ns whose children
        /// are named after the parameters, comprobante and controlTag.
        /// </summary>
        [SoapDocumentMethod(Ns + "getStamp", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public getStampResult getStamp(comprobante comprobante, ControlTag controlTag)
        {
            // Invoke returns the return value first, followed by any out parameters; only a return
            // value exists here, so results[0] is the stamp answer. A SOAP fault arrives as a
            // SoapException thrown by Invoke.
            object[] results = this.Invoke("getStamp", new object[] { comprobante, controlTag });
            return (getStampResult)results[0];
        }
    }

    [XmlType(Namespace = Britevex.Ns)]
    public class getStampResult
    {
        /// <summary>
        /// Read as a child element named TFD in the service namespace.
        /// </summary>
        public TimbreFiscalDigital TFD;
        public string InformacionSaldo;
        public string InformacionAdicional;
    }

    /// <summary>
    /// The root name and namespace take effect only when this type is serialized on its own, not as
    /// the TFD member of getStampResult.
    /// </summary>
    [XmlRoot("TimbreFiscalDigital", Namespace = "http://www.sat.gob.mx/TimbreFiscalDigital")]
    [XmlType(Namespace = Britevex.Ns)]
    public class TimbreFiscalDigital
    {
        /// <summary>
        /// version has no default here, unlike the domain stamp class, so it stays null unless the
        /// reply carries it.
        /// </summary>
        [XmlAttribute] public string version;
        [XmlAttribute] public string UUID;
        [XmlAttribute] public DateTime FechaTimbrado;
        [XmlAttribute] public string selloCFD;
        [XmlAttribute] public string noCertificadoSAT;
        [XmlAttribute] public string selloSAT;
    }

    [XmlType(Namespace = Britevex.Ns)]
    public class ControlTag
    {
        public Licenciamiento licenciamiento;
    }

    [XmlType(Namespace = Britevex.Ns)]
    public class Licenciamiento
    {
        /// <summary>
        /// Carries the license number; a null value drops the element from the request.
        /// </summary>
        public string Serial;
    }

    [XmlType(Namespace = Britevex.Ns)]
    public class comprobante
    {
        public comprobanteEmisor Emisor;
        public comprobanteReceptor Receptor;
        [XmlArrayItem("Concepto", IsNullable = false)]
        public ArrayOfComprobanteConceptoConcepto[] Conceptos;
        public comprobanteImpuestos Impuestos;
        public comprobanteComplemento Complemento;
        public comprobanteAddenda Addenda;

        /// <summary>
        /// No default version here, so the attribute is left out unless the caller sets it.
        /// </summary>
        [XmlAttribute] public string version;
        [XmlAttribute] public string serie;
        [XmlAttribute] public string folio;
        /// <summary>
        /// fecha is always written; an unset value goes out as DateTime.MinValue.
        /// </summary>
        [XmlAttribute] public DateTime fecha;
        [XmlAttribute] public string sello;
        [XmlAttribute] public string formaDePago;
        [XmlAttribute] public string noCertificado;
        [XmlAttribute] public string certificado;
        [XmlAttribute] public string condicionesDePago;
        /// <summary>
        /// subTotal and total have no Specified flag, so they are always written, as 0 when never
        /// set; descuento is written only when descuentoSpecified is true.
        /// </summary>
        [XmlAttribute] public decimal subTotal;
        [XmlAttribute] public decimal descuento;
        [XmlIgnore] public bool descuentoSpecified;
        [XmlAttribute] public string motivoDescuento;
        [XmlAttribute] public string TipoCambio;
        [XmlAttribute] public string Moneda;
        [XmlAttribute] public decimal total;
        [XmlAttribute] public comprobanteTipoDeComprobante tipoDeComprobante;
        [XmlAttribute] public string metodoDePago;
        [XmlAttribute] public string LugarExpedicion;
        [XmlAttribute] public string NumCtaPago;
        [XmlAttribute] public string FolioFiscalOrig;
        [XmlAttribute] public string SerieFolioFiscalOrig;
        /// <summary>
        /// A DateTime here, unlike the string in the domain class, so only the parsed value of this
        /// date is kept, not its original text.
        /// </summary>
        [XmlAttribute] public DateTime FechaFolioFiscalOrig;
        [XmlIgnore] public bool FechaFolioFiscalOrigSpecified;
        [XmlAttribute] public decimal MontoFolioFiscalOrig;
        [XmlIgnore] public bool MontoFolioFiscalOrigSpecified;
    }

    [XmlType(Namespace = Britevex.Ns)]
    public enum comprobanteTipoDeComprobante
    {
        ingreso,
        egreso,
        traslado
    }

    [XmlType(Namespace = Britevex.Ns)]
    public class comprobanteEmisor
    {
        public t_UbicacionFiscal DomicilioFiscal;
        public t_Ubicacion ExpedidoEn;
        /// <summary>
        /// A typed array here, where the domain class uses object[] Items; each entry becomes one
        /// repeated RegimenFiscal element with no wrapper.
        /// </summary>
        [XmlElement("RegimenFiscal")]
        public comprobanteEmisorRegimenFiscal[] RegimenFiscal;
        [XmlAttribute] public string rfc;
        [XmlAttribute] public string nombre;
    }

    [XmlType(Namespace = Britevex.Ns)]
    public class comprobanteEmisorRegimenFiscal
    {
        [XmlAttribute] public string Regimen;
    }

    [XmlType(Namespace = Britevex.Ns)]
    public class comprobanteReceptor
    {
        public t_Ubicacion Domicilio;
        [XmlAttribute] public string rfc;
        [XmlAttribute] public string nombre;
    }

    [XmlType(Namespace = Britevex.Ns)]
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

    [XmlType(Namespace = Britevex.Ns)]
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

    [XmlType(Namespace = Britevex.Ns)]
    public class t_InformacionAduanera
    {
        [XmlAttribute] public string numero;
        [XmlAttribute(DataType = "date")] public DateTime fecha;
        [XmlAttribute] public string aduana;
    }

    [XmlType(Namespace = Britevex.Ns)]
    public class ArrayOfComprobanteConceptoConcepto
    {
        /// <summary>
        /// Same element-name-to-type choice as in the domain Concepto; cantidad, valorUnitario and
        /// importe below are decimals that are always written.
        /// </summary>
        [XmlElement("InformacionAduanera", typeof(t_InformacionAduanera))]
        [XmlElement("CuentaPredial", typeof(ArrayOfComprobanteConceptoConceptoCuentaPredial))]
        [XmlElement("ComplementoConcepto", typeof(ArrayOfComprobanteConceptoConceptoComplementoConcepto))]
        [XmlElement("Parte", typeof(ArrayOfComprobanteConceptoConceptoParte))]
        public object[] Items;
        [XmlAttribute] public decimal cantidad;
        [XmlAttribute] public string unidad;
        [XmlAttribute] public string noIdentificacion;
        [XmlAttribute] public string descripcion;
        [XmlAttribute] public decimal valorUnitario;
        [XmlAttribute] public decimal importe;
    }

    [XmlType(Namespace = Britevex.Ns)]
    public class ArrayOfComprobanteConceptoConceptoCuentaPredial
    {
        [XmlAttribute] public string numero;
    }

    [XmlType(Namespace = Britevex.Ns)]
    public class ArrayOfComprobanteConceptoConceptoComplementoConcepto
    {
        [XmlAnyElement] public XmlElement[] Any;
    }

    [XmlType(Namespace = Britevex.Ns)]
    public class ArrayOfComprobanteConceptoConceptoParte
    {
        [XmlElement("InformacionAduanera")]
        public t_InformacionAduanera[] InformacionAduanera;
        [XmlAttribute] public decimal cantidad;
        [XmlAttribute] public string unidad;
        [XmlAttribute] public string noIdentificacion;
        [XmlAttribute] public string descripcion;
        [XmlAttribute] public decimal valorUnitario;
        [XmlIgnore] public bool valorUnitarioSpecified;
        [XmlAttribute] public decimal importe;
        [XmlIgnore] public bool importeSpecified;
    }

    [XmlType(Namespace = Britevex.Ns)]
    public class comprobanteImpuestos
    {
        [XmlArrayItem("Retencion", IsNullable = false)]
        public ArrayOfComprobanteImpuestosRetencionRetencion[] Retenciones;
        [XmlArrayItem("Traslado", IsNullable = false)]
        public ArrayOfComprobanteImpuestosTrasladoTraslado[] Traslados;
        /// <summary>
        /// Totals go out only when their Specified flag is set.
        /// </summary>
        [XmlAttribute] public decimal totalImpuestosRetenidos;
        [XmlIgnore] public bool totalImpuestosRetenidosSpecified;
        [XmlAttribute] public decimal totalImpuestosTrasladados;
        [XmlIgnore] public bool totalImpuestosTrasladadosSpecified;
    }

    [XmlType(Namespace = Britevex.Ns)]
    public class ArrayOfComprobanteImpuestosRetencionRetencion
    {
        /// <summary>
        /// The enum member name is the tax text sent, such as ISR, so renaming a member changes
        /// what the request carries.
        /// </summary>
        [XmlAttribute] public ArrayOfComprobanteImpuestosRetencionRetencionImpuesto impuesto;
        [XmlAttribute] public decimal importe;
    }

    [XmlType(Namespace = Britevex.Ns)]
    public enum ArrayOfComprobanteImpuestosRetencionRetencionImpuesto
    {
        ISR,
        IVA
    }

    [XmlType(Namespace = Britevex.Ns)]
    public class ArrayOfComprobanteImpuestosTrasladoTraslado
    {
        [XmlAttribute] public ArrayOfComprobanteImpuestosTrasladoTrasladoImpuesto impuesto;
        [XmlAttribute] public decimal tasa;
        [XmlAttribute] public decimal importe;
    }

    [XmlType(Namespace = Britevex.Ns)]
    public enum ArrayOfComprobanteImpuestosTrasladoTrasladoImpuesto
    {
        IVA,
        IEPS
    }

    [XmlType(Namespace = Britevex.Ns)]
    public class comprobanteComplemento
    {
        /// <summary>
        /// Any child element passes through as a raw XmlElement without a typed class.
        /// </summary>
        [XmlAnyElement] public XmlElement[] Any;
    }

    [XmlType(Namespace = Britevex.Ns)]
    public class comprobanteAddenda
    {
        [XmlAnyElement] public XmlElement[] Any;
    }
}
