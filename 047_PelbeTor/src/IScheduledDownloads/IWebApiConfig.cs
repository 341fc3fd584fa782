/*
 * A WCF web contract for scheduled downloads. Each operation pairs an HTTP method with a URI
 * template, and the braced segments bind by name to string parameters. In the JSON operations the
 * body deserializes straight into the one parameter left over. Each method returns a Stream, so
 * the implementation writes the response bytes and sets the content type itself.
 */
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using SyncCommon.Entities;

namespace IScheduledDownloads
{
    /// <summary>
    /// The scheduled-downloads REST API that 049 hosts from ServiceLoader.xml (ImplementedContract "IWebApiConfig"):
    /// one path per operation, named after it, with the keys in the path and JSON bodies in, JSON streams out.
    /// </summary>
    [ServiceContract]
    public interface IWebApiConfig
    {
        /// <summary>
        /// Bare body style: the JSON body is the InputAddScheduled object itself, not wrapped in a
        /// member named data.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "addScheduledDownloads/{guidCompany}", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        Stream addScheduledDownloads(string guidCompany, InputAddScheduled data);

        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "updateScheduledDownloads/{guidCompany}", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        Stream updateScheduledDownloads(string guidCompany, InputUpdateRequest data);

        /// <summary>
        /// DELETE with no body, so no request format is set.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "DELETE", UriTemplate = "deleteScheduledDownloadsCompany/{guidCompany}")]
        Stream deleteScheduledDownloadsCompany(string guidCompany);

        /// <summary>
        /// The one route keyed by rfc and applicationId instead of the company guid; as a GET it
        /// carries no body.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "getScheduledDownloadsCompany/{rfc}/{applicationId}")]
        Stream getScheduledDownloadsCompany(string rfc, string applicationId);

        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "updateScheduledDownloadsToken/{applicationId}", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        Stream updateScheduledDownloadsToken(string applicationId, TokenRequest token);

        [OperationContract]
        [WebGet(UriTemplate = "getScheduledDownloadsRequest/{guidCompany}")]
        Stream getScheduledDownloadsRequest(string guidCompany);

        /// <summary>
        /// Template names must match the parameter names: guidCompany and guidProcess bind from the
        /// two segments after the literal route name.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "updateScheduledDownloadsRequest/{guidCompany}/{guidProcess}", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        Stream updateScheduledDownloadsRequest(string guidCompany, string guidProcess, InputUpdateRequest data);

        [OperationContract]
        [WebInvoke(Method = "DELETE", UriTemplate = "deleteScheduledDownloadsRequest/{guidCompany}/{guidProcess}")]
        Stream deleteScheduledDownloadsRequest(string guidCompany, string guidProcess);
    }
}
