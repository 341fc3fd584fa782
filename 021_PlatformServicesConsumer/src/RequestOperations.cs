/*
 * Sends download requests and queries their status through the CFDI client. Both methods start
 * from the URL, Rfc and Token parameters that Execute builds and create a WAP client.
 * SendCertificateRequest also adds the certificate and key paths and the decrypted password. Each
 * client call runs inside Task.Run(...).Wait(), so the caller is blocked until it ends, and a
 * failure surfaces as an AggregateException. GetStatus maps each result into a StatusResponseItem.
 */
using IProviderDownload;
using SyncCommon.Entities.PlatformRequest;
using SyncCommon.Entities.Status;
using SyncEncryptCommon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using XMLOnline.SATWS.CfdiDownload;

namespace PlatformServicesConsumer
{
    public class RequestOperations : BaseService, ICloudRequestOperations
    {
        private IEncryptionCommon encryptCommon;

        public RequestOperations()
        {
            encryptCommon = new EncryptionCommon();
        }

        /// <summary>
        /// Sends the certificate request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public string SendCertificateRequest(RequestServiceParameters request)
        {
            CfdiDownloadParameter parameters = Execute(request);
            parameters.PathCert = request.PathCert;
            parameters.PathKey = request.PathKey;
            parameters.Password = encryptCommon.decrypt(request.Password);

            Client client = new Client(parameters, XMLOnline.SATWS.CfdiDownload.Models.ClientType.WAP);

            // Captured by the lambda below and assigned inside it. Wait() returns only after the
            // assignment, or throws if SendRequest failed.
            Guid idRequest = Guid.Empty;
            Task.Run(() =>
            {
                idRequest = client.SendRequest(new CfdiRequestConfig
                {
                    EndDate = request.EndDate,
                    StartDate = request.StartDate,
                    TypeRequest = request.TypeRequest
                });
            }).Wait();

            // The Guid is formatted with the default format: 32 hex digits in hyphenated groups.
            return idRequest.ToString();
        }

        /// <summary>
        /// Gets the status.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public IEnumerable<StatusResponseItem> GetStatus(StatusRequest request)
        {
            var result = new List<StatusResponseItem>();

            // No certificate paths or password are set here. The status query sends only the URL,
            // Rfc and Token.
            CfdiDownloadParameter parameters = Execute(request);

            Client client = new Client(parameters, XMLOnline.SATWS.CfdiDownload.Models.ClientType.WAP);

            List<XMLOnline.SATWS.CfdiDownload.Models.GetStatusResultDto> respon = null;

            Task.Run(() =>
            {
                respon = client.GetStatusOfCollection(request.RequestIDs);
            }).Wait();

            // A null result from the client gives an empty sequence, so callers never receive
            // null.
            if (respon != null)
            {
                foreach (XMLOnline.SATWS.CfdiDownload.Models.GetStatusResultDto item in respon)
                {
                    var statusResult = new StatusResponseItem();
                    statusResult.ErrorMessage = item.Errormessage;
                    statusResult.RequestID = item.RequestID.ToString();
                    statusResult.Status = item.Status;
                    statusResult.StatusID = item.StatusID;
                    statusResult.NumberDocuments = item.NumberDocuments;
                    result.Add(statusResult);
                }

                return result;
            }

            return Enumerable.Empty<StatusResponseItem>();
        }
    }
}
