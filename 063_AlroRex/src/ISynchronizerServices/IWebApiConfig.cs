/*
 * A WCF web contract for download requests. Braced template segments bind by name to string
 * parameters, and Bare JSON bodies deserialize into the parameter left over. Each method returns a
 * Stream whose bytes and content type the implementation writes.
 */
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using SyncCommon.Entities;

namespace ISynchronizerServices
{
    /// <summary>
    /// The download-request REST API that 049 hosts from ServiceLoader.xml (ImplementedContract "IWebApiConfig")
    /// and 033's Consumer calls: JSON bodies in, JSON streams out.
    /// </summary>
    [ServiceContract]
    public interface IWebApiConfig
    {
        /// <summary>
        /// POST creates a request for the company; InputAddRequest is the whole JSON body, not
        /// wrapped.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "addRequestDownload/{guidCompany}", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        Stream AddRequestDownload(string guidCompany, InputAddRequest data);

        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "updateRequestDownload/{guidCompany}/{guidProcess}", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        Stream UpdateRequestDownload(string guidCompany, string guidProcess, InputUpdateRequest data);

        [OperationContract]
        [WebGet(UriTemplate = "getRequestDownloadStatus/{guidCompany}/{guidProcess}")]
        Stream GetRequestDownloadStatus(string guidCompany, string guidProcess);

        [OperationContract]
        [WebInvoke(Method = "DELETE", UriTemplate = "deleteRequestDownload/{guidCompany}/{guidProcess}")]
        Stream DeleteRequestDownload(string guidCompany, string guidProcess);

        /// <summary>
        /// The route is getApplicationInfo, not the method name, and it takes no keys.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "getApplicationInfo")]
        Stream GetVersionInfo();

        /// <summary>
        /// Same two path keys as the status route, read through GET.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "getRequestDownloadSummary/{guidCompany}/{guidProcess}")]
        Stream GetRequestDownloadSummary(string guidCompany, string guidProcess);
    }
}
