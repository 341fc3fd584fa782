using ContentManager.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;

namespace ContentManager
{
    /// <summary>
    /// Que tipo de documento se va guardar en el Digital Storage, Document o Other, por si en un futuro
    /// se ocupa mas campos para identificar si es Document u Other.
    /// </summary>
    public enum DBDocumentType
    {
        /// <summary>
        /// Tipo de documento Document.
        /// </summary>
        DOCUMENT = 0,
        /// <summary>
        /// Tipo de documento Others.
        /// </summary>
        OTHER = 1,
        /// <summary>
        /// Tipo de documento indefinido.
        /// </summary>
        UNDEFINED = 2,
        /// <summary>
        /// Nombres con que otros componentes (050, 036) y DefaultDatabase nombran los mismos tipos.
        /// </summary>
        DT_Document = DOCUMENT,
        /// <summary>
        /// Aliases share their target's value, so parsing any of these names yields DOCUMENT or
        /// OTHER. ToString on such a value may return any name that shares it.
        /// </summary>
        DocumentoMetadata = DOCUMENT,
        Main = DOCUMENT,
        OtroMetadata = OTHER,
        Secondary = OTHER,
        /// <summary>
        /// Undefined and UNDEFINED differ only in case. Enum.Parse is case-sensitive by default, so
        /// each spelling resolves on its own.
        /// </summary>
        Undefined = UNDEFINED
    }

    /// <summary>
    /// Tipos de documento reconocidos por la aplicacion.
    /// </summary>
    public enum DocumentType
    {
        /// <summary>
        /// Tipo de documento no se aplica.
        /// </summary>
        [System.ComponentModel.Description("Na")]
        NA = 0,
        /// <summary>
        /// Tipo de documento Comprobante Fiscal.
        /// </summary>
        [System.ComponentModel.Description("Cfd")]
        CFD = 1,
        /// <summary>
        /// Tipo de documento Comprobante Fiscal.
        /// </summary>
        [System.ComponentModel.Description("Cfdi")]
        CFDI = 2,
        /// <summary>
        /// Tipo de documento Certificado.
        /// </summary>
        [System.ComponentModel.Description("Certificate")]
        CERTIFICATE = 3,
        /// <summary>
        /// Tipo de documento metadata.
        /// </summary>
        [System.ComponentModel.Description("Metadata")]
        METADATA = 4,
        /// <summary>
        /// Tipo de documento acuse.
        /// </summary>
        [System.ComponentModel.Description("Acuse")]
        ACUSE = 5,
        /// <summary>
        /// Tipo de documento timbre fiscal.
        /// </summary>
        [System.ComponentModel.Description("TimbreFiscal")]
        TIMBREFISCAL = 6,
        /// <summary>
        /// Tipo de documento validationresult.
        /// </summary>
        [System.ComponentModel.Description("ValidationResult")]
        VALIDATIONRESULT = 7,
        /// <summary>
        /// Tipo de documento Other.
        /// </summary>
        [System.ComponentModel.Description("Other")]
        OTHER = 8,
        /// <summary>
        /// Tipo de documento Polizas.
        /// </summary>
        [System.ComponentModel.Description("Polizas")]
        POLIZAS = 9,
        /// <summary>
        /// Tipo de documento Balanza.
        /// </summary>
        [System.ComponentModel.Description("Balanza")]
        BALANZA = 10,
        /// <summary>
        /// Tipo de documento CatalogoCuentas.
        /// </summary>
        [System.ComponentModel.Description("CatalogoCuentas")]
        CATALOGOCUENTAS = 11,
        /// <summary>
        /// Tipo de documento Retenciones.
        /// </summary>
        [System.ComponentModel.Description("Retenciones")]
        RETENCIONES = 12,
        /// <summary>
        /// Tipo de documento AuxiliarFolios.
        /// </summary>
        [System.ComponentModel.Description("AuxiliarFolios")]
        AUXILIARFOLIOS = 13,
        /// <summary>
        /// Tipo de documento AuxiliarCtas.
        /// </summary>
        [System.ComponentModel.Description("AuxiliarCtas")]
        AUXILIARCTAS = 14,
        /// <summary>
        /// Tipo de documento DPIVA.
        /// </summary>
        [System.ComponentModel.Description("DPIVA")]
        DPIVA = 15,
        /// <summary>
        /// Tipo de documento AcuseDPIVA.
        /// </summary>
        [System.ComponentModel.Description("AcuseDPIVA")]
        ACUSEDPIVA = 16,
        /// <summary>
        /// Tipo de documento Nomina.
        /// </summary>
        [System.ComponentModel.Description("Nomina")]
        NOMINA = 17,
        /// <summary>
        /// Tipo de documento Pago.
        /// </summary>
        [System.ComponentModel.Description("Pago")]
        PAGO = 18,
        /// <summary>
        /// Tipo de documento indefinido.
        /// </summary>
        [System.ComponentModel.Description("Undefined")]
        UNDEFINED = 19,
        /// <summary>
        /// Tipos que 038 (AllaZa) recibe y clasifica: un documento sin XML, el XML y los documentos de contabilidad e impuestos.
        /// </summary>
        [System.ComponentModel.Description("Document")]
        DOCUMENT = 20,
        /// <summary>
        /// DOCUMENT above is 20 here but 0 in DBDocumentType, so a cast between the two enums does
        /// not map same-named members.
        /// </summary>
        [System.ComponentModel.Description("Xml")]
        XML = 21,
        /// <summary>
        /// Each Description differs from its member name at least in case, so lookups by
        /// description and by name need separate matching.
        /// </summary>
        [System.ComponentModel.Description("Nomina12")]
        NOMINA12 = 22,
        [System.ComponentModel.Description("Anexo20")]
        ANEXO20 = 23,
        /// <summary>
        /// The description AuxiliarFolios13 does not match the member name AUXFOLIOS13, even
        /// ignoring case.
        /// </summary>
        [System.ComponentModel.Description("AuxiliarFolios13")]
        AUXFOLIOS13 = 24,
        [System.ComponentModel.Description("AuxiliarCtas13")]
        AUXILIARCTAS13 = 25,
        [System.ComponentModel.Description("CatalogoCuentas13")]
        CATALOGOCUENTAS13 = 26,
        [System.ComponentModel.Description("AcreditamientoPro")]
        ACREDITAMIENTOPRO = 27,
        [System.ComponentModel.Description("Diot")]
        DIOT = 28,
        [System.ComponentModel.Description("OpinionCumpMes32")]
        OPINIONCUMPMES32 = 29,
        [System.ComponentModel.Description("OpinionCumpMes40")]
        OPINIONCUMPMES40 = 30,
        [System.ComponentModel.Description("OpinionCumpPro")]
        OPINIONCUMPPRO = 31,
        [System.ComponentModel.Description("PlzOperaciones")]
        PLZOPERACIONES = 32,
        [System.ComponentModel.Description("PlzOperaciones13")]
        PLZOPERACIONES13 = 33,
        /// <summary>
        /// Numbers are explicit and run 0 to 34 without gaps, so reordering members keeps each
        /// value; a new member needs the next free number.
        /// </summary>
        [System.ComponentModel.Description("RetencionDividendos")]
        RETENCIONDIVIDENDOS = 34
    }

