using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace IUtilitiesRestServices
{
    /// <summary>
    /// The utilities REST contract that AlneRen.Utilities implements (built in AlneRen.dll, where the SACi server's
    /// ServiceLoader looks for the contract beside the class it hosts).
    /// </summary>
    [ServiceContract]
    public interface IWebApiConfig
    {
        [OperationContract]
        [WebGet(UriTemplate = "/addapi/utilities/test")]
        Stream GetTest();
    }
}
