using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace XMLOnline.SATWS.CfdiDownload
{
    /// <summary>
    /// Client of the platform in front of the SAT web service for the mass download of CFDI. Calls
    /// made with the e.firma first authenticate at the crypto gateway: the certificate and the
    /// moment signed with its key give a token for the RFC, sent in the SatToken header. Every call
    /// carries the access token in Authorization. An HTTP error surfaces as the WebException of the
    /// call, whose message names the status, e.g. "(401) Unauthorized".
    /// </summary>
    public class Client
    {
        private readonly CfdiDownloadParameter parameter;
        private readonly Models.ClientType clientType;

        public Client(CfdiDownloadParameter parameter, Models.ClientType clientType)
        {
            this.parameter = parameter;
            this.clientType = clientType;
        }

        /// <summary>
        /// Asks for the documents of the period; the identifier of the request that the platform made.
        /// </summary>
        public Guid SendRequest(CfdiRequestConfig config)
        {
            config.Rfc = parameter.Rfc;
            string satToken = Authenticate(parameter.Rfc, parameter.PathCert, parameter.PathKey, parameter.Password);
            JObject answer = JObject.Parse(Call(parameter.Url + "requests", config, parameter.Token, satToken));
            return (Guid)answer["RequestID"];
        }

        public List<Models.GetStatusResultDto> GetStatusOfCollection(List<Guid> requestIds)
        {
            return JsonConvert.DeserializeObject<List<Models.GetStatusResultDto>>(Call(parameter.Url + "requests/status", requestIds, parameter.Token, null));
        }

        /// <summary>
        /// The addresses of the packages (zip files of CFDI) of a finished request.
        /// </summary>
        public List<string> GetConcurrentInfoRequest(Guid idRequest, string rfc, string token, string pathCert, string pathKey, string password)
        {
            string satToken = Authenticate(rfc, pathCert, pathKey, password);
            return JsonConvert.DeserializeObject<List<string>>(Call(parameter.Url + "requests/" + idRequest + "/packages", null, token, satToken));
        }

        private string Authenticate(string rfc, string pathCert, string pathKey, string password)
        {
            // The .key of the e.firma is a PKCS#8 private key encrypted with its password.
            AsymmetricKeyParameter key = PrivateKeyFactory.DecryptKey(password.ToCharArray(), File.ReadAllBytes(pathKey));
            string created = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");
            byte[] data = Encoding.UTF8.GetBytes(created);
            ISigner signer = SignerUtilities.GetSigner("SHA256withRSA");
            signer.Init(true, key);
            signer.BlockUpdate(data, 0, data.Length);

            var request = new
            {
                Rfc = rfc,
                Certificate = Convert.ToBase64String(File.ReadAllBytes(pathCert)),
                Created = created,
                Signature = Convert.ToBase64String(signer.GenerateSignature())
            };
            return (string)JObject.Parse(Call(parameter.UrlCriptoGateway + "authenticate", request, parameter.Token, null))["Token"];
        }

        /// <summary>
        /// POSTs body as JSON, or GETs when there is none; the text of the answer.
        /// </summary>
        private string Call(string url, object body, string token, string satToken)
        {
            using (WebClient web = new WebClient())
            {
                web.Encoding = Encoding.UTF8;
                web.Headers[HttpRequestHeader.Authorization] = token ?? "";
                web.Headers["ClientType"] = clientType.ToString();
                if (satToken != null)
                {
                    web.Headers["SatToken"] = satToken;
                }
                if (body == null)
                {
                    return web.DownloadString(url);
                }
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                return web.UploadString(url, JsonConvert.SerializeObject(body));
            }
        }
    }
}
