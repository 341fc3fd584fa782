using System;
using System.IO;
using System.ServiceModel;
using System.Text;
using RALTENOR.Utils;
using Xunit;

namespace BackEnd.Tests.RALTENORUtils
{
    public class SignClientTests
    {
        // Runs in an application domain that reads 067's own settings (RALTENORUtils.dll.config): the
        // wsHttpBinding_ISign endpoint and URLSignLunaService, pointed at the stand-in on a free loopback port.
        public class Signer : MarshalByRefObject
        {
            /// <summary>
            /// Called through a cross-domain proxy, so getSignature reads the copied configuration.
            /// </summary>
            public string Sign(string xml) { return new SignatureEnvelope().getSignature(xml); }
        }

        [Fact]
        public void getSignature_has_the_signing_service_sign_the_prepared_xml()
        {
            const string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Solicitud Id=\"1\">\r\n  <Dato />\r\n</Solicitud>";
            string url = "http://127.0.0.1:" + Loopback.FreePort() + "/SignService";
            string config = Path.GetTempFileName();
            // The default endpoint address is replaced in a temporary copy, so each run can use
            // its own port.
            File.WriteAllText(config, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RALTENORUtils.dll.config")).Replace("http://127.0.0.1:8733/SignService", url));
            AppDomainSetup setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = config
            };
            AppDomain domain = AppDomain.CreateDomain("SignClient", null, setup);
            using (ServiceHost host = SignServiceStandIn.SignService.Start(url))
            {
                Signer signer = (Signer)domain.CreateInstanceAndUnwrap(typeof(Signer).Assembly.FullName, typeof(Signer).FullName);
                byte[] signature = Convert.FromBase64String(signer.Sign(xml));

                // The declaration, line breaks and indentation are gone and the empty element is
                // written as <Dato/>; the signature verifies only over exactly these UTF-8 bytes.
                byte[] signed = Encoding.UTF8.GetBytes("<Solicitud Id=\"1\"><Dato/></Solicitud>");
                // Verification with SHA1 holds only if the signature was made over a SHA1 digest.
                Assert.True(SignServiceStandIn.SignService.Key.VerifyData(signed, "SHA1", signature));
            }
            AppDomain.Unload(domain);
        }
    }
}
