/*
 * Hosts the Utilities service over WebHttpBinding on a free loopback port and calls its test
 * route. It checks the plain Test2 value, and that Test decrypts with CryptoProvider to JSON
 * holding Server, UserName and Password.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;
using FactoryUtilities;
using IUtilitiesRestServices;
using Newtonsoft.Json.Linq;
using UtilsCryptography;
using Xunit;

namespace BackEnd.Tests.AlneRen
{
    public class UtilitiesTests
    {
        [Fact]
        public void GetTest_answers_over_REST_with_the_encrypted_connection_settings()
        {
            // Given this name, the factory returns the concrete Utilities type behind
            // IWebApiConfig.
            Assert.IsType<global::AlneRen.Utilities>(UtilitiesFactory.Instance.CreateFactory<IWebApiConfig>("AlneRen"));

            string url = "http://127.0.0.1:" + Loopback.FreePort() + "/utilitiesRestServices";
            WebServiceHost host = new WebServiceHost(typeof(global::AlneRen.Utilities), new Uri(url));
            host.AddServiceEndpoint(typeof(IWebApiConfig), new WebHttpBinding(), "");
            host.Open();
            try
            {
                JObject answer = JObject.Parse(new WebClient().DownloadString(url + "/addapi/utilities/test"));
                Assert.Equal("Testing", (string)answer["Test2"]);
                JObject settings = JObject.Parse(CryptoProvider.Decrypt((string)answer["Test"]));
                Assert.True(settings.ContainsKey("Server") && settings.ContainsKey("UserName") && settings.ContainsKey("Password"));
            }
            finally
            {
                // Closing in finally frees the host even when an assertion fails.
                host.Close();
            }
        }
    }
}
