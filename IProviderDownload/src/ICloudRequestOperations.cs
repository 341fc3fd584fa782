using SyncCommon.Entities.PlatformRequest;
using SyncCommon.Entities.Status;
using System.Collections.Generic;

namespace IProviderDownload
{
    /// <summary>
    /// Download requests made to the platform in front of the SAT web service.
    /// </summary>
    public interface ICloudRequestOperations
    {
        /// <summary>
        /// The identifier of the request that the platform made.
        /// </summary>
        string SendCertificateRequest(RequestServiceParameters request);

        IEnumerable<StatusResponseItem> GetStatus(StatusRequest request);
    }
}
