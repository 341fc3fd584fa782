/*
 * Data shapes for the download and scheduling flow, none with logic beyond copying fields in
 * constructors. CfdiDownloadDto adds a request id and certificate settings to the shared TokenDto
 * fields. The DataContract classes are the serializable inputs for scheduling, adding requests,
 * passing a token and updating fields. RequestSummary nests DocumentInfo entries, each with its
 * own ValidationInfo and ErrorInfo lists, and ServiceErrorEntity carries a service error reply.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SyncCommon.Entities
{
    public class CfdiDownloadDto : TokenDto
    {
        /// <summary>
        /// Copies only the four TokenDto fields from baseInfo, so IdRequest, Certpath, Keypath and
        /// Password stay null until set. A null baseInfo throws NullReferenceException. A field
        /// later added to TokenDto is not carried over unless it is copied here too.
        /// </summary>
        public CfdiDownloadDto(TokenDto baseInfo)
        {
            Token = baseInfo.Token;
            Rfc = baseInfo.Rfc;
            Url = baseInfo.Url;
            UrlCertificate = baseInfo.UrlCertificate;
        }
        /// <summary>
        /// Leaves every property null, for callers that fill the object themselves.
        /// </summary>
        public CfdiDownloadDto()
        {

        }
        public string IdRequest { get; set; }
        public string Certpath { get; set; }
        public string Keypath { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// Under DataContract, only members marked DataMember are serialized, and by their property
    /// names as spelled here, so renaming a property changes the wire name. Every member is a
    /// string, including periodicity and requestType.
    /// </summary>
    [DataContract]
    public class InputAddScheduled
    {
        [DataMember]
        public string rfc { get; set; }
        [DataMember]
        public string instanceId { get; set; }
        [DataMember]
        public string periodicity { get; set; }
        [DataMember]
        public string accessToken { get; set; }
        [DataMember]
        public string refreshToken { get; set; }
        [DataMember]
        public string licToken { get; set; }
        [DataMember]
        public string clientId { get; set; }
        [DataMember]
        public string clientSecret { get; set; }
        [DataMember]
        public string serviceId { get; set; }
        [DataMember]
        public string cert { get; set; }
        [DataMember]
        public string certKey { get; set; }
        [DataMember]
        public string password { get; set; }
        [DataMember]
        public string applicationId { get; set; }
        [DataMember]
        public string requestType { get; set; }
    }

    /// <summary>
    /// Like InputAddScheduled, each member is a string, so RequestType and DocumentStatus travel as
    /// text, not as the enums of the same names.
    /// </summary>
    [DataContract]
    public class InputAddRequest
    {
        [DataMember]
        public string CloudUser { get; set; }
        [DataMember]
        public string CloudPassword { get; set; }
        [DataMember]
        public string RFC { get; set; }
        [DataMember]
        public string IdOperation { get; set; }
        [DataMember]
        public string RequestType { get; set; }
        [DataMember]
        public string DocumentStatus { get; set; }
        [DataMember]
        public string DocumentValidate { get; set; }
        [DataMember]
        public string CloudToken { get; set; }
        [DataMember]
        public string InstanceId { get; set; }
        [DataMember]
        public string LicToken { get; set; }
    }

    /// <summary>
    /// Wraps a single token string as a serializable body.
    /// </summary>
    [DataContract]
    public class TokenRequest
    {
        [DataMember]
        public string Token { get; set; }
    }

    /// <summary>
    /// Has no DataContract attributes, so every public property takes part in serialization.
    /// documentsInfo stays null unless it is assigned.
    /// </summary>
    public class RequestSummary
    {
        public string requestId { get; set; }
        public int totalProcesados { get; set; }
        public int totalConEstadoVigente { get; set; }
        public int totalConEstadoCancelado { get; set; }
        public int totalDuplicados { get; set; }
        public int totalCanceladosActualizados { get; set; }
        public List<DocumentInfo> documentsInfo { get; set; }
    }

    public class DocumentInfo
    {
        public string fileName { get; set; }
        public string documentGuid { get; set; }
        public string Uuid { get; set; }
        public string RfcEmisor { get; set; }
        public string NombreEmisor { get; set; }
        public string RfcReceptor { get; set; }
        public string NombreReceptor { get; set; }
        public string RfcPac { get; set; }
        public string FechaEmision { get; set; }
        public string FechaCertificacionSat { get; set; }
        /// <summary>
        /// Monto is a double, so amounts are not held as exact decimals.
        /// </summary>
        public double Monto { get; set; }
        public string EfectoComprobante { get; set; }
        public string Estatus { get; set; }
        public string FechaCancelacion { get; set; }
        public string ResultadoCarga { get; set; }
        public bool Duplicado { get; set; }
        public string ResultadoCancelado { get; set; }
        public List<ValidationInfo> validationsInfo { get; set; }
        public List<ErrorInfo> processDocumentErrors { get; set; }
    }

    public class ValidationInfo
    {
        public string codeValidation { get; set; }
        public string descriptionValidation { get; set; }
        public int validationResult { get; set; }
        public string descriptionResult { get; set; }
    }

    public class ErrorInfo
    {
        public string errorMessage { get; set; }
    }

    /// <summary>
    /// One field-name and value pair. Value is always a string, whatever the field's type.
    /// </summary>
    [DataContract]
    public class InputFieldRequest
    {
        [DataMember]
        public string Field { get; set; }
        [DataMember]
        public string Value { get; set; }
    }

    /// <summary>
    /// A list of such pairs, so one update can change several fields.
    /// </summary>
    [DataContract]
    public class InputUpdateRequest
    {
        [DataMember]
        public List<InputFieldRequest> data { get; set; }
    }

    /// <summary>
    /// httpCode and errorCode are separate integers that default to 0 when not set.
    /// </summary>
    public class ServiceErrorEntity
    {
        public int httpCode { get; set; }
        public int errorCode { get; set; }
        public string message { get; set; }
        public string errorDetail { get; set; }
    }
}
