using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using DSLCommon.Parameters;

namespace DeliveryRestServices
{
    /// <summary>
    /// The Name sets the contract name WCF exposes, separate from the interface name.
    /// </summary>
    [ServiceContract(Name = "DeliveryRestServices")]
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
