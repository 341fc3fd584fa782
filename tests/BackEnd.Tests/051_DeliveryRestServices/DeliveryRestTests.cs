/*
 * Hosts DeliveryRestServices in-process and drives it over HTTP. Each test instance opens its own
 * WebServiceHost on a free loopback port and closes it in Dispose. Post sends JSON and returns the
 * response even when the status is an error, so tests can read 400 bodies through Read. The email
 * test registers a domain that points at a local SMTP listener. It then checks the credentials
 * used to log in, the subject, the HTML body and the decoded attachment. The other tests check the
 * refusals for an unknown domain and for a company segment that is not a GUID.
 */
using BackEnd.Tests.EmailManager;
using DSLCommon;
using EmailConfiguration;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Text;
using Xunit;

namespace BackEnd.Tests.DeliveryRestServices
{
    /// <summary>
    /// 051 hosted as the SACi server (014) hosts its REST services: a WebServiceHost on 127.0.0.1
    /// with a WebHttpBinding endpoint for DeliveryRestServices.IWebApiConfig. Each call reaches
    /// EVVIMEXDelivery.Delivery through FactoryDelivery (056).
    /// </summary>
    [Collection("SmtpListener")]
    public class DeliveryRestTests : IDisposable
    {
        private readonly WebServiceHost host;
        private readonly string baseUrl;

        public DeliveryRestTests()
        {
            int port = Loopback.FreePort();
            baseUrl = "http://127.0.0.1:" + port + "/deliveryRestServices";
            host = new WebServiceHost(typeof(global::DeliveryRestServices.WebApiConfig), new Uri(baseUrl));
            // An empty relative address puts the endpoint at the base URL, so request paths are
            // relative to baseUrl.
            host.AddServiceEndpoint(typeof(global::DeliveryRestServices.IWebApiConfig), new WebHttpBinding(), "");
            host.Open();
        }

        public void Dispose()
        {
            host.Close();
        }

        private HttpWebResponse Post(string path, string json)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(baseUrl + path);
            request.Method = "POST";
            request.ContentType = "application/json";
            byte[] body = Encoding.UTF8.GetBytes(json);
            using (Stream stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);
            // WebException carries the response for error statuses, and returning it lets tests
            // assert 400 and read the body. A failure with no response still throws.
            try { return (HttpWebResponse)request.GetResponse(); }
            catch (WebException ex) when (ex.Response != null) { return (HttpWebResponse)ex.Response; }
        }

        private static string Read(HttpWebResponse response)
        {
            // The outer using disposes the response once its body has been read.
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }

        [Fact]
        public void SendEmailDeliversTheMailAndItsAttachmentToTheDomainsSmtpServer()
        {
            using (SmtpListener smtp = new SmtpListener())
            {
                EmailConfigManager.Instance.addEmailDomainData(new EmailDomainData { serverName = "local051", smtp = "127.0.0.1", port = smtp.Port, userName = "entregas@empresa.mx", password = "clave-dominio" });
                string pdf = Convert.ToBase64String(Encoding.ASCII.GetBytes("%PDF-1.4 factura"));
                HttpWebResponse response = Post("/addapi/delivery/email/local051",
                    "{\"from\":\"ventas@empresa.mx\",\"to\":\"cliente@correo.mx\",\"cc\":\"\",\"title\":\"Su factura\",\"body\":\"<p>Adjunta</p>\",\"isBodyHtml\":true," +
                    "\"atachments\":[{\"fileName\":\"factura.pdf\",\"fileContentB64\":\"" + pdf + "\"}]," +
                    "\"emailConfiguration\":{\"userName\":\"ventas@empresa.mx\",\"password\":\"clave-usuario\",\"isOauth\":false}}");

                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Contains("\"result\":true", Read(response));
                MimeKit.MimeMessage received = smtp.Message();
                Assert.Equal("ventas@empresa.mx", smtp.AuthUser);
                Assert.Equal("clave-usuario", smtp.AuthPassword);
                Assert.Equal("Su factura", received.Subject);
                Assert.Equal("<p>Adjunta</p>", received.HtmlBody.Trim());
                // Single also asserts that exactly one attachment arrived.
                MimeKit.MimePart attachment = (MimeKit.MimePart)received.Attachments.Single();
                Assert.Equal("factura.pdf", attachment.FileName);
                using (MemoryStream content = new MemoryStream())
                {
                    // DecodeTo undoes the part's transfer encoding, giving back the bytes that
                    // were sent as base64.
                    attachment.Content.DecodeTo(content);
                    Assert.Equal("%PDF-1.4 factura", Encoding.ASCII.GetString(content.ToArray()));
                }
            }
        }

        [Fact]
        public void SendEmailRefusesADomainThatIsNotConfigured()
        {
            // "sin-configurar" was never registered, so the domain lookup fails before any send.
            HttpWebResponse response = Post("/addapi/delivery/email/sin-configurar", "{\"to\":\"cliente@correo.mx\",\"emailConfiguration\":{}}");

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            Assert.Contains("Es requerido un dominio existente", Read(response));
        }

        [Fact]
        public void BuildPdfRefusesACompanyGuidThatIsNotAGuid()
        {
            // An empty path segment does not reach the operation (the UriTemplate needs one), so the
            // company guid sent is one that Guid.TryParse refuses, as it refuses an empty one.
            HttpWebResponse response = Post("/addapi/delivery/pdf/empresa", "{\"guiddocumento\":\"" + Guid.NewGuid() + "\"}");

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            string body = Read(response);
            Assert.Contains("El GUID no tiene el formato correcto", body);
            // The body must carry the numeric INVALID_GUID code as well as the message.
            Assert.Contains(((int)DSLCommon.ErrorHandling.ADDERRORCODE.INVALID_GUID).ToString(), body);
        }
    }
}
