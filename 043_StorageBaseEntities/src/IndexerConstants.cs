/*
 * Holds the string names of index fields and metadata entries used when storing and searching
 * documents, plus search limits and paging sizes. Many names come in pairs: one written with
 * spaces or Spanish words, and a matching name on a constant ending in GEN. All are public const,
 * so their values are compiled into each caller, and a change only reaches code that is rebuilt.
 */
using System.Xml.Serialization;
using TorvoTo.DigitalStorageServices;
using DSLCommon.Interface;
using System.Transactions;
using System.Data.SqlClient;

namespace StorageBaseEntities
{
    public class IndexerConstants
    {
        public const string DEFAULT_FIELD_TO_RETURN = "path";
        public const string total_TO_RETURN = "total";
        public const int MAX_HITS = 100000;
        public const string NUMERIC_FIELD = "#";
        /// <summary>
        /// Same values as IndexPaging.DEFAULT_PAGING and IndexPaging.MAX_HITS_DOCUMENT_REF, but
        /// they are separate constants, so changing one class does not change the other.
        /// </summary>
        public const int DEFAULT_PAGING = 25;
        /// <summary>
        /// With 25 hits per page, 510 hits span 21 pages: 20 full pages of 25 plus one page of 10.
        /// </summary>
        public const int MAX_HITS_DOCUMENT_REF = 510;

        #region Nombres de campos metadatas
        
        /// <summary>
        /// The stored field name is "Type_Otro"; it shares the Type_ prefix with
        /// OTHER_DOCUMENT_TYPEGEN (Type_Ext) and TYPE_EXP (Type_Exp), which are separate names.
        /// </summary>
        public const string METADATA_TYPE = "Type_Otro";
       
        public const string METADATA_HASH = "Hash";
        
        public const string METADATA_STATUS = "Status";
        
        public const string GUID_DOCUMENT = "GuidDocument";

        public const string GUID_REFERENCE = "guidReference";

        public const string APP_TYPE_REFERENCE = "ApplicationType";
        
        public const string DOCUMENT_REFERENCE = "DocumentReferences";
        
        public const string APP_STATUS = "MetadataEstatusApp";
        
        public const string CONTENTS = "Contents";
        
        /// <summary>
        /// Pairs with METADATA_USER_RESPONSIBLEGEN; the two constants hold different strings.
        /// </summary>
        public const string METADATA_USER_RESPONSIBLE = "usuarioresponsable";
        
        public const string METADATA_USER_RESPONSIBLEGEN = "UserResponsibleApp";

        public const string METADATA_REFERENCE_APP = "ReferenceApp";

        public const string METADATA_NOTES_APP = "NotesApp";
        
        /// <summary>
        /// "timeStamp" and "TimeStamp" differ only in the case of the first letter, so any
        /// case-sensitive comparison treats them as different names.
        /// </summary>
        public const string METADATA_TIME_STAMP = "timeStamp";
        
        public const string METADATA_TIME_STAMPGEN = "TimeStamp";
        
        public const string NO_PAYMENT_STATUS = "appNoPaymentStatus";
        
        /// <summary>
        /// Contains a space, as do the Nom names and "archivo origen"; their GEN partners contain
        /// none.
        /// </summary>
        public const string ESTADO_VALIDACION = "estado validacion";
        public const string ESTADO_VALIDACIONGEN = "Validez";
        public const string METADATA_PROCESS_APP = "proceso";
        public const string METADATA_PROCESS_APPGEN = "ProcessApp";

        public const string EMISOR_RFC = "RFCEmisor";
        
        public const string EMISOR_NOMBRE = "NombreEmisor";
        
        public const string RECEPTOR_RFC = "RFCReceptor";
        
        public const string RECEPTOR_NOMBRE = "NombreReceptor";
        
        public const string COMPROBANTE_FECHA = "Fecha";
        
        public const string COMPROBANTE_FECHA_RET = "FechaExpRet";
        
        public const string COMPROBANTE_FOLIO = "Folio";

        public const string COMPROBANTE_TOTAL = "Total";

        public const string COMPROBANTE_SERIE = "Serie";

        public const string COMPROBANTE_TIPO = "TipoComprobante";

        /// <summary>
        /// A separate name from UUID_RET ("UUIDRetenciones") further down.
        /// </summary>
        public const string UUID = "UUID";
        //DATOS QUE PUEDEN VENIR DE EXTENSIONES DE NOMINA Y CONTABILIDAD///

        public const string NOM_NUM_EMPLEADO = "Nom NumEmpleado";
        
        public const string NUM_NUM_EMPLEADOGEN = "NominaReceptorNumEmpleado";
        
        public const string NOM_REGISTRO_PATRONAL = "Nom RegistroPatronal";
        
        public const string NOM_REGISTRO_PATRONALGEN = "NominaEmisorRegistroPatronal";

        public const string NOM_PERIODICIDAD_PAGO = "Nom PeriodicidadPago";
        
        public const string NOM_PERIODICIDAD_PAGOGEN = "NominaReceptorPeriodicidadPago";
        
        public const string NOM_DEPARTAMENTO = "Nom Departamento";
        
        public const string NOM_DEPARTAMENTOGEN = "NominaReceptorDepartamento";

        public const string NOM_NUM_SEGURO_SOCIAL = "Nom NumSeguridadSocial";
        
        public const string NOM_NUM_SEGURO_SOCIAGEN = "NominaReceptorNumSeguridadSocial";

        public const string NOM_FECHA_PAGO = "Nom FechaPago";
        
        public const string NOM_FECHA_PAGOGEN = "ComplementoNominaFechaPago";
        
