using SyncCommon;
using SyncCommon.Entities;
using System.Collections.Generic;

namespace IProviderDownload
{
    /// <summary>
    /// A cloud that the synchronizer downloads documents from (Datalake, Platform).
    /// </summary>
    public interface ICloudDownload
    {
        ResponseRestCaller dailyDocumentDownload(string instanceId, string requestId, Dictionary<string, string> headers);

        ResponseRestCaller documentDownload(string instanceId, string requestId, Dictionary<string, string> headers);

        ResponseRestCaller documentDownloadCancelled(string instanceId, string requestId, Dictionary<string, string> headers);

        ResponseRestCaller fileDownload(string url, Dictionary<string, string> headers);

        /// <summary>
        /// The addresses of the packages of a finished request.
        /// </summary>
        List<string> downloadRequest(CfdiDownloadDto request);
    }
}
