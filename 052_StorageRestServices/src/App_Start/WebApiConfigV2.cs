/*
 * Puts a session-token check in front of two storage reads. Each public method first calls
 * headersVerification, which reads the "auth" header of the current WCF web request and returns
 * either a JSON error string or null. On an error, the method sends that string as a UTF-8 JSON
 * body with HTTP 401. Otherwise it hands the call to the IWebApiConfig backend built in the
 * constructor. Every call must run inside a WCF web operation, because both the check and the
 * error reply use WebOperationContext.Current.
 */
using DSLCommon;
using DSLCommon.Parameters;
using FactoryStorage;
using IStorageRestService;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Web;
using System.Text;

namespace StorageRestServices.App_Start
{
    public class WebApiConfigV2 : IWebApiConfigV2
    {

        /// <summary>
        /// Backend that receives every request that passes verification; it is assigned once in the
        /// constructor.
        /// </summary>
        IWebApiConfig storage;

        public WebApiConfigV2()
        {
            string provider = "IWCSQL";
            // The factory resolves the backend from the provider key, so the key decides which
            // implementation serves the calls.
            storage = StorageFactory.Instance.CreateFactory<IWebApiConfig>(provider);
        }

        
        private string _contentTypeJson = "application/json";
        
        public Stream GetDocuments(string guidempresa, string columnas, string queryset, string pag, string rpp, string tipodoc) {
            // A null result means the token was accepted; any other value is the serialized error
            // to send back.
            string response = headersVerification();
            if (response != null)
            {
                // ContentLength is taken from the encoded byte count, not the string length, so
                // accented characters in the Spanish messages still give the right length (for
                // example, "á" takes two bytes).
                byte[] content = Encoding.UTF8.GetBytes(response);
                System.ServiceModel.Web.WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.Unauthorized;
                System.ServiceModel.Web.WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                System.ServiceModel.Web.WebOperationContext.Current.OutgoingResponse.ContentLength = content.Length;
                return new MemoryStream(content);
            }
            else {
                // The backend's stream is returned as is, and headers and status are left to the
                // backend.
                return storage.GetDocuments(guidempresa, columnas, queryset, pag, rpp, tipodoc);
            }
        }

        public Stream GetStorageInfo(string guidempresa) {
            string response = headersVerification(); 
            if (response != null)
            {
                byte[] content = Encoding.UTF8.GetBytes(response);
                System.ServiceModel.Web.WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.Unauthorized;
                System.ServiceModel.Web.WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                System.ServiceModel.Web.WebOperationContext.Current.OutgoingResponse.ContentLength = content.Length;
                return new MemoryStream(content);
            }
            else {
                 // Same pattern as GetDocuments: the backend is reached only after verification
                 // returns null.
                 return storage.GetStorageInfo(guidempresa);
            }
        }

        /**
        * Verifica los tokens de sesión
        */
        private string headersVerification()
        {
            SecurityRestService.ISecurityRestService securityService = new SecurityRestService.SecurityRestService();
            WebHeaderCollection headers = System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest.Headers;
            SecurityRestService.Entities.ErrorTokenEntity error = null;
            // Get returns null when the header is absent, and the next check handles that together
            // with an empty value.
            string token = headers.Get("auth");
            // A missing or empty token is rejected before the security service is asked, with an
            // "incomplete" error.
            if (token == null || token.Equals(String.Empty))
            {
                error = new SecurityRestService.Entities.ErrorTokenEntity
                {
                     error = SecurityRestService.Entities.ErrorTokenStatus.AUTHORIZATION_INCOMPLETE.getDescription(),
                     errorDescription = "Parámetros de autenticación incompletos"
                };
                return JsonConvert.SerializeObject(error);
            }
            if (!securityService.verifyToken(token))
            {
                // A stored error for this token, if there is one, takes the place of the generic
                // message.
                error = SecurityRestService.ErrorHadler.ErrorTokenDictionary.getErrorToken(token);
                if (error == null)
                {
                    error = new SecurityRestService.Entities.ErrorTokenEntity
                    {
                        error = SecurityRestService.Entities.ErrorTokenStatus.AUTHORIZATION_ERROR.getDescription(),
                        errorDescription = "Parámetros de autenticación inválidos"
                    };
                }
                else {
                    // The stored error is removed once it has been read, so the same detailed
                    // message is returned only once per token.
                    SecurityRestService.ErrorHadler.ErrorTokenDictionary.removeErrorToken(token);
                }
                return JsonConvert.SerializeObject(error);
            }
            // Null means success for both callers.
            return null;
        }
    }
}
