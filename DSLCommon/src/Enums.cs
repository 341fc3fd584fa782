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
        // The kinds of document the storage REST service (038) receives and stores.
        Normal, Retention, Pdf, Noaplica, Binary, RawData, Document, Nomina, NominaCambioSalario, NominaPTU,
        NominaAguinaldo, NominaPlanJubilacion, NominaFonacot, NominaIndeminizacion, NominaJubilacion, NominaReparto,
        NominaResultanosEjerciciosAnteriores, NominaSeparacion, NominaTiempoExtraordinario, ReciboHonorario,
        NominaOtrosPagos, XML, XML_INGRESO, XML_EGRESO, XML_TRASLADO, XML_GENERICO, XML_ADDENDA, XML_NOMINA, XML_ACUSE,
        XML_PAGO, XML_AVISO_RETENCION, PDF_PAGO, XML_PORTE, XML_CARTAPORTE, XML_ESTADO_CUENTA_BANCARIO,
        XML_COMPROBANTE_ESTADO_CUENTA,

        // Kinds of their own: the digital document, the company's own certificates and the other uploads.
        DoctoDigital_1_0, System, OtherDocuments, OthersComprobanesRetencion, ComprobantesPagoNoEstandarizados, Imagen
    }

    /// <summary>Status of a document in its life (created, stamped, ...).</summary>
    [Serializable]
    [XmlType(Namespace = global::DSLCommon.Metadata.XmlNamespace)]
    public enum MetadataEstatus
    {
        NA, New, sinDefinir, Sello, Finalizado, Creado, Generado, Timbrado, NoDefinido
    }

    /// <summary>Kind of the applications' data kept in a document's metadata (one element each).</summary>
    [Serializable]
    [XmlType(Namespace = global::DSLCommon.Metadata.XmlNamespace)]
    public enum MetadataAppType
    {
        NA, MetadataEstatusApp, ReferenceApp, NotesApp, UserResponsibleApp, NoPaymentStatusApp, ValidationStatus,
        SourceFile, AdditionalNominas, AdditionalAccounting, ProcessApp, AdditionalRetenciones, AdditionalDoctoDigital,
        Reference, usuarioresponsable, refapptype, procesos, MetaAppStatus, MetaAppAccount, FinancialStatus, status,
        contGuidIE, UsuarioResponsable, Proceso, Estatus, Deuda, Comentario,
        Status, AppStatus, EstatusSistema, Accounting, AppAccounting, AccountingAdditional, AccountingDetail,
        AdditionalReference, NominaComplement, RetencionesPagoExteriorFileName, None, Unknown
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
        XML, PDF, HTML, Document, Metadata, MetadataV3, certificadopublico,
        CFDI, Comprobante, Certificado, Accounting, AuxiliarCtas, AuxiliarFolios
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
        none, locked, Locked, Avaliable, LOCKED, UNLOCKED
    }

    /// <summary>Status of a certificate in the SAT's list of certificates.</summary>
    public enum CertificateSATType
    {
        activo, revocado, A1_FIEL, A1_FIEL_SellosPendienteRevocar, SelloCFD, ManejadorDeSolicitud
    }
}