    /// <summary>
    /// WCF builds the contract from these signatures, so renaming a method or parameter changes
    /// what existing clients must send. documentType and documentDate travel as strings, and
    /// neither enum above appears in the contract.
    /// </summary>
    [ServiceContract]
    public interface IContentManager
    {
        /// <summary>
        /// Metodo para guardar todo el contenido de los documentos.
        /// </summary>
        /// <param name="guidCompany">Identificador de la compañia</param>
        /// <param name="documents">Listado de documentos</param>
        [OperationContract]
        void writeContentDocs(String guidCompany, List<ContentDocument> documents);

        /// <summary>
        /// Metodo para guardar todo el contenido de los documentos.
        /// </summary>
        /// <param name="guidDoc">Identificador del documento</param>
        /// <param name="filename">El archivos y extension juntos</param>
        /// <param name="content">Contenido en Strem del archivo</param>
        /// <param name="documentType">Tipo de documento a guardar</param>
        /// <param name="documentDate">Fecha del documento a guardar</param>
        /// <returns>True si todo termina correctamente</returns>
        [OperationContract]
        bool writeContentDoc(String guidCompany, String guidDoc, string filename, Stream content, string documentType, string documentDate);

        /// <summary>
        /// Metodo para recuperar todo el contenido de los documentos.
        /// </summary>
        /// <param name="guidDocs">Lista de documentos a recuperar el contenido</param>
        /// <returns>Lista de documentos con todo y contenido listos para ser procesados</returns>
        [OperationContract]
        IEnumerable<ContentDocument> getContentDocs(string guidCompany, List<DocumentSearch> guidDocs);

        /// <summary>
        /// Metodo para eliminar un documento del file system, en caso de que así de lo requieran
        /// </summary>
        /// <param name="guidDoc">Identificador del documento</param>
        /// <param name="documentType">Tipo de documento</param>
        /// <param name="keepFile">Flag para indicar si se conserva o no el archivo del file system</param>
        /// <returns>True si todo termina correctamente</returns>
        [OperationContract]
        bool deleteContentDoc(string guidCompany, string guidDoc, string documentType, bool keepFile);
    }
}
