using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using DeliveryRestServices;
using DSLCommon;
using DSLCommon.Parameters;
using IDeliveryRestService;
using FactoryDelivery;

namespace DeliveryRestServices
{
    /// <summary>
    /// Service class for the contract below; it keeps no logic of its own and passes each call to
    /// the implementation the factory returns.
    /// </summary>
    public class WebApiConfig : IWebApiConfig
    {
        // variables
        private IDeliveryRestService.IWebApiConfig storage;

        // constructors
        public WebApiConfig()
        {
            string keyInstance = "EVVIMEXDelivery";
            // The implementation is chosen once per instance by the "EVVIMEXDelivery" key, so a wrong
            // key breaks every call.
            storage = FactoryDelivery.DeliveryFactory.Instance.CreateFactory<IDeliveryRestService.IWebApiConfig>(keyInstance);
        }

        // methods
        public Stream BuildPDF(string guidCompany, InputDeliveryPdf data)
        {
            return storage.BuildPDF(guidCompany, data);
        }

        public Stream SendEmail(string domain, InputMailDocument emailData)
        {
            return storage.SendEmail(domain, emailData);
        }

    }
}
