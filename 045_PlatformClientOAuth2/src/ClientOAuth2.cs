using Microsoft.Win32;
using Newtonsoft.Json;
using PlatformClientOAuth2.Common;
using PlatformClientOAuth2.Entities;
using PlatformClientOAuth2.ErrorHandling;
using PlatformClientOAuth2.RestCaller;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using System.Web;

namespace PlatformClientOAuth2
{
    /// <summary>
    /// Clase principal del componente
    /// </summary>
    [Guid("A26DCB0E-626F-47B6-B15F-6F664C069E79")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ClientOAuth2")]
    public class ClientOAuth2 : IClientOAuth2
    {
        /// <summary>
        /// Used to send WM_CLOSE to the browser window after the redirect arrives or the wait times
        /// out.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        private const uint WM_CLOSE = 0x0010;

        /// <summary>
        /// The listener is shared between the wait loop and the timer callback, because either one
        /// may stop it.
        /// </summary>
        private HttpListener listener;
        /// <summary>
        /// Set once a request with the matching state has arrived. After that, the timer callback
        /// leaves the listener and the browser alone.
        /// </summary>
        private bool requestReceived = false;
        /// <summary>
        /// The state value sent with the current authorization request. Only a callback that
        /// carries this exact value is accepted.
        /// </summary>
        private string authState;
        private const string ERROR_AUTHORIZATION_CODE = "Error en la autenticación. Es necesario otorgar los permisos solicitados en el navegador para ejecutar el proceso correctamente.";
        /// <summary>
        /// Set from the input JSON on each call, before any setting is read, so that every setting
        /// comes from that file.
        /// </summary>
        private string configPath; //directorio donde se encuentra el archivo app.config o web.config con la configuracion del aplicativo

        /// <summary>
        /// Obtener token de acceso
        /// </summary>
        /// <param name="data">
        /// data puede contener los siguientes campos (los campos que no son requeridos pueden quitarse de la serialización)
        /// {
	    /// "appKeyToken":"json web token con el cual es firmada la request",
	    /// "appId":"Id de la aplicación",
	    /// "ProviderId":"Id de la instancia srv del oauth. dato tomado del registro anterior",
	    /// "ProviderTypeId":"Id de la instancia tipo, ejm: de google, microsoft, etc.",
	    /// "refresh_token":"este dato debe extraerse de información persistida en la última llamada exitosa a la api GetToken",
        /// "email":"correo electrónico asociado a la cuenta con la que se hace el proceso de autenticación oauth2"
        /// }
        /// </param>
        /// <returns></returns>
        public string GetToken(string data)
        {
            // Every failure is returned as serialized JSON, so no exception leaves this method.
            try
            {
                // Forces TLS 1.2 for every outgoing HTTPS call in the process, not just this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                ChallengeCodeData dataToken;

                ClientOAuthData clientOAuthData = Util.DeserializeJson<ClientOAuthData>(data);
                this.configPath = clientOAuthData.configPath;
                Consumer platformConsumer = InitConsumer();

                // Asks the platform for the provider's authorization address. The address must
                // already contain a query string, because more parameters are appended to it with
                // '&'.
                ResponseProviderApi DataProvider = platformConsumer.GetUrls(clientOAuthData);
                // Must match the listener prefix exactly, since the same value is sent again when
                // the code is exchanged for a token.
                string redirectUri = getRedirectUri();
                // Blocks until the browser calls back or the timeout closes the listener.
                dataToken = GetAuthorizationCode(DataProvider.authorizeUrl, redirectUri);
                // The client_id comes from the authorize address itself, not from the input, so
                // the code exchange uses the same client that issued the code.
                dataToken.clientId = GetClientIdFromAuthUrl(DataProvider.authorizeUrl);
                
                // A nonzero code means no usable authorization code was captured. Errors 1, 2 and
                // 3 come from the wait; 3 also covers a user who refused consent.
                if(dataToken.error.code != 0)
                {
                    return Util.SerializeJson(new ResponseClientOauthDataError
                    {
                        code = dataToken.error.code,
                        title = dataToken.error.title,
                        detail = dataToken.error.detail,
                    });
                }

                // Only these fields are forwarded. In particular, configPath and refresh_token are
                // not sent to the token endpoint.
                ClientOAuthData dataTokenRequest = new ClientOAuthData
                {
                    appKeyToken = clientOAuthData.appKeyToken,
                    ProviderId = clientOAuthData.ProviderId,
                    appId = clientOAuthData.appId,
                    clientId = dataToken.clientId,
                    code = dataToken.code,
                    redirectUri = redirectUri
                };

                // Returns the service's response body unchanged.
                return platformConsumer.GetToken(dataTokenRequest);
                
            }
            catch (ConsumerException e)
            {

                return Util.SerializeJson(new ResponseClientOauthDataError
                {
                    code = e.details.code,
                    title = e.details.title,
                    detail = e.details.detail,
                    traceId = e.details.traceId
                });
            }
            catch (Exception e)
            {
                // Prefers the inner exception's message, which usually holds the more specific
                // cause.
                string msg = e.InnerException != null ? e.InnerException.Message : e.Message;

                return Util.SerializeJson(new ResponseClientOauthDataError
                {
                    code = 1,
                    title = "Error en el proceso de obtención del token",
                    detail = msg
                });
            }
        }

        /// <summary>
        /// Refresh del token
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string RefreshToken(string data)
        {
            // The refresh flow never opens a browser. It reuses the clientId and refresh_token the
            // caller saved from an earlier GetToken.
            try
            {
                ClientOAuthData clientOAuthData = Util.DeserializeJson<ClientOAuthData>(data);


                // Must be set before InitConsumer, which reads the settings from this path.
                this.configPath = clientOAuthData.configPath;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                Consumer platformConsumer = InitConsumer();
                // Sent with the refresh as well, and must match the redirect address used when the
                // token was first issued.
                string redirectUri = getRedirectUri();

                ClientOAuthData dataRefreshTokenRequest = new ClientOAuthData
                        {
                            appKeyToken = clientOAuthData.appKeyToken,
                            ProviderId = clientOAuthData.ProviderId,
                            appId = clientOAuthData.appId,
                            clientId = clientOAuthData.clientId,
                            refresh_token = clientOAuthData.refresh_token,
                            redirectUri = redirectUri
                        };
                // A ConsumerException is turned into error JSON below. Any other failure returns
                // code 1.
                return platformConsumer.RefreshToken(dataRefreshTokenRequest);
            }
            catch (ConsumerException e)
            {

                return Util.SerializeJson(new ResponseClientOauthDataError
                {
                    code = e.details.code,
                    title = e.details.title,
                    detail = e.details.detail,
                    traceId = e.details.traceId
                });
            }
            catch (Exception e)
            {
                string msg = e.InnerException != null ? e.InnerException.Message : e.Message;

                return Util.SerializeJson(new ResponseClientOauthDataError
                {
                    code = 1,
                    title = "Error en el proceso de obtención del refresh token",
                    detail = msg
                });
            }
        }

        /// <summary>
        /// obtiene el clientId de la url de autorización
        /// </summary>
        /// <param name="AuthUrl"></param>
        /// <returns></returns>
        private string GetClientIdFromAuthUrl(String AuthUrl)
        {
            Uri authorizeUrl;
            // Throws if AuthUrl is null or not an absolute URI. GetToken's general handler catches
            // it.
            authorizeUrl = new Uri(AuthUrl);
            // Returns null when the query string has no client_id.
            return HttpUtility.ParseQueryString(authorizeUrl.Query).Get("client_id");
        }

        /// <summary>
        /// abre un navegador para obtener el codigo de autorización
        /// </summary>
        /// <param name="urlAuthorization"></param>
        /// <param name="redirectUri"></param>
        /// <returns></returns>
        private ChallengeCodeData GetAuthorizationCode(string urlAuthorization, string redirectUri)
        {
            // A new state is made for each attempt, so a callback left over from an earlier
            // attempt is ignored.
            authState = GenerateState();
            // The values are appended without URL encoding. The state is hex only, so it needs
            // none.
            string url = urlAuthorization + "&redirect_uri=" + redirectUri + "&state=" + authState;
            // Obtener el proceso del navegador predeterminado
            string browserPath = GetDefaultBrowserPath();
            // Starts the browser executable directly with --new-window. The browser is not opened
            // through the URL association.
            Process.Start(new ProcessStartInfo
            {
                FileName = browserPath,
                Arguments = "--new-window \"" + url + "\"",
                UseShellExecute = true
            });
            //se espera la respuesta en el puerto abierto con el listener
            return GetCodeUrl(Path.GetFileNameWithoutExtension(browserPath));
        }

        /// <summary>
        /// genera un valor aleatorio para el parámetro state de la solicitud de autorización
        /// </summary>
        private static string GenerateState()
        {
            // 32 random bytes become 64 uppercase hex characters. For example, bytes 0A FF give
            // "0AFF".
            byte[] bytes = new byte[32];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }
            return BitConverter.ToString(bytes).Replace("-", "");
        }

        /// <summary>
        /// retorna el redirect_uri utilizado hasta el momento parece que no se podra personalizar así que retorno default
        /// </summary>
        private string getRedirectUri()
        {
            // An empty setting would give an address with no port, and the listener prefix would
            // then fail.
            string listenerPort = Util.getAppSettingValueFromProject("PlatformClientOAuth2", "listenerPort", this.configPath);
            return "http://127.0.0.1:" + listenerPort;
        }

        /// <summary>
        /// Configura el listener en el puerto seleccionado y espera la respuesta del navegador
        /// </summary>
        /// <param name="exeName">nombre del ejecutable</param>
        private ChallengeCodeData GetCodeUrl(string exeName)
        {
            ChallengeCodeData code = new ChallengeCodeData();

            // Obtener el tiempo de espera de la respuesta con la cual se cierra el listener y el navegador;
            int timeOutSec = int.Parse(Util.getAppSettingValueFromProject("PlatformClientOAuth2", "listenerTimeOut", this.configPath));
            // Obtener el puerto del listener
            string listenerPort = Util.getAppSettingValueFromProject("PlatformClientOAuth2", "listenerPort", this.configPath);

            try
            {
                // Configurar el listener en el puerto seleccionado
                requestReceived = false;
                listener = new HttpListener();
                // The prefix must end with '/' and use the same host as the redirect address.
                // Otherwise the browser's callback never reaches this listener.
                listener.Prefixes.Add("http://127.0.0.1:"+ listenerPort  +"/");
                listener.Start();
                Console.WriteLine("Servidor HTTP iniciado y escuchando en http://127.0.0.1:"+ listenerPort + "/");

                // The timer callback needs the browser name so it can close the window when the
                // wait times out.
                TimerCloseMethodParams closeMethodParams = new TimerCloseMethodParams()
                {
                    exeNameToFind = exeName
                };
                //método que espera por el tiempo stablecido y sino se recibe la RESP entonces finaliza la espera en memoria y el listener
                Timer timer = new Timer(CloseServer, closeMethodParams, timeOutSec, Timeout.Infinite);

                //espera la respuesta del navegador====================================
                code = ProcessRequests(exeName);
                timer.Dispose();
            }
            catch (Exception e)
            {
                // Covers failures while setting up the listener, for example a port that is
                // already in use.
                code.error.code = 1;
                code.error.title = "Error al estar esperando las acciones en el navegador";
                code.error.detail = e.Message;
            }
            return code;
        }

        /// <summary>
        /// proceso de captura de la respuesta al navegador mediante el listener
        /// </summary>
        /// <returns></returns>
        private ChallengeCodeData ProcessRequests(string exeName)
        {
            string urlReceived = String.Empty;
            ChallengeCodeData code = new ChallengeCodeData();
            //inicio de la captura
            try
            {
                // The loop ends either when a matching request stops the listener or when the
                // timer stops it.
                while (listener.IsListening)
                {
                    var context = listener.GetContext();
                    var request = context.Request;

                    // Solo se acepta la respuesta que corresponde a la solicitud de autorización enviada
                    string stateReceived = HttpUtility.ParseQueryString(request.Url.Query).Get("state");
                    // Requests such as favicon fetches or stale callbacks are answered and
                    // dropped. The loop keeps waiting for the real callback.
                    if (authState == null || !string.Equals(stateReceived, authState, StringComparison.Ordinal))
                    {
                        context.Response.Close();
                        continue;
                    }

                    // Must be set before the listener is stopped, so that a timer firing now does
                    // not close it a second time.
                    requestReceived = true;

                    // Imprimir el localhost:url completo
                    urlReceived = request.Url.ToString();

                    // Analizar la URL y extraer los parámetros
                    var url = new Uri(urlReceived);
                    var queryParams = url.Query;

                    // Código de validación
                    code.code = HttpUtility.ParseQueryString(queryParams).Get("code");
                    // A missing scope is allowed and stays null.
                    code.scope = HttpUtility.ParseQueryString(queryParams).Get("scope");

                    // The provider redirects without a code when the user denies consent, so this
                    // is reported as error 3.
                    if (code.code == null)
                    {
                        code.error.code = 3;
                        code.error.title = ERROR_AUTHORIZATION_CODE;
                    }

                    Console.WriteLine("URL final capturada: " + url.GetLeftPart(UriPartial.Path));

                    // Detener el listener
                    listener.Stop();
                    // Once stopped, IsListening is false and the loop exits after this pass.
                    listener.Close();

                    closeBrowser(exeName);
                }
            }
            catch (Exception e)
            {
                // Without a matched request, the exception usually comes from the timeout closing
                // the listener, so it is reported as missing consent (3). After a match it is a
                // parsing failure (2).
                if (requestReceived)
                {
                    code.error.code = 2;
                    code.error.title = "Error al obtener los datos de la URL de autorización.";
                    code.error.detail = e.Message;
                }
                else
                {
                    code.error.code = 3;
                    code.error.title = ERROR_AUTHORIZATION_CODE;
                    code.error.detail = e.Message;
                }
            }

            return code;
        }

        /// <summary>
        /// Método que cierra el puerto abierto si no se recibe la respuesta del navegador al autenticar y aceptar los permisos recibidos
        /// </summary>
        /// <param name="state"></param>
        private void CloseServer(Object state)
        {
            // Does nothing if the callback has already arrived.
            if (!requestReceived)
            {
                TimerCloseMethodParams closeMethodParams = (TimerCloseMethodParams) state;
                Console.WriteLine("Tiempo de espera excedido. Cerrando el servidor...");
                listener.Stop();
                listener.Close();

                closeBrowser(closeMethodParams.exeNameToFind);
            }
        }

        /// <summary>
        /// Obtener la ruta del navegador predeterminado del usuario
        /// </summary>
        /// <returns>nombre del ejecitable</returns>
        private string GetDefaultBrowserPath()
        {
            string browserPath = null;

            // Leer el registro para obtener la ruta del navegador predeterminado
            using (RegistryKey userKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http\UserChoice"))
            {
                if (userKey != null)
                {
                    string browserId = userKey.GetValue("Progid") as string;
                    if (!string.IsNullOrEmpty(browserId))
                    {
                        using (RegistryKey browserKey = Registry.ClassesRoot.OpenSubKey(browserId + @"\shell\open\command"))
                        {
                            if (browserKey != null)
                            {
                                string command = browserKey.GetValue(null) as string;
                                if (!string.IsNullOrEmpty(command))
                                {
                                    // Assumes the command starts with a quoted executable path.
                                    // For example, "\"C:\\b\\x.exe\" -url %1" gives C:\b\x.exe. An
                                    // unquoted command makes Split return one element, and
                                    // indexing [1] throws.
                                    browserPath = command.Split('"')[1];
                                }
                            }
                        }
                    }
                }
            }

            return browserPath;
        }

        /// <summary>
        /// cerrar el proceso del navegador
        /// </summary>
        /// <param name="browserName"></param>
        private void closeBrowser(string browserName)
        {
            // Looks only at processes with the browser's executable name.
            foreach (Process process in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(browserName)))
            {
                // Only windows whose title shows the sign-in page or the local callback address
                // are closed. Other windows of the same browser stay open.
                if (process.MainWindowTitle.Contains("Cuentas de Google")
                    || process.MainWindowTitle.Contains("127.0.0.1")
                    || process.MainWindowTitle.Contains("Google Accounts"))
                {
                    // Enviar un mensaje de cierre a la ventana del navegador
                    SendMessage(process.MainWindowHandle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Obtener la url del servicio del core api de la plataforma
        /// </summary>
        private string getplatformURL()
        {
            string platformURL;

            // Verificar si el valor de platformURL ya está cifrado
            if (Util.getAppSettingValueFromProject("PlatformClientOAuth2", "platformURL_crypto", this.configPath) == "true")
            {
                platformURL = Util.getAppSettingValueFromProject("PlatformClientOAuth2", "platformURL", this.configPath);
                platformURL = Util.decryptoWithoutException(platformURL);
            }
            else
            {
                platformURL = Util.getAppSettingValueFromProject("PlatformClientOAuth2", "platformURL", this.configPath);
                string encryptedValue = Util.cryptoWithoutException(platformURL);

                // Actualizar el valor en el archivo de configuración y marcarlo como cifrado si se guardó
                if (Util.setAppSettingValueFromProject("PlatformClientOAuth2", "platformURL", encryptedValue, this.configPath))
                {
                    // The flag is set only after the encrypted value has been saved, so a failed
                    // write never leaves a plain value marked as encrypted.
                    Util.setAppSettingValueFromProject("PlatformClientOAuth2", "platformURL_crypto", "true", this.configPath);
                }
            }

            return platformURL;
        }
        
        /// <summary>
        /// obtener el valor de configuración del subscriptionKey
        /// </summary>
        /// <returns></returns>
        private string getsubscriptionKey()
        {
            string subscriptionKey;

            // Verificar si el valor de subscriptionKey ya está cifrado
            if (Util.getAppSettingValueFromProject("PlatformClientOAuth2", "subscriptionKey_crypto", this.configPath) == "true")
            {
                subscriptionKey = Util.getAppSettingValueFromProject("PlatformClientOAuth2", "subscriptionKey", this.configPath);
                subscriptionKey = Util.decryptoWithoutException(subscriptionKey);
            }
            else
            {
                subscriptionKey = Util.getAppSettingValueFromProject("PlatformClientOAuth2", "subscriptionKey", this.configPath);
                string encryptedValue = Util.cryptoWithoutException(subscriptionKey);

                // Actualizar el valor en la variable de configuración
                if (Util.setAppSettingValueFromProject("PlatformClientOAuth2", "subscriptionKey", encryptedValue, this.configPath))
                {
                    Util.setAppSettingValueFromProject("PlatformClientOAuth2", "subscriptionKey_crypto", "true", this.configPath);
                }
            }

            return subscriptionKey;
        }

        /// <summary>
        /// Reads both settings through configPath, so configPath must be set first.
        /// </summary>
        private Consumer InitConsumer()
        {
            string platformURL = getplatformURL();
            string subscriptionKey = getsubscriptionKey();
            return new Consumer(platformURL, subscriptionKey);
        }
    }
}
