using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using DSLCommon.Parameters;

namespace DeliveryRestServices
{
    /// <summary>
    /// The Name sets the contract name WCF exposes, separate from the interface name. The
    /// operations are those of IDeliveryRestService.IWebApiConfig; this interface names them in
    /// this assembly, where the host looks the contract up.
    /// </summary>
    [ServiceContract(Name = "DeliveryRestServices")]
    public interface IWebApiConfig : IDeliveryRestService.IWebApiConfig
    {
    }
}
