using System.Runtime.Serialization;

namespace Delivery
{
    /// <summary>What the document is rendered with: the template, the output's name and the document's data.</summary>
    [DataContract]
    public class TemplateInfo
    {
        [DataMember] public string TemplateFileName { get; set; }
        [DataMember] public string OutputFileName { get; set; }
        [DataMember] public string CompanyName { get; set; }
        [DataMember] public string Serie { get; set; }
        [DataMember] public string Folio { get; set; }
        [DataMember] public string ImagenCBB { get; set; }
        [DataMember] public bool IsCanceled { get; set; }
        [DataMember] public bool IsPreview { get; set; }
        [DataMember] public bool IsCopy { get; set; }
        [DataMember] public int TipoDocumento { get; set; }
        [DataMember] public EVVIMEXDelivery.Entities.TipoDocumentoFDD TipoDocumentoFDD { get; set; }
    }

    /// <summary>Fixes applied to the document's XML before it is delivered.</summary>
    [DataContract]
    public class FixSettings
    {
        /// <summary>Namespace declarations to set on the root ("prefix=uri" pairs separated by spaces).</summary>
        [DataMember] public string Namespaces { get; set; }
        /// <summary>The xsi:schemaLocation to set on the root.</summary>
        [DataMember] public string SchemaLocations { get; set; }
        [DataMember] public bool ApplyFixes { get; set; }
        /// <summary>Drops the whitespace between the elements.</summary>
        [DataMember] public bool RemoveBlanks { get; set; }
    }

    /// <summary>The FTP server that DeliverFTP puts the document on.</summary>
    [DataContract]
    public class ConnectionSettings
    {
        [DataMember] public string Server { get; set; }
        [DataMember] public int Port { get; set; }
        [DataMember] public string User { get; set; }
        [DataMember] public string Password { get; set; }
        /// <summary>The folder on the server (empty: the user's home).</summary>
        [DataMember] public string RemoteFolder { get; set; }
        [DataMember] public bool UsePassive { get; set; }
    }

    [DataContract]
    public class MailDocument
    {
        [DataMember] public string From { get; set; }
        [DataMember] public string To { get; set; }
        [DataMember] public string Title { get; set; }
        [DataMember] public string Body { get; set; }
        [DataMember] public bool IsBodyHtml { get; set; }
        [DataMember] public MailConfigsMailConfig MailConfig { get; set; }
        [DataMember] public Atachment[] Atachments { get; set; }
    }

    [DataContract]
    public class Atachment
    {
        [DataMember] public string FileName { get; set; }
        [DataMember] public string FileContentB64 { get; set; }
    }

    /// <summary>A mail provider's settings (MailConfigs.xml).</summary>
    [DataContract]
    public class MailConfigsMailConfig
    {
        [DataMember] public MailConfigsMailConfigMailService mailService { get; set; }
        [DataMember] public string servername { get; set; }
        [DataMember] public string smtp { get; set; }
        [DataMember] public int port { get; set; }
        [DataMember] public bool enableSSL { get; set; }
        [DataMember] public bool implicitSSL { get; set; }
        [DataMember] public string username { get; set; }
        [DataMember] public string password { get; set; }
    }

    [DataContract]
    public enum MailConfigsMailConfigMailService
    {
        [EnumMember] Google,
        [EnumMember] Other
    }

    [DataContract]
    public enum SaveType
    {
        [EnumMember] Insert,
        [EnumMember] Delete
    }
}
