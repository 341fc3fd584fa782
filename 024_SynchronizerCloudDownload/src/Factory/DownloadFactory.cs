/*
 * Maps a DownloadType to a new ICloudDownload implementation; Null gives no instance, which
 * CloudDownload treats as unavailable.
 */
using IProviderDownload;
using SyncCommon.Util;
using BrivoRio;
using PlatformServicesConsumer;

namespace SynchronizerCloudDownload.Factory
{
    public class DownloadFactory
    {
        public static ICloudDownload buildDownload(DownloadType type)
        {
            switch (type)
            {
                case DownloadType.Datalake:
                    return new DatalakeDownload();
                case DownloadType.Platform:
                    return new DownloadOperations();
                case DownloadType.Null:
                    return null;
                // Values without their own case, such as an undefined number, fall back to the
                // Datalake implementation.
                default:
                    return new DatalakeDownload();
            }            
        }
    }
}
