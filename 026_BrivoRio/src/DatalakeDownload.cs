/*
 * Fetches document listings and files over HTTP GET for BrivoRio, as an ICloudDownload. The
 * constructor reads the Datalake base URL from app settings once. documentDownload and
 * documentDownloadCancelled add an instance and request id path to that base, while fileDownload
 * calls an absolute URL it is given. Errors are logged and returned inside the response rather
 * than thrown.
 */
using IProviderDownload;
using RestServicesCaller;
using SynchronizerLog;
using SyncCommon;
using SyncCommon.Entities;
using SyncCommon.Util;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;

namespace BrivoRio
{
    public class DatalakeDownload : ICloudDownload
    {
        /// <summary>
        /// Base address shared by documentDownload and documentDownloadCancelled; fileDownload does
        /// not use it.
        /// </summary>
        private string dataLakeURL = "";

        public DatalakeDownload()
        {
            // A configuration error is logged with its own message and other errors are logged
            // plainly, but neither stops construction; the field then keeps its initializer value
            // for later calls.
            try
            {
                dataLakeURL = ConfigFileUtil.Instance.getAppSettingValue("BrivoRio", "DatalakeURL");
            }
            catch (ConfigurationErrorsException e)
            {
                Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + " - Error al recuperar el config", e);
            }
            catch (System.Exception e)
            {
                Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name, e);
            }
        }

        public ResponseRestCaller dailyDocumentDownload(string instanceId, string requestId, Dictionary<string, string> headers)
        {
            return null;
        }

        /// <summary>
        /// Redireccion recuperar nombres de documentos de un envio
        /// </summary>
        public ResponseRestCaller documentDownload(string instanceId, string requestId, Dictionary<string, string> headers)
        {
            ResponseRestCaller response = new ResponseRestCaller();

            try
            {
                // For instanceId "A1" and requestId "R9" the path is
                // "CFDIControl/api/cfdiDownload/A1/R9". It is passed as the relative path to a
                // caller built on dataLakeURL.
                string url = string.Format("CFDIControl/api/cfdiDownload/{0}/{1}", instanceId, requestId);
                GenericRestCaller restCaller = new GenericRestCaller(dataLakeURL);
                response = restCaller.genericHttpGet(url, headers, null, false);

                return response;

            }
            catch (System.Exception ex)
            {
                // If the GET throws, response is still the fresh object from the start of the
                // method, so only the three error fields are set on it. Callers must check
                // IsSuccessful instead of catching.
                Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                response.IsSuccessful = false;
                response.ErrorException = ex;
                response.ErrorMessage = ex.Message;
                return response;
            }

        }

        public ResponseRestCaller documentDownloadCancelled(string instanceId, string requestId, Dictionary<string, string> headers)
        {
            ResponseRestCaller response = new ResponseRestCaller();

            try
            {
                // Same flow as documentDownload, but it calls the cancelled-request endpoint with
                // the same two ids.
                string url = string.Format("CFDIControl/api/cfdiRequestCanceled/{0}/{1}", instanceId, requestId);
                GenericRestCaller restCaller = new GenericRestCaller(dataLakeURL);
                response = restCaller.genericHttpGet(url, headers, null, false);

                return response;
            }
            catch (System.Exception ex)
            {
                Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                response.IsSuccessful = false;
                response.ErrorException = ex;
                response.ErrorMessage = ex.Message;
                return response;
            }
        }

        public ResponseRestCaller fileDownload(string url, Dictionary<string, string> headers)
        {
            ResponseRestCaller response = new ResponseRestCaller();

            try
            {
                // The full target goes into the caller's base address and the relative path is
                // left empty, so the request goes to url as given. Unlike the two Datalake calls,
                // the last argument here is true.
                string uri = "";
                GenericRestCaller restCaller = new GenericRestCaller(url);
                response = restCaller.genericHttpGet(uri, headers, null, true);

                return response;

            }
            catch (System.Exception ex)
            {
                Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                response.IsSuccessful = false;
                response.ErrorException = ex;
                response.ErrorMessage = ex.Message;
                return response;
            }
        }

        /// <summary>
        /// The Datalake lists a request's files by instance and request (documentDownload); it takes
        /// no platform download requests.
        /// </summary>
        public List<string> downloadRequest(CfdiDownloadDto request)
        {
            throw new System.NotSupportedException();
        }
    }
}
