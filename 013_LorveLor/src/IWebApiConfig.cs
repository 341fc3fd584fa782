using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using DSLCommon.Parameters;

namespace IBusinessRulesRestService
{
    /// <summary>
    /// The business-rules REST contract (SAT EFOS/EDOS lists) that LorveLor.BusinessRules implements (built in
    /// LorveLor.dll, where the SACi server's ServiceLoader looks for the contract beside the class it hosts).
    /// </summary>
    [ServiceContract]
    public interface IWebApiConfig
    {
        [OperationContract]
        [WebGet(UriTemplate = "/addapi/businessrules/efos/status/{guidproceso}")]
        Stream GetStatusProcess(string guidproceso);

        [OperationContract]
        [WebGet(UriTemplate = "/addapi/businessrules/efos/validation")]
        Stream GetValidationEFOS();

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/addapi/businessrules/efos/match")]
        Stream MatchCompanyEFOS(InputMergeEFOS data);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/addapi/businessrules/efos/update")]
        Stream UpdateEFOS();

        [OperationContract]
        [WebGet(UriTemplate = "/addapi/businessrules/efos")]
        Stream ListEFOS();

        [OperationContract]
        [WebGet(UriTemplate = "/addapi/businessrules/efos/rfc/{rfc}")]
        Stream GetEFOSByRFC(string rfc);
    }
}
