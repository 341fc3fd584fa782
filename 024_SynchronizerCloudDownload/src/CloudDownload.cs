/*
 * Builds one download implementation from the "cloudDownloadType" setting and forwards each
 * ICloudDownload call to it. The constructor reads the setting, turns it into a DownloadType with
 * getDownloadType, and asks DownloadFactory for the matching implementation. If reading or
 * building fails, the error is logged and the inner instance stays null. Each forwarding method
 * then logs a fatal entry and returns null instead of calling through, so callers must handle a
 * null response.
 */
using IProviderDownload;
using SynchronizerCloudDownload.Factory;
using SyncCommon;
using SyncCommon.Entities;
using SyncCommon.Util;
using PlatformServicesConsumer;
using SynchronizerLog;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;

namespace SynchronizerCloudDownload
{
    public class CloudDownload : ICloudDownload
    {
        /// <summary>
        /// Set only in the constructor. It is null when the setting maps to DownloadType.Null or
        /// when construction threw, and every public method checks it before use.
        /// </summary>
        private ICloudDownload download;

        public CloudDownload()
        {
            // Exceptions are logged and not rethrown, so constructing this object does not fail; a
            // broken setting only shows up later as null results.
            try
            {
                var downloadConfig = SettingUtil.Instance.getCommonAppSettingValue("cloudDownloadType");
                var downoadType = getDownloadType(downloadConfig);

                download = Factory.DownloadFactory.buildDownload(downoadType);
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
        /// <summary>
        /// Uses the same guard-then-delegate pattern as the other four methods: a missing inner
        /// instance gives a fatal log entry and a null result.
        /// </summary>
        public ResponseRestCaller dailyDocumentDownload(string instanceId, string requestId, Dictionary<string, string> headers)
        {
            if (download == null)
            {
                Logger.LogFatal(this.GetType().Name, MethodInfo.GetCurrentMethod().Name + " - No es posible utilizar la descarga para la configuracion " + download?.ToString(), null);
                return null;
            }

            return download.dailyDocumentDownload(instanceId, requestId, headers);
        }

        public ResponseRestCaller documentDownload(string instanceId, string requestId, Dictionary<string, string> headers)
        {
            if (download == null)
            {
                Logger.LogFatal(this.GetType().Name, MethodInfo.GetCurrentMethod().Name + " - No es posible utilizar la descarga para la configuracion " + download?.ToString(), null);
                return null;
            }

            return download.documentDownload(instanceId, requestId, headers);
        }

        public ResponseRestCaller documentDownloadCancelled(string instanceId, string requestId, Dictionary<string, string> headers)
        {
            if (download == null)
            {
                Logger.LogFatal(this.GetType().Name, MethodInfo.GetCurrentMethod().Name + " - No es posible utilizar la descarga para la configuracion " + download?.ToString(), null);
                return null;
            }

            return download.documentDownloadCancelled(instanceId, requestId, headers);
        }

        public ResponseRestCaller fileDownload(string url, Dictionary<string, string> headers)
        {
            if (download == null)
            {
                Logger.LogFatal(this.GetType().Name, MethodInfo.GetCurrentMethod().Name + " - No es posible utilizar la descarga para la configuracion " + download?.ToString(), null);
                return null;
            }

            return download.fileDownload(url, headers);
        }

        public List<string> downloadRequest(CfdiDownloadDto request)
        {
            if (download == null)
            {
                Logger.LogFatal(this.GetType().Name, MethodInfo.GetCurrentMethod().Name + " - No es posible utilizar la descarga para la configuracion " + download?.ToString(), null);
                return null;
            }

            return download.downloadRequest(request);
        }

        /// <summary>
        /// The warning is the only sign of a bad value, because a DownloadType is returned whether
        /// or not the check passes.
        /// </summary>
        private DownloadType getDownloadType(string download)
        {
            DownloadType downloadType;
            // TryParse ignores case, but IsDefined matches names case-sensitively. For example,
            // "platform" parses to Platform yet fails IsDefined, so the warning is logged and
            // Platform is still used. When TryParse fails on missing or unknown text, the out
            // value is the enum's default, and that value goes to the factory.
            var isValid = Enum.TryParse(download, true, out downloadType) && Enum.IsDefined(typeof(DownloadType), download);
            if (!isValid)
            {
                Logger.LogWarn(this.GetType().Name, MethodInfo.GetCurrentMethod().Name + " - No se encontro el tipo de descarga solicitado", null);
            }

            return downloadType;
        }
    }
}
