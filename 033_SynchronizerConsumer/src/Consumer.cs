/*
 * Wraps the remote download-request service behind one method per operation, all sharing a single
 * GenericRestCaller built in the constructor from a configured base URI. Each method builds a
 * relative endpoint from a fixed action name plus the company GUID and, where it takes one, the
 * process GUID. It then calls the HTTP verb that matches the action and returns the
 * ResponseRestCaller unchanged. Headers are forwarded as given.
 */
using RestServicesCaller;
using SynchronizerConsumer.Interfaces;
using SyncCommon;
using SyncCommon.Util;
using System.Collections.Generic;

namespace SynchronizerConsumer
{
    public class Consumer : IConsumer
    {
        /// <summary>
        /// Created once in the constructor and reused by every call, so the base URI cannot change
        /// for the lifetime of this instance.
        /// </summary>
        private GenericRestCaller caller;
        private const string keyURI = "baseURI";

        public Consumer()
        {
            ConfigFileUtil configFile = ConfigFileUtil.Instance;

            // The base URI is the value read with "SynchronizerConsumer" and "baseURI", read only
            // once here.
            caller = new GenericRestCaller(configFile.getAppSettingValue("SynchronizerConsumer", keyURI));
        }

        public ResponseRestCaller AddRequestDownload(string guidCompany, object data, Dictionary<string, string> headers)
        {
            // GUIDs are concatenated without URL encoding; for example, guidCompany "abc" gives
            // "addRequestDownload/abc".
            string endpoint = "addRequestDownload/" + guidCompany;

            return caller.genericHttpPost(endpoint, headers, data);
        }

        public ResponseRestCaller UpdateRequestDownload(string guidCompany, string guidProcess, object data, Dictionary<string, string> headers)
        {
            // Segment order is company then process; for example, "c1" and "p1" give
            // "updateRequestDownload/c1/p1".
            string endpoint = "updateRequestDownload/" + guidCompany + "/" + guidProcess;

            return caller.genericHttpPut(endpoint, headers, data);
        }

        public ResponseRestCaller GetRequestDownloadStatus(string guidCompany, string guidProcess, Dictionary<string, string> headers)
        {
            string endpoint = "getRequestDownloadStatus/" + guidCompany + "/" + guidProcess;

            return caller.genericHttpGet(endpoint, headers, null, false);
        }

        public ResponseRestCaller DeleteRequestDownload(string guidCompany, string guidProcess, Dictionary<string, string> headers)
        {
            string endpoint = "deleteRequestDownload/" + guidCompany + "/" + guidProcess;

            return caller.genericHttpDelete(endpoint, headers, null);
        }

        public ResponseRestCaller GetVersionInfo(Dictionary<string, string> headers)
        {
            // The only endpoint with no company or process segment.
            return caller.genericHttpGet("getApplicationInfo", headers, null, false);
        }

        public ResponseRestCaller GetRequestDownloadSummary(string guidCompany, string guidProcess, Dictionary<string, string> headers)
        {
            string endpoint = "getRequestDownloadSummary/" + guidCompany + "/" + guidProcess;

            return caller.genericHttpGet(endpoint, headers, null, false);
        }
    }
}
