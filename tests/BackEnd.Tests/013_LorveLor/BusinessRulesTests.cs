/*
 * Tests of the business-rules REST service, hosted in-process with WebServiceHost on a free
 * loopback port. A malformed guid must come back as HTTP 400 with a JSON body whose code names the
 * check that failed. A match whose database cannot be read must throw. Refused runs a WebClient
 * call, requires a WebException with status 400, and parses the response body as JSON.
 */
using System;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Text;
using IBusinessRulesRestService;
using LorveLor;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests.LorveLor
{
    public class BusinessRulesTests
    {
        private static JObject Refused(Func<WebClient, string> call)
        {
            // WebClient throws WebException on status 400, so the error body is read from the
            // exception's Response.
            WebException refused = Assert.Throws<WebException>(() => call(new WebClient { Encoding = Encoding.UTF8 }));
            Assert.Equal(HttpStatusCode.BadRequest, ((HttpWebResponse)refused.Response).StatusCode);
            using (StreamReader body = new StreamReader(refused.Response.GetResponseStream(), Encoding.UTF8))
            {
                return JObject.Parse(body.ReadToEnd());
            }
        }

        [Fact]
        public void A_malformed_process_or_company_guid_is_refused_before_the_database()
        {
            string url = "http://127.0.0.1:" + Loopback.FreePort() + "/businessRulesRestServices";
            WebServiceHost host = new WebServiceHost(typeof(BusinessRules), new Uri(url));
            host.AddServiceEndpoint(typeof(IWebApiConfig), new WebHttpBinding(), "");
            host.Open();
            try
            {
                // The last segment of the path is not a Guid, so the status check answers with
                // code 705.
                JObject status = Refused(client => client.DownloadString(url + "/addapi/businessrules/efos/status/no-es-un-guid"));
                Assert.Equal(705, (int)status["code"]);
                Assert.Equal("El GUID es inválido", (string)status["clientMessage"]);

                JObject match = Refused(client =>
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    // guidempresa "123" is not a guid, so the match check answers with code 706.
                    return client.UploadString(url + "/addapi/businessrules/efos/match", "{\"guidempresa\":\"123\",\"tipo\":\"EFOS\",\"rfc\":\"AAA010101AAA\"}");
                });
                Assert.Equal(706, (int)match["code"]);
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void A_match_whose_database_cannot_be_read_is_an_error_not_an_empty_list()
        {
            // A random company guid whose data cannot be read must raise an exception from the
            // repository.
            Assert.ThrowsAny<Exception>(() => new global::LorveLor.Repository.EFOSRepository().getMatchCompanyEFOSEDOS(Guid.NewGuid().ToString(), "EFOS", "AAA010101AAA"));
        }
    }
}
