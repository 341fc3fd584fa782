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
        DoctoDigital_1_0, System, OtherDocuments, OthersComprobanesRetencion, ComprobantesPagoNoEstandarizados, Imagen,
        // A mail kept as a document (011 delivers it under its own name).
        Email,

        // The names the storage providers (030) give some kinds.
        [XmlIgnore] PDF = Pdf,
        [XmlIgnore] IMAGES = Imagen,
        [XmlIgnore] Invalid = NA,
        // ... and 036.
        [XmlIgnore] CFDIXmlType = CFDI,
        [XmlIgnore] PreviewAppType = Imagen,
        // ... and 007's documents.
        [XmlIgnore] Cfd = CFD,
        [XmlIgnore] FiscalDocument = CFDI,
        [XmlIgnore] CERTIFICATE = Certificate,
        [XmlIgnore] POL = Polizas,
        [XmlIgnore] Contabilidad = AuxiliarCtas,
        [XmlIgnore] BalanzaComprobacion = Balanza,
        [XmlIgnore] AcuseCancel = Acuse
    }

    /// <summary>Status of a document in its life (created, stamped, ...).</summary>
    [Serializable]
    [XmlType(Namespace = global::DSLCommon.Metadata.XmlNamespace)]
    public enum MetadataEstatus
    {
        NA, New, sinDefinir, Sello, Finalizado, Creado, Generado, Timbrado, NoDefinido, Error,
        // The placeholders 007's documents start from.
        [XmlIgnore] TMP = NA,
        [XmlIgnore] Undefined = NA
    }

    /// <summary>Kind of the applications' data kept in a document's metadata (one element each).</summary>
    [Serializable]
    [XmlType(Namespace = global::DSLCommon.Metadata.XmlNamespace)]
    public enum MetadataAppType
    {
        NA, MetadataEstatusApp, UserResponsibleApp, NoPaymentStatusApp, ValidationStatus,
        SourceFile, AdditionalNominas, AdditionalAccounting, ProcessApp, AdditionalRetenciones, AdditionalDoctoDigital,
        // The details window's kinds (034's windowReferenceApp, through 012's client) reach the service as the kinds
        // 007's GetMetadataApp answers: usuarioresponsable as UsuarioResponsable, refapptype as Deuda, procesos as Proceso.
        Reference, [XmlIgnore] usuarioresponsable, [XmlIgnore] refapptype, [XmlIgnore] procesos, MetaAppStatus, MetaAppAccount, FinancialStatus, status,
        contGuidIE, [XmlEnum("usuarioresponsable")] UsuarioResponsable, [XmlEnum("procesos")] Proceso, Estatus, [XmlEnum("refapptype")] Deuda, Comentario,
        Status, AppStatus, EstatusSistema, Accounting, AppAccounting, AccountingAdditional, AccountingDetail,
        AdditionalReference, NominaComplement, RetencionesPagoExteriorFileName, None, Unknown,
        // The images' own data (030, 036: "PDF Comprobante" marks the PDF of a receipt).
        CUNEUS,
        // The other documents' own data (011 reads it back with the document).
        Other,
        // The kinds of data that 036 keeps in columns of its own.
        MetadataEstatus, ExpirationAppDate, OriginFilePath, DescriptionFilePath, InformationFilePath, DispersionStatus,
        NoTulipa, ForDeclarationData,
        // The names under which the upload writes and 007 reads the applications' data (043's IndexDataConstants:
        // APP_STATUS, METADATA_REFERENCE_APP, METADATA_NOTES_APP, METADATA_PROCESS_APP, NO_PAYMENT_STATUS, and ESTADO_VALIDACION
        // by its XML name, which the index decodes), kept when a document's data is saved; MetadataAppParam reads each
        // back as the kind 007 answers it for.
        appStatus, referencia, observaciones, proceso, appNoPaymentStatus, estado_x0020_validacion,

        // The names the storage providers (030) give the applications' data read from the index terms.
        Observasions = Comentario,
        [XmlIgnore] ResponsableUser = UsuarioResponsable,
        [XmlIgnore] NoPaymentStatus = Deuda,
        [XmlIgnore] RefetenceNominas = AdditionalNominas,
        [XmlIgnore] PreviewApp = CUNEUS,
        // ... and 007's documents.
        [XmlIgnore] STATUS_S = MetadataEstatusApp,
        [XmlIgnore] EstatusDocumento = MetadataEstatusApp,
        [XmlIgnore] ACCOUNTING_P = AdditionalAccounting,
        [XmlIgnore] Nominas = AdditionalNominas,
        [XmlIgnore] CFDI_Data_Value_Comprobante = AdditionalDoctoDigital,
        // The reference and the notes as 036 (its columns), 046's clients and the details window name them: 007's
        // Reference and Comentario. The window sends whichever name of its kind the runtime prints (Observasions
        // too), so each is one the service reads.
        ReferenceApp = Reference, NotesApp = Comentario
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
        Asc, Desc, Term, General
    }

    /// <summary>Form in which a document's body is kept or handed over.</summary>
    [Serializable]
    [XmlType(Namespace = global::DSLCommon.Metadata.XmlNamespace)]
    public enum DocumentType
    {
        XML, PDF, HTML, Document, Metadata, MetadataV3, certificadopublico, XLSX, Collection, Manager,
        CFDI, Comprobante, Certificado, Accounting, AuxiliarCtas, AuxiliarFolios,
        [XmlIgnore] Xml = XML, [XmlIgnore] Pdf = PDF,
        // The names 007's documents give their bodies.
        [XmlIgnore] GEN = XML, [XmlIgnore] AUXILIAR_CTAS = AuxiliarCtas, [XmlIgnore] BrieAccounting = Accounting,
        [XmlIgnore] CERTIFICATE = Certificado, [XmlIgnore] Retenciones = XML
    }

    /// <summary>State of a long process (reindex, backup, restore, ...).</summary>
    public enum ProcessStatus
    {
        NotStarted, InProcess, Finished, Error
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
