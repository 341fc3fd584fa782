/*
 * Wraps the request operations chosen by the "cloudDownloadType" value in the
 * "SynchronizerCloudDownload" section, using the same parse-then-factory steps as CloudDownload
 * but with RequestFactory. Construction errors are logged and leave the inner instance null. Later
 * calls then log a fatal entry and return an empty value: an empty string for certificate requests
 * and an empty sequence for status queries.
 */
using IProviderDownload;
using SynchronizerCloudDownload.Factory;
using SyncCommon.Util;
using SynchronizerLog;
using System;
using System.Configuration;
using System.Reflection;
using System.Collections.Generic;
using SyncCommon.Entities;
using SyncCommon.Entities.Status;
using System.Linq;
using SyncCommon.Entities.PlatformRequest;

namespace SynchronizerCloudDownload
{
    public class CloudRequestOperations : ICloudRequestOperations
    {
        /// <summary>
        /// Because it is readonly, it can be assigned only in the constructor. It is null when the
        /// setting maps to DownloadType.Null or when construction threw.
        /// </summary>
        private readonly ICloudRequestOperations download;

        public CloudRequestOperations()
        {
            try
            {
                var downloadConfig = ConfigFileUtil.Instance.getAppSettingValue("SynchronizerCloudDownload", "cloudDownloadType");
                var downoadType = getDownloadType(downloadConfig);

                download = RequestFactory.buildRequest(downoadType);
            }
            catch (ConfigurationErrorsException ex)
            {
                Logger.LogFatal(this.GetType().Name, MethodInfo.GetCurrentMethod().Name + " - Error al recuperar el config", ex);
            }
            catch (Exception ex)
            {
                Logger.LogFatal(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        public string SendCertificateRequest(RequestServiceParameters request)
        {
            if (download == null)
            {
                Logger.LogFatal(this.GetType().Name, MethodInfo.GetCurrentMethod().Name + " - No es posible utilizar la descarga para la configuracion " + download?.ToString(), null);
                // Callers get string.Empty rather than null here, so an empty result may come from
                // this guard and not from the implementation.
                return string.Empty;
            }

            return download.SendCertificateRequest(request);
        }

        public IEnumerable<StatusResponseItem> GetStatus(StatusRequest request)
        {
            if (download == null)
            {
                Logger.LogFatal(this.GetType().Name, MethodInfo.GetCurrentMethod().Name + " - No es posible utilizar la descarga para la configuracion " + download?.ToString(), null);
                // An empty sequence lets callers enumerate the result without a null check.
                return Enumerable.Empty<StatusResponseItem>();
            }

            return download.GetStatus(request);
        }

        private DownloadType getDownloadType(string download)
        {
            DownloadType downloadType;
            // Same check as in CloudDownload: the parse ignores case and the name check does not.
            // On failure the warning is logged, but the parsed or default value is still returned.
            var isValid = Enum.TryParse(download, true, out downloadType) && Enum.IsDefined(typeof(DownloadType), download);
            if (!isValid)
            {
                Logger.LogWarn(this.GetType().Name, MethodInfo.GetCurrentMethod().Name + " - No se encontro el tipo de descarga solicitado", null);
            }

            return downloadType;
        }
    }
}
