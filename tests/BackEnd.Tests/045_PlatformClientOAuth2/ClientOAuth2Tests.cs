/*
 * Runs ClientOAuth2's browser login and token refresh against an OAuth2 platform played by an
 * HttpListener thread. Paths under /oauth/ demand the subscription key and app JWT headers. The
 * providers path returns an authorize address on the same listener. /authorize redirects to the
 * caller's redirect_uri with a single-use code and the caller's state. The token path trades a
 * code or a refresh token, each usable once, for a fresh pair. Each test registers a script as the
 * default HTTP browser in the registry, so the client's launch of the authorize address is
 * followed to its redirect. The test also writes the app.config that the client reads and
 * rewrites.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using PlatformClientOAuth2;
using Xunit;

namespace BackEnd.Tests.PlatformClientOAuth2Tests
{
    /// <summary>
    /// The platform's OAuth2 API on 127.0.0.1: hands out the authorize address, redirects the browser back with a
    /// code, and exchanges codes and refresh tokens for tokens.
    /// </summary>
    internal sealed class OAuth2Platform : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Codes and refresh tokens are removed when used, so each one works once. The lock on
        /// codes guards both sets, because requests are served on the listener thread.
        /// </summary>
        private readonly HashSet<string> codes = new HashSet<string>(), refreshTokens = new HashSet<string>();
        public readonly string Url;

        public OAuth2Platform()
        {
            Url = "http://127.0.0.1:" + Loopback.FreePort() + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            // A background thread does not keep the test process alive if Dispose is never
            // reached.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // After Dispose closes the listener, GetContext throws, and returning here ends
                // the thread.
                try { ctx = listener.GetContext(); } catch (Exception) { return; }
                var req = ctx.Request;
                string body = new StreamReader(req.InputStream).ReadToEnd(), answer = null;
                int status = 200;
                lock (codes)
                {
                    // Only /oauth/ paths check the headers. /authorize is reached by the browser
                    // script, which sends neither header.
                    if (req.Url.AbsolutePath.StartsWith("/oauth/") && (req.Headers["Ocp-Apim-Subscription-Key"] != "sub-key" || req.Headers["Authorization"] != "app-jwt"))
                        status = 401;
                    else if (req.Url.AbsolutePath == "/oauth/api/v1/providers")
                        answer = "[{\"authorizeUrl\":\"" + Url + "authorize?client_id=cid-1&response_type=code\",\"providerId\":\"" + req.QueryString["providerId"] + "\"}]";
                    else if (req.Url.AbsolutePath == "/oauth/api/v1/providers/token")
                    {
                        JObject p = JObject.Parse(body);
                        // grantCode "code" consumes an authorization code; any other value
                        // consumes a refresh token. Remove returns false for an unknown or already
                        // used value, so a second refresh with the same token yields a 400.
                        bool known = (string)p["grantCode"] == "code" ? codes.Remove((string)p["code"]) : refreshTokens.Remove((string)p["refreshToken"]);
                        if (known && (string)p["clientId"] == "cid-1")
                        {
                            // Each successful exchange issues a new refresh token, so the one just
                            // consumed cannot be reused.
                            string refresh = Guid.NewGuid().ToString("N");
                            refreshTokens.Add(refresh);
                            answer = "{\"accessToken\":\"" + Guid.NewGuid().ToString("N") + "\",\"refreshToken\":\"" + refresh + "\",\"tokenType\":\"Bearer\"}";
                        }
                        else
                        {
                            status = 400;
                            answer = "{\"title\":\"invalid_grant\",\"detail\":\"Código no válido\",\"traceId\":\"t-1\",\"errors\":[\"grant\"]}";
                        }
                    }
                    else if (req.Url.AbsolutePath == "/authorize")
                    {
                        string code = Guid.NewGuid().ToString("N");
                        codes.Add(code);
                        status = 302;
                        // The browser is sent back to the client's own listener on redirect_uri,
                        // with the code and with the state it passed.
                        ctx.Response.RedirectLocation = req.QueryString["redirect_uri"] + "/?code=" + code + "&scope=mail&state=" + req.QueryString["state"];
                    }
                    else status = 404;
                }
                // The status and content type are set before the body is written, because
                // HttpListener sends headers with the first write to OutputStream.
                ctx.Response.StatusCode = status;
                if (answer != null)
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(answer);
                    ctx.Response.ContentType = "application/json";
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                ctx.Response.Close();
            }
        }

        public void Dispose() { listener.Close(); }
    }

    public class ClientOAuth2Tests : IDisposable
    {
        /// <summary>
        /// This is the per-user key where Windows records which ProgId handles http links.
        /// </summary>
        private const string UserChoice = @"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http\UserChoice";
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder and registry
        /// setup.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "oauth" + Guid.NewGuid().ToString("N"));


        public ClientOAuth2Tests()
        {
            // The default browser, as the registry names it: a script that follows the authorize address's redirects.
            Directory.CreateDirectory(dir);
            string browser = Path.Combine(dir, "browser");
            // The script waits half a second, then requests its last argument, which is the
            // authorize address, and ignores any error.
            File.WriteAllText(browser, "#!/usr/bin/env python3\nimport sys, time, urllib.request\ntime.sleep(0.5)\ntry:\n    urllib.request.urlopen(sys.argv[-1], timeout=10).read()\nexcept Exception:\n    pass\n");
            // chmod is needed because the script is launched directly through its shebang line,
            // which assumes a Unix-like host.
            Process.Start("chmod", "+x " + browser).WaitForExit();
            using (var k = Registry.CurrentUser.CreateSubKey(UserChoice)) k.SetValue("Progid", "BackEndTestBrowser");
            // The launcher substitutes the address for %1. The preceding "--" keeps it last, where
            // the script reads sys.argv[-1].
            using (var k = Registry.ClassesRoot.CreateSubKey(@"BackEndTestBrowser\shell\open\command")) k.SetValue(null, "\"" + browser + "\" -- \"%1\"");
        }

        public void Dispose()
        {
            // Passing false makes the cleanup quiet if a key is already gone.
            Registry.CurrentUser.DeleteSubKeyTree(UserChoice, false);
            Registry.ClassesRoot.DeleteSubKeyTree("BackEndTestBrowser", false);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// subscriptionKey must match the header the platform checks, and listenerPort is a free
        /// port for the client's callback listener. The folder is returned, not the file path, and
        /// it becomes configPath in the request JSON.
        /// </summary>
        private string WriteConfig(string platformUrl)
        {
            File.WriteAllText(Path.Combine(dir, "app.config"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><PlatformClientOAuth2>" +
                "<add key=\"platformURL\" value=\"" + platformUrl + "\"/><add key=\"subscriptionKey\" value=\"sub-key\"/>" +
                "<add key=\"listenerPort\" value=\"" + Loopback.FreePort() + "\"/><add key=\"listenerTimeOut\" value=\"20000\"/>" +
                "</PlatformClientOAuth2></configuration>");
            return dir;
        }

        [Fact]
        public void GetToken_logs_in_through_the_browser_and_RefreshToken_renews_the_token()
        {
            using (var platform = new OAuth2Platform())
            {
                string configPath = WriteConfig(platform.Url);
                var client = new ClientOAuth2();

                // The path is JSON-escaped because temp paths can hold backslashes. appKeyToken
                // must equal the platform's expected Authorization value.
                JObject token = JObject.Parse(client.GetToken("{\"appKeyToken\":\"app-jwt\",\"appId\":\"app-1\",\"ProviderId\":\"prov-1\",\"ProviderTypeId\":\"1\",\"email\":\"a@b.mx\",\"configPath\":\"" + HttpUtility.JavaScriptStringEncode(configPath) + "\"}"));
                Assert.True(token["accessToken"] != null, token.ToString());

                string config = File.ReadAllText(Path.Combine(dir, "app.config"));
                // After login the client rewrites its config: the platform URL is stored encrypted
                // and flagged, so the plain address no longer appears.
                Assert.Contains("<add key=\"platformURL_crypto\" value=\"true\" />", config);
                Assert.DoesNotContain(platform.Url, config);

                // clientId must be "cid-1" because the token endpoint checks it. The refresh token
                // is the one that GetToken returned.
                string refresh = "{\"appKeyToken\":\"app-jwt\",\"appId\":\"app-1\",\"ProviderId\":\"prov-1\",\"clientId\":\"cid-1\",\"refresh_token\":\"" + token["refreshToken"] + "\",\"configPath\":\"" + HttpUtility.JavaScriptStringEncode(configPath) + "\"}";
                JObject renewed = JObject.Parse(client.RefreshToken(refresh));
                Assert.True(renewed["accessToken"] != null, renewed.ToString());
                Assert.NotEqual((string)token["accessToken"], (string)renewed["accessToken"]);

                // The used refresh token is refused: the platform's error body comes back as the error JSON.
                JObject refused = JObject.Parse(client.RefreshToken(refresh));
                Assert.Equal(400, (int)refused["code"]);
                Assert.Equal("invalid_grant", (string)refused["title"]);
                Assert.Equal("Código no válido grant", (string)refused["detail"]);
                Assert.Equal("t-1", (string)refused["traceId"]);
            }
        }
    }
}
