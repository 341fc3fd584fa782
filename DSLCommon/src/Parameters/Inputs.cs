using System.Collections.Generic;

namespace DSLCommon.Parameters
{
    // Request bodies of the storage, delivery and business-rules REST services (JSON).

    public class InputDataRestore
    {
        public string backupname { get; set; }
        public bool ismandatory { get; set; }
    }

    public class InputDataBackup
    {
        public string backupName { get; set; }
        public bool backupFSD { get; set; }
        public bool backupFSO { get; set; }
    }

    public class InputMergeCompanies
    {
        public string guidSource { get; set; }
        public string guidDestiny { get; set; }
    }

    public class InputDataCompany
    {
        public string nombreempresa { get; set; }
        public string alias { get; set; }
        public string rfc { get; set; }
        public string version { get; set; }
    }

    public class InputDataMigrate
    {
        public string guidempresa { get; set; }
        public string rfc { get; set; }
        public string fuente { get; set; }
        public string destino { get; set; }
        public bool searchonbackupdirectory { get; set; }
    }

    public class InputDataSchema
    {
        public string guidempresa { get; set; }
        public string version { get; set; }
    }

    public class InputMergeEFOS
    {
        public string guidempresa { get; set; }
        public string rfc { get; set; }
        public string tipo { get; set; }
    }

    /// <summary>A query of documents: the JSON query set, the columns asked for and the page.</summary>
    public class InputDataDocuments
    {
        public string tipodoc { get; set; }
        public string queryset { get; set; }
        public string columnas { get; set; }
        public int pag { get; set; }
        public int rpp { get; set; }
    }

    /// <summary>A query of the documents associated with one document.</summary>
    public class InputDataAssociated : InputDataDocuments
    {
        public string guidAssociated { get; set; }
    }

    /// <summary>The application data (accounting document) that a reference carries.</summary>
    public class InputDocApp
    {
        public string tipo { get; set; }
        public string subtipo { get; set; }
        public string ejercicio { get; set; }
        public string periodo { get; set; }
        public string numero { get; set; }
        public string subtiponumero { get; set; }
        public string cuenta { get; set; }
        public string folio { get; set; }
        public string responsable { get; set; }
    }

    public class InputDataReference
    {
        public string guid { get; set; }
        /// <summary>The guids of the documents to associate.</summary>
        public List<string> association { get; set; }
        public string applicationtype { get; set; }
        public string tipodoc { get; set; }
        public string fecha { get; set; }
        public string comment { get; set; }
        public InputDocApp docapp { get; set; }
    }

    public class InputArrayReference
    {
        public List<InputDataReference> data { get; set; }
    }

    /// <summary>One metadata value of a document, by its tag id.</summary>
    public class MetadataValue
    {
        public string id { get; set; }
        public object value { get; set; }
    }

    /// <summary>One metadata value of a document: the dictionary tag and its value ({"Field":..,"Value":..}, as 055 sends them).</summary>
    public class MetadataParameter
    {
        public string Field { get; set; }
        public string Value { get; set; }
    }

    public class InputArrayMetadata
    {
        public List<MetadataParameter> data { get; set; }
    }

    /// <summary>The metadata of one document in a bulk update.</summary>
    public class InputDocumentMetadata
    {
        public string guiddocument { get; set; }
        public InputArrayMetadata metadata { get; set; }
    }

    public class InputListMetadata
    {
        public List<InputDocumentMetadata> data { get; set; }
    }

    public class InputArrayValidationRule
    {
        public List<InputValidationRule> data { get; set; }
    }

    /// <summary>A validation rule of the "Fiscal" configuration to switch on or off.</summary>
    public class InputValidationRule
    {
        public string id { get; set; }
        public bool value { get; set; }
    }

    /// <summary>An attachment of a mail, its content in Base64.</summary>
    public class Atachment
    {
        public string fileName { get; set; }
        public string content { get; set; }
        /// <summary>The file's bytes in base 64, as the mail providers (061) attach them.</summary>
        public string fileContentB64 { get; set; }
    }

    /// <summary>The account that sends a mail.</summary>
    public class EmailConfiguration
    {
        public string smtp { get; set; }
        public int port { get; set; }
        public string userName { get; set; }
        public string password { get; set; }
        public bool enableSsl { get; set; }
        public bool isOauth { get; set; }
        /// <summary>The OAuth2 access token used when isOauth is set.</summary>
        public string token { get; set; }
    }

    /// <summary>A mail to send: addresses, subject, body and attachments.</summary>
    public class InputMailDocument
    {
        public string from { get; set; }
        public string to { get; set; }
        public string cc { get; set; }
        public string bcc { get; set; }
        public string title { get; set; }
        public string body { get; set; }
        public bool isBodyHtml { get; set; }
        public List<Atachment> atachments { get; set; }
        public EmailConfiguration emailConfiguration { get; set; }
    }

    /// <summary>A document to deliver as PDF.</summary>
    public class InputDeliveryPdf
    {
        public string guidempresa { get; set; }
        public string guiddocumento { get; set; }
        public string plantilla { get; set; }
    }
}
