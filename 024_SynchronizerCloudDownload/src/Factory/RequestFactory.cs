/*
 * Returns a new RequestOperations for every DownloadType except Null, which gives null; Datalake
 * and Platform share one implementation.
 */
using IProviderDownload;
using SyncCommon.Util;
using PlatformServicesConsumer;

namespace SynchronizerCloudDownload.Factory
{
    public class RequestFactory
    {
        public static ICloudRequestOperations buildRequest(DownloadType type)
        {
            switch (type)
            {
                case DownloadType.Null:
                    return null;
                case DownloadType.Datalake:                
                case DownloadType.Platform:
                default:
                    return new RequestOperations();
            }
        }
    }
}
