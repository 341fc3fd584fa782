using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using DSLCommon.Parameters;

namespace IDeliveryRestService
{
    /// <summary>
    /// The delivery operations: the contract that 051 exposes (as DeliveryRestServices.IWebApiConfig)
    /// and that the plug-in which 056 registers (EVVIMEXDelivery.Delivery) implements.
    /// </summary>
    [ServiceContract]
    public interface IWebApiConfig
    {
        // methods
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/addapi/delivery/pdf/{guidCompany}")]
        Stream BuildPDF(string guidCompany, InputDeliveryPdf data);

        /// <summary>
        /// The {domain} segment of the URI fills the domain argument; the body is read as
        /// emailData.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/addapi/delivery/email/{domain}")]
        Stream SendEmail(string domain, InputMailDocument emailData);

    }
}
