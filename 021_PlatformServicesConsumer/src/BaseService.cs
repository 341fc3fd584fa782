/*
 * Builds the connection parameters that the download and request operations hand to the CFDI
 * client. Execute reads two URLs from the "PlatformServicesConsumer" app settings, writes them
 * onto the incoming token request, and copies them with the request's Rfc and Token into a new
 * CfdiDownloadParameter. Callers add credentials afterwards.
 */
using SyncCommon.Entities;
using SynchronizerLog;
using XMLOnline.SATWS.CfdiDownload;

namespace PlatformServicesConsumer
{
    public class BaseService
    {
        /// <summary>
        /// Bases the execute to the service.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public CfdiDownloadParameter Execute(TokenDto request)
        {
            // The configured URLs replace whatever the caller set, and the caller's request object
            // is changed too, not only the returned parameters.
            request.UrlCertificate = SyncCommon.Util.ConfigFileUtil.Instance.getAppSettingValue("PlatformServicesConsumer", "urlplatformservicescertificate");
            request.Url = SyncCommon.Util.ConfigFileUtil.Instance.getAppSettingValue("PlatformServicesConsumer", "urlplatformservicescfdi");

            try
            {
                CfdiDownloadParameter param = new CfdiDownloadParameter
                {
                    Url = request.Url,
                    UrlCriptoGateway = request.UrlCertificate,
                    Rfc = request.Rfc,
                    Token = request.Token
                };
                return param;
            }

            catch (System.Exception ex)
            {
                // Logs under the class name, then rethrows the original exception to the caller.
                Logger.LogError(nameof(BaseService), ex.Message, ex);
                throw;
            }
        }
    }
}
