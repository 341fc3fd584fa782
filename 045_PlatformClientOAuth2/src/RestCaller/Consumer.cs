/*
 * Wraps the platform's OAuth endpoints. One call lists provider URLs, and two calls post to the
 * token endpoint, one exchanging an authorization code and one a refresh token. Each call sends
 * the app key token as Authorization plus the subscription key header, and passes the request
 * through one GenericRestCaller. Any unsuccessful or 204 response becomes a ConsumerException
 * built from the error body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PlatformClientOAuth2.Entities;
using PlatformClientOAuth2.Common;
using PlatformClientOAuth2.ErrorHandling;

namespace PlatformClientOAuth2.RestCaller
{
    public class Consumer
    {
        private GenericRestCaller caller;
        private string subscriptionKey;

        /// <summary>
        /// baseUrl is the root for every relative path below; the subscription key goes out
        /// unchanged on each request.
        /// </summary>
        public Consumer(string baseUrl, string subscriptionKeyStr)   {
            this.caller = new GenericRestCaller(baseUrl);
            this.subscriptionKey = subscriptionKeyStr;
        }

        /// <summary>
        /// Obtiene las url necesarias de los diferentes providers
        /// </summary>
        /// <param name="data">Objeto con la appKeyToken, appId, ProviderId</param>
        public ResponseProviderApi GetUrls(ClientOAuthData data)
        {
            string Url = "oauth/api/v1/providers";

            var headers = new Dictionary<string, string>
            {
                { "Authorization", data.appKeyToken },
                { "Ocp-Apim-Subscription-Key", this.subscriptionKey },
            };

            // Sent as a query string; any of these three left null is dropped from the URL by
            // getQueryString.
            var parameters = new
            {
                appId = data.appId,
                providerId = data.ProviderId,
                providerTypeId = data.ProviderTypeId
            };

            ResponseRestCaller response = this.caller.genericHttpGet(Url, headers, parameters);

            // A 204 counts as failure too, because it carries no list to read. launchException
            // always throws, so the return below runs only for a non-204 success.
            if (!response.IsSuccessful || response.HttpStatusCode.Equals("204"))
            {
                launchException(response);
            }

            // Only the first provider is used; an empty JSON array yields null.
            return Util.DeserializeJson<List<ResponseProviderApi>>(response.Content).FirstOrDefault();
        }

        /// <summary>
        /// Obtiene el token desde el consumer
        /// </summary>
        /// <param name="data">Objeto con la appKeyToken, appId, ProviderId, ProviderTypeId</param>
        public string GetToken(ClientOAuthData data)
        {
            string Url = "/oauth/api/v1/providers/token";

            var headers = new Dictionary<string, string>
            {
                { "Authorization", data.appKeyToken },
                { "Ocp-Apim-Subscription-Key", this.subscriptionKey },
            };

            // Sent as a JSON body. grantCode "code" selects the authorization-code exchange, and
            // redirectUri is the same value ClientOAuth2 used when it opened the browser.
            var parameters = new
            {
                providerId = data.ProviderId,
                appId = data.appId,
                clientId = data.clientId,
                grantCode = "code",
                code = data.code,
                redirectUri = data.redirectUri
            };

            ResponseRestCaller response = this.caller.genericHttpPost(Url, headers, parameters);

            if (!response.IsSuccessful || response.HttpStatusCode.Equals("204"))
            {
                launchException(response);
            }

            // Returns the raw response body unparsed; ClientOAuth2.GetToken passes it straight
            // back to its caller.
            return response.Content;
        }


        /// <summary>
        /// refresca el token desde el consumer
        /// </summary>
        /// <param name="data">Objeto con la appKeyToken, appId, ProviderId, ProviderTypeId</param>
        public string RefreshToken(ClientOAuthData data)
        {
            string Url = "/oauth/api/v1/providers/token";

            var headers = new Dictionary<string, string>
            {
                { "Authorization", data.appKeyToken },
                { "Ocp-Apim-Subscription-Key", this.subscriptionKey },
            };

            // Uses the same endpoint as GetToken; grantCode "refreshToken" and the stored refresh
            // token take the place of the code.
            var parameters = new
            {
                providerId = data.ProviderId,
                appId = data.appId,
                clientId = data.clientId,
                grantCode = "refreshToken",
                refreshToken = data.refresh_token,
                redirectUri = data.redirectUri
            };

            ResponseRestCaller response = this.caller.genericHttpPost(Url, headers, parameters);

            if (!response.IsSuccessful || response.HttpStatusCode.Equals("204"))
            {
                launchException(response);
            }

            return response.Content;
        }

        /// <summary>
        /// Lanza una exception
        /// </summary>
        /// <param name="response"></param>
        private void launchException(ResponseRestCaller response)
        {
            // Builds a ConsumerExceptionMsg from the status and the error body, then throws; this
            // method never returns normally.
            var statusCode = response.HttpStatusCode;
            int code = 0;
            ConsumerExceptionMsg details = null;
            // With an empty or non-JSON body, errorResponse stays null. This is read only in the
            // non-204 branch.
            ResponseError errorResponse = null;
            try
            {
                errorResponse = Util.DeserializeJson<ResponseError>(response.Content);
            }
            catch (Exception)
            {
            }
            // A null or non-numeric status, which is what remains when the REST call itself threw,
            // leaves code at 0.
            int.TryParse(statusCode, out code);

            // A 204 gets fixed texts, since its body has no error details.
            if (code == 204)
            {
                details = new ConsumerExceptionMsg
                {
                    code = code,
                    title = "Respuesta sin contenido",
                    detail = "No se encontro ningun resultado con los datos recibidos"
                };
            }
            else
            {
                // Example: status 400 with title "Bad", detail "Invalid" and errors ["a","b"]
                // gives code 400, title "Bad" and detail "Invalid a, b". With no errors list the
                // detail is just "Invalid", and an unreadable body leaves all three text fields
                // null.
                details = new ConsumerExceptionMsg
                {
                    code = code,
                    title = errorResponse?.title,
                    detail = errorResponse?.errors != null && errorResponse.errors.Count> 0 ? errorResponse.detail + " " + string.Join(", ", errorResponse.errors) : errorResponse?.detail,
                    traceId = errorResponse?.traceId
                };
            }

            // The message is the REST caller's ErrorMessage; when ClientOAuth2 catches this
            // exception it reads only details.
            throw new ConsumerException(response.ErrorMessage, details);
        }
    }
}
