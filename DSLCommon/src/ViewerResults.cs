/*
 * Defines the serializable row types of the document viewers. PVResult carries the columns every
 * view shares, and each subclass adds the columns of one view, so a viewer can handle any row as a
 * PVResult. The certificate viewer uses its own pair: HeaderPublicCert for one row and
 * ListHeadersPublicCert for a page with its row bounds and total. The types only hold data; none
 * of them validates or computes anything.
 */
using System;

namespace DSLCommon
{
    /// <summary>A row of a document viewer: the document and the fields its view shows (one subclass per view).</summary>
    [Serializable]
    public class PVResult
    {
        /// <summary>
        /// The document's identifier is kept as text, so no guid format is enforced and null is
        /// allowed.
        /// </summary>
        public string GuidDocument { get; set; }
        /// <summary>
        /// An unset DateTime reads as DateTime.MinValue, not null, so a missing date can't be told
        /// apart from that value.
        /// </summary>
        public DateTime Fecha { get; set; }
        public string Referencia { get; set; }
        public string Observaciones { get; set; }
    }

    /// <summary>Stored and downloaded invoices.</summary>
    [Serializable]
    public class PVAlmacenados : PVResult
    {
        public string Serie { get; set; }
        public string Folio { get; set; }
        public string UUID { get; set; }
        public string TipoComprobante { get; set; }
        /// <summary>
        /// Total is a decimal, so amounts stay exact with no binary rounding when they are added
        /// up.
        /// </summary>
        public decimal Total { get; set; }
        public string RFC { get; set; }
        public string RazonSocial { get; set; }
        public string EstatusDoc { get; set; }
        /// <summary>
        /// EstadoPagado and ValidationStatus are free strings, not enums, so any value the source
        /// gives passes through unchecked.
        /// </summary>
        public string EstadoPagado { get; set; }
        public string ValidationStatus { get; set; }
        public string Responsable { get; set; }
        public string Proceso { get; set; }
        /// <summary>
        /// The association flags are plain bools that default to false when the source doesn't set
        /// them.
        /// </summary>
        public bool Asociacion1 { get; set; }
        public bool Asociacion2 { get; set; }
        public bool Asociacion3 { get; set; }
    }

    /// <summary>Other documents (files) of the storage.</summary>
    [Serializable]
    public class PVOthers : PVResult
    {
        public string Nombre { get; set; }
        public string Tipo { get; set; }
        public string Responsable { get; set; }
        public string Proceso { get; set; }
    }

    /// <summary>Payroll receipts.</summary>
    [Serializable]
    public class PVReciboNomina : PVResult
    {
        public string UUID { get; set; }
        public string RFC { get; set; }
        public string NombreEmpleado { get; set; }
        public string NumEmpleado { get; set; }
        public string NumSeguridadSocial { get; set; }
        public string RegistroPatronal { get; set; }
        public string Departamento { get; set; }
        /// <summary>
        /// Ejercicio and Periodo are strings, so ordering them sorts as text: "10" comes before "9"
        /// unless the values are padded.
        /// </summary>
        public string Ejercicio { get; set; }
        public string Periodo { get; set; }
        public string PeriodicidadPago { get; set; }
        /// <summary>
        /// All three pay dates are non-nullable, so an absent date shows as DateTime.MinValue.
        /// </summary>
        public DateTime FechaPago { get; set; }
        public DateTime FechaInicialPago { get; set; }
        public DateTime FechaFinalPago { get; set; }
        public decimal SubTotal { get; set; }
        public decimal Descuento { get; set; }
        public decimal Total { get; set; }
        public decimal TotalImpuestosRetenidos { get; set; }
        /// <summary>
        /// Unlike the decimal amounts around it, NetoRecibo is a string, so it must be parsed
        /// before any arithmetic or comparison with them.
        /// </summary>
        public string NetoRecibo { get; set; }
        public string EstatusDoc { get; set; }
        public bool Asociacion1 { get; set; }
        public bool Asociacion2 { get; set; }
    }

    /// <summary>Issued and received withholdings (Retenciones).</summary>
    [Serializable]
    public class PVRetenciones : PVResult
    {
        public string Folio { get; set; }
        public string UUID { get; set; }
        public string RFC { get; set; }
        public string RazonSocial { get; set; }
        public string TipoComplemento { get; set; }
        public decimal Total { get; set; }
        public string EstadoPagado { get; set; }
        public string ValidationStatus { get; set; }
        public string Responsable { get; set; }
        public bool Asociacion1 { get; set; }
        public bool Asociacion2 { get; set; }
    }

    /// <summary>Accounting and bank documents (declarations and their acknowledgements).</summary>
    [Serializable]
    public class PVDoctosContaBan : PVResult
    {
        public string Tipo { get; set; }
        /// <summary>
        /// Anio and Mes are text, so a month "10" sorts before "9" unless it is stored with
        /// padding.
        /// </summary>
        public string Anio { get; set; }
        public string Mes { get; set; }
        public string PeriodoDescripcion { get; set; }
        public string NoOperacion { get; set; }
        /// <summary>
        /// The two acknowledgement identifiers are independent strings, so either one may be null
        /// without the other.
        /// </summary>
        public string GuidAcusePDF { get; set; }
        public string GuidAcuseXML { get; set; }
        public string EstatusDoc { get; set; }
    }

    /// <summary>Payments (payment complements).</summary>
    [Serializable]
    public class PVPayments : PVResult
    {
        public string Serie { get; set; }
        public string Folio { get; set; }
        public string UUID { get; set; }
        public string RFC { get; set; }
        public string RazonSocial { get; set; }
        public decimal Total { get; set; }
        /// <summary>
        /// Monto and Total are separate decimals, and nothing in this class relates one to the
        /// other.
        /// </summary>
        public decimal Monto { get; set; }
        public string Moneda { get; set; }
        /// <summary>
        /// TipoCambio is a string, not a decimal, so it must be parsed before it can be applied to
        /// Monto.
        /// </summary>
        public string TipoCambio { get; set; }
        public string FormaPago { get; set; }
        public string NumOperacion { get; set; }
        public string RfcEmisorCtaOrd { get; set; }
        public string CtaOrdenante { get; set; }
        public string RfcEmisorCtaBen { get; set; }
        public string CtaBeneficiario { get; set; }
        public string EstatusDoc { get; set; }
        public string ValidationStatus { get; set; }
        public bool Asociacion1 { get; set; }
    }

    /// <summary>A public certificate (CSD) as the certificate viewer lists it.</summary>
    [Serializable]
    public class HeaderPublicCert
    {
        public string SerialNumber { get; set; }
        public string RFC { get; set; }
        /// <summary>
        /// Nothing here checks that StartDate precedes EndDate.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsTestingCertificate { get; set; }
    }

    /// <summary>A page of the certificate viewer.</summary>
    [Serializable]
    public class ListHeadersPublicCert
    {
        /// <summary>
        /// TotalRows, FromRow and ToRow describe the page; no member ties them to the length of
        /// HeadersPublicCert.
        /// </summary>
        public int TotalRows { get; set; }
        public int FromRow { get; set; }
        public int ToRow { get; set; }
        /// <summary>
        /// The array is null until it is set, so code that loops over it should check for null
        /// first.
        /// </summary>
        public HeaderPublicCert[] HeadersPublicCert { get; set; }
    }

    /// <summary>The full status of a CSD at the SAT, as the storage services return it.</summary>
    [Serializable]
    public class RecordCSDStatus
    {
    }
}