        public const string NOM_SUB_TOTAL = "Nom SubTotal";

        public const string NOM_DESCUENTO = "Nom Descuento";

        public const string NOM_RETENCION = "Nom Retencion";

        public const string NOM_FECHA_INICIAL_PAGO = "Nom FechaInicialPago";
        
        public const string NOM_FECHA_INICIAL_PAGOGEN = "ComplementoNominaFechaInicialPago";

        public const string NOM_FECHA_FINAL_PAGO = "Nom FechaFinalPago";
        
        public const string NOM_FECHA_FINAL_PAGOGEN = "ComplementoNominaFechaFinalPago";

        public const string NOM_PERIODO = "Nom Periodo";
        
        public const string NOM_PERIODOGEN = "Period";

        public const string NOM_EJERCICIO = "Nom Ejercicio";
        
        public const string NOM_EJERCICIOGEN = "Year";

        public const string NOM_NETO_RECIBO = "Nom NetoRecibo";
        
        public const string NOM_NETO_RECIBO_GEN = "TotalPayRoll";
        
        /// <summary>
        /// Unlike the other Nom names it has no space; it and NOM_SUB_TOTAL, NOM_DESCUENTO,
        /// NOM_RETENCION and NOM_PERIODICIDAD_PAGO_DESC have no GEN partner.
        /// </summary>
        public const string NOM_TIPO_SALARIO = "NomTipoSalario";

        public const string NOM_PERIODICIDAD_PAGO_DESC = "Nom PeriodicidadPagoDesc";

        /// <summary>
        /// "rfc" is a separate name from EMISOR_RFC ("RFCEmisor") and RECEPTOR_RFC ("RFCReceptor").
        /// </summary>
        public const string CONT_RFC = "rfc";

        public const string CONT_IMPORTE = "importe";

        public const string CONT_MES = "PeriodoDec";

        public const string CONT_ANIO = "AnioDec";

        public const string CONT_TOTAL_CUENTAS = "TotalCtas";

        public const string CONT_EMISION_DATE = "EmisionDateDec";

        public const string CONT_TIPO_SOLICITUD = "TipoSolicitudDeclaracion";

        public const string CONT_NUM_ORDEN_TRAMITE = "NumOrdenTramite";

        public const string CONT_TIPO_ENVIO = "TipoEnvioDeclaracion";

        public const string RET_CLAVE_DESCRIPCION = "ClaveDescripcion";
        
        public const string RET_CLAVE_DESCRIPCIONGEN = "CveRetDesc";

        public const string RET_FOLIO = "folioStr";
        
        public const string RET_FOLIO_GEN = "FolioRetencion";

        public const string RECEPTOR_RFC_RET = "RFCReceptorRet";
        
        public const string RECEPTOR_NOMBRE_RET = "NomDenRazSocRRet";

        public const string UUID_RET = "UUIDRetenciones";

        public const string COMPROBANTE_TOTAL_RET = "MontoTotRetRetencion";

        /// <summary>
        /// Same text as the CertificateInf.SerialNumber property that DocumentCertificate fills
        /// from the X.509 certificate.
        /// </summary>
        public const string CERT_SERIAL_NUMBER = "SerialNumber";
        
        // Campo de tipo Documento Publico/Privado/Externo.
     
        public const string OTHER_DOCUMENT_TYPE = "documentType";

        public const string OTHER_DOCUMENT_TYPEGEN = "Type_Ext";
        
        public const string OTHER_ARCHIVO_ORIGEN = "archivo origen";
        
        public const string OTHER_ARCHIVO_ORIGENGEN = "SourceFile";

        public const string ACUSE_NO_OPERACION = "OperationNumDeclaracion";
        public const string ACUSE_XML_GUID = "XmlAcknowledgementGuidDeclaracion";
        public const string ACUSE_PDF_GUID = "PdfAcknowledgementGuidDeclaracion";

        public const string PERIODO_DESC = "PeriodDescDeclaracion";

        public const string FILE_NAME = "FileNameDeclaracion";

        public const string GUID_REL = "Guid_Rel";
        public const string TYPE_EXP = "Type_Exp";

        public const string ASOC_CONTABILIDAD = "IsAsoContabilidad";

        public const string ASOC_BANCOS = "IsAsoBancos";

        public const string ASOC_COMERCIAL = "IsAsoComercial";

        #endregion

        #region PAGO 10 PROPIEDADES EN PASADAS
        
        public const string PAGO_NUM_OPERACION = "NumOperacionPago";

        public const string PAGO_FORMA_PAGO = "ComplementoPagoFormaDePago";

        public const string PAGO_MONEDA = "MonedaPago";

        /// <summary>
        /// PAGO_IMPORTE and PAGO_MONTO both hold "MontoPago", so the two constants name one and the
        /// same field.
        /// </summary>
        public const string PAGO_IMPORTE = "MontoPago";

        public const string PAGO_RFCCTA_ORDENANTE = "RfcEmisorCtaOrdPago";

        public const string PAGO_CUENTA_ORDENANTE = "CtaOrdenantePago";

        public const string PAGO_RFCCTA_BENEFICIARIO = "RfcEmisorCtaBenPago";

        public const string PAGO_CUENTA_BENEFICIARIO = "CtaBeneficiarioPago";

        public const string PAGO_MONTO = "MontoPago";

        /// <summary>
        /// Keeps the Pago suffix of this group even though the constant lacks the PAGO_ prefix.
        /// </summary>
        public const string TIPO_CAMBIO = "TipoCambioPago";

        #endregion
    }
}
