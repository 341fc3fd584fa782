/*
 * String keys for index fields and metadata terms. MetadataDocument builds its duplicate search as
 * the quoted phrase "hash:<value>" from METADATA_HASH. It then picks the document guid out of
 * returned JSON terms by exact, case-sensitive comparison with GUID_DOCUMENT_DOC. The values mix
 * casing styles and some contain spaces, so each must be used exactly as written.
 */
namespace StorageBaseEntities
{
    public class IndexDataConstants
    {
        public const string METADATA_TYPE = "type";
        /// <summary>
        /// Both IsDuplicated overloads wrap this key and the computed hash in double quotes, for
        /// example "hash:3F2A".
        /// </summary>
        public const string METADATA_HASH = "hash";
        public const string METADATA_STATUS = "status";
        public const string GUID_DOCUMENT = "guid";
        public const string GUID_REFERENCE = "guidReference";
        public const string APP_TYPE_REFERENCE = "appTypeReference";
        public const string DOCUMENT_REFERENCE = "DocumentReferences";
        public const string APP_STATUS = "appStatus";
        public const string CONTENTS = "contents";
        /// <summary>
        /// Compared with IndexTerm.Name in search rows. This is a different string from the
        /// lower-case "guid" key above, and only this one is matched.
        /// </summary>
        public const string GUID_DOCUMENT_DOC = "GuidDocument";
        /// <summary>
        /// This key and several below contain a space, so a term:value query using them only forms
        /// one phrase when quoted, as IsDuplicatedByTerm does.
        /// </summary>
        public const string EMISOR_RFC = "emisor rfc";
        public const string EMISOR_NOMBRE = "emisor nombre";
        public const string RECEPTOR_RFC = "receptor rfc";
        public const string RECEPTOR_NOMBRE = "receptor nombre";
        public const string COMPROBANTE_FECHA = "fecha";
        public const string COMPROBANTE_FOLIO = "folio";
        public const string COMPROBANTE_TOTAL = "total";
        public const string COMPROBANTE_SERIE = "serie";
        public const string COMPROBANTE_TIPO = "tipocomprobante";
        public const string UUID = "uuid";
        public const string METADATA_USER_RESPONSIBLE = "usuarioresponsable";
        public const string METADATA_REFERENCE_APP = "referencia";
        public const string METADATA_NOTES_APP = "observaciones";
        public const string METADATA_TIME_STAMP = "timeStamp";
        public const string NO_PAYMENT_STATUS = "appNoPaymentStatus";
        public const string ESTADO_VALIDACION = "estado validacion";
        public const string METADATA_PROCESS_APP = "proceso";
        public const string OTHER_DOCUMENT_TYPE = "documentType";
        public const string OTHER_ARCHIVO_ORIGEN = "archivo origen";
    }
}
