/*
 * Implements the cloud download contract. Only fileDownload and downloadRequest do work; the three
 * instance-based download methods throw NotSupportedException. fileDownload sends a GET for the
 * given URL and reports any exception in the returned ResponseRestCaller instead of throwing.
 * downloadRequest builds on the parameters from Execute, adds the decrypted password and the
 * certificate and key paths, and asks a WAP client for the information of one request ID.
 */
using IProviderDownload;
using RestServicesCaller;
using SyncCommon;
using SyncCommon.Entities;
using SyncEncryptCommon;
using SynchronizerLog;
using System;
using System.Collections.Generic;
using XMLOnline.SATWS.CfdiDownload;

namespace PlatformServicesConsumer
{
    public class DownloadOperations : BaseService, ICloudDownload
    {
        /// <summary>
        /// Created once per instance and used to decrypt the stored password before it reaches the
        /// client.
        /// </summary>
        private IEncryptionCommon encryptCommon;

        public DownloadOperations()
        {
            encryptCommon = new EncryptionCommon();
        }

        public ResponseRestCaller dailyDocumentDownload(string instanceId, string requestId, Dictionary<string, string> headers)
        {
            throw new NotSupportedException();
        }

        public ResponseRestCaller documentDownload(string instanceId, string requestId, Dictionary<string, string> headers)
        {
            throw new NotSupportedException();
        }

        public ResponseRestCaller documentDownloadCancelled(string instanceId, string requestId, Dictionary<string, string> headers)
        {
            throw new NotSupportedException();
        }

        public ResponseRestCaller fileDownload(string url, Dictionary<string, string> headers)
        {
            ResponseRestCaller responseRestCaller = new ResponseRestCaller();

            try
            {
                // The endpoint argument is an empty string, so the request target comes only from
                // the url passed to GenericRestCaller.
                string endPointDailyDocumentDownloadInformation = "";
                responseRestCaller = new GenericRestCaller(url)
                                     .genericHttpGet(endPointDailyDocumentDownloadInformation, headers, null, true);

                return responseRestCaller;
            }
            catch (Exception ex)
            {
                // Logs with the class and method name. The failure is then recorded in the
                // response, so callers must check IsSuccessful rather than catch.
                Logger.LogFatal(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                responseRestCaller.IsSuccessful = false;
                responseRestCaller.ErrorException = ex;
                responseRestCaller.ErrorMessage = ex.Message;
                return responseRestCaller;
            }
        }

        public List<string> downloadRequest(CfdiDownloadDto request)
        {
            CfdiDownloadParameter parameters = Execute(request);
            parameters.Password = encryptCommon.decrypt(request.Password);
            parameters.PathCert = request.Certpath;
            parameters.PathKey = request.Keypath;

            string password = encryptCommon.decrypt(request.Password);
            Client client = new Client(parameters, XMLOnline.SATWS.CfdiDownload.Models.ClientType.WAP);

            List<string> resultDownload = new List<string>();

            // Guid.Parse throws on a malformed IdRequest, and nothing here catches it. The
            // decrypted password and the paths are passed again as arguments besides being set in
            // parameters.
            resultDownload = client.GetConcurrentInfoRequest(Guid.Parse(request.IdRequest), request.Rfc, request.Token, request.Certpath, request.Keypath, password);
            return resultDownload;
        }
    }
}
