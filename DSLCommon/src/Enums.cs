using System;
using System.Xml.Serialization;

namespace DSLCommon
{
    /// <summary>Kind of a stored document. Callers name some kinds under several spellings.</summary>
    [Serializable]
    [XmlType(Namespace = global::DSLCommon.Metadata.XmlNamespace)]
    public enum MetadataType
    {
        NA, CFD, CFDI, Certificate, Metadata, Acuse, TimbreFiscal, ValidationResult, Other, Polizas, Balanza,
        CatalogoCuentas, Retenciones, AuxiliarFolios, AuxiliarCtas, DPIVA, AcuseDPIVA, CatalogoCuentas13,
        AuxiliarCtas13, AuxiliarFolios13, Balanza13, Polizas13, Pago, Factura33, Nomina33, Retencion33,
        CancelacionFactura33, CancelacionNomina33, CancelacionRetencion33,
        Ninguno, None, other, Nominas, cartificadoPublico, ContPoliza, CatalogAccounting, CatalogAccounting_1_3,

        // Other spellings of the kinds above (066): not written to XML.
        [XmlIgnore] Comprobante = CFDI,
        [XmlIgnore] CFDIRETENCIONES = Retenciones,
        [XmlIgnore] CFDv2_CFDv22 = CFD,
        [XmlIgnore] Vacio = NA
    }

    /// <summary>Status of a document in its life (created, stamped, ...).</summary>
    [Serializable]
    [XmlType(Namespace = global::DSLCommon.Metadata.XmlNamespace)]
    public enum MetadataEstatus
    {
        NA, New, sinDefinir, Sello, Finalizado
    }

    /// <summary>Kind of the applications' data kept in a document's metadata (one element each).</summary>
    [Serializable]
    [XmlType(Namespace = global::DSLCommon.Metadata.XmlNamespace)]
    public enum MetadataAppType
    {
        NA, MetadataEstatusApp, ReferenceApp, NotesApp, UserResponsibleApp, NoPaymentStatusApp, ValidationStatus,
        SourceFile, AdditionalNominas, AdditionalAccounting, ProcessApp, AdditionalRetenciones, AdditionalDoctoDigital,
        Reference, usuarioresponsable, refapptype, procesos, MetaAppStatus, MetaAppAccount, FinancialStatus, status,
        contGuidIE, UsuarioResponsable, Proceso, Estatus, Deuda, Comentario, None, Unknown
    }

    [Serializable]
    [XmlType(Namespace = global::DSLCommon.Metadata.XmlNamespace)]
    public enum MetadataDocumentRefApplicationType
    {
        NA, Comercial, Contabilidad, Bancos, ADD, Associated,
        OrdenCompra, Recepcion, Traslado, Factura, Recibido, PurchaseOrder, PurchaseBill, SalesOrder, OperationOrder, ASBESTOS
    }

    [Serializable]
    [XmlType(Namespace = global::DSLCommon.Metadata.XmlNamespace)]
    public enum MetadataDocumentRefAggregationType
    {
        Asc, Desc, Term
    }

    /// <summary>Form in which a document's body is kept or handed over.</summary>
    [Serializable]
    [XmlType(Namespace = global::DSLCommon.Metadata.XmlNamespace)]
    public enum DocumentType
    {
        XML, PDF, HTML, Document, Metadata, MetadataV3, certificadopublico
    }

    /// <summary>State of a long process (reindex, backup, restore, ...).</summary>
    public enum ProcessStatus
    {
        NotStarted, InProcess, Finished
    }

    public enum NoPaymentStatus
    {
        Sí, No
    }

    public enum MetadataStatus
    {
        none, locked
    }

    /// <summary>Status of a certificate in the SAT's list of certificates.</summary>
    public enum CertificateSATType
    {
        activo, revocado, A1_FIEL, A1_FIEL_SellosPendienteRevocar, SelloCFD, ManejadorDeSolicitud
    }
}
