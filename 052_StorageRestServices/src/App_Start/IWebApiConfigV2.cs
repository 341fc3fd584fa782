using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace IStorageRestService
{
    /// <summary>
    /// The two storage operations that a client with an "auth" token header may call (WebApiConfigV2): a query of
    /// documents and the storage information. Same routes as IWebApiConfig, under the V2 service's address.
    /// </summary>
    [ServiceContract(Name = "StorageRestServicesV2")]
    public interface IWebApiConfigV2
    {
        [OperationContract]
        [WebGet(UriTemplate = "/addapi/documentos/{guidempresa}?columnas={columnas}&queryset={queryset}&pag={pag}&rpp={rpp}&tipodoc={tipodoc}")]
        Stream GetDocuments(string guidempresa, string columnas, string queryset, string pag, string rpp, string tipodoc);

        [OperationContract]
        [WebGet(UriTemplate = "/addapi/servicios/ambiente/{guidempresa}")]
        Stream GetStorageInfo(string guidempresa);
    }
}
