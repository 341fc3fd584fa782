using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using BackEnd.Tests.OrchestratorWorkerTests;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;

namespace BackEnd.Tests.SchedulerWorkerTests
{
    [Collection("SyncSandbox")]
    public class SchedulerTests
    {
        // Its loop goes on in the sandbox until the test run ends.
        public class Worker : MarshalByRefObject
        {
            // As 049's Server.StartUp starts it.
            public void Start()
            {
                new SchedulerWorker.Scheduler().startSchedulerWorker();
            }
        }

        private const string Rfc = "AAA010101AAA", Company = "0c9e5d2a-7b1f-4f0e-8a3d-6e2b9c4f1a77", Password = "12345678a";

        // An e.firma of the RFC as the SAT gives it: the DER certificate (.cer) and its PKCS#8 key encrypted with the password (.key).
        private static void MakeEfirma(string cer, string key)
        {
            RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 1024));
            AsymmetricCipherKeyPair pair = generator.GenerateKeyPair();
            X509Name subject = new X509Name(new List<DerObjectIdentifier> { X509Name.CN, X509Name.UniqueIdentifier }, new List<string> { "EMPRESA DEMO", Rfc + " / XAXX010101HDFXXX01" });
            X509V3CertificateGenerator certificate = new X509V3CertificateGenerator();
            certificate.SetSerialNumber(BigInteger.One);
            certificate.SetIssuerDN(subject);
            certificate.SetSubjectDN(subject);
            certificate.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            certificate.SetNotAfter(DateTime.UtcNow.AddYears(1));
            certificate.SetPublicKey(pair.Public);
            File.WriteAllBytes(cer, certificate.Generate(new Asn1SignatureFactory("SHA256withRSA", pair.Private)).GetEncoded());
            File.WriteAllBytes(key, PrivateKeyFactory.EncryptKey("PBEWITHSHAAND3-KEYTRIPLEDES-CBC", Password.ToCharArray(), new byte[8], 2048, pair.Private));
        }

        private static string Cfdi(string emisor, string receptor, DateTime fecha)
        {
            return "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\" Version=\"4.0\" Fecha=\"" + fecha.ToString("yyyy-MM-ddTHH:mm:ss") + "\">" +
                   "<cfdi:Emisor Rfc=\"" + emisor + "\" /><cfdi:Receptor Rfc=\"" + receptor + "\" /></cfdi:Comprobante>";
        }

        [Fact]
        public void A_pass_schedules_the_two_requests_of_a_due_company_and_takes_them_through_their_stages()
        {
            SyncSandbox sandbox = new SyncSandbox("scheduler", 100);
            string sat = Path.Combine(Path.GetTempPath(), "sat-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sat);
            File.WriteAllText(Path.Combine(sat, "emitida.xml"), Cfdi(Rfc, "XAXX010101000", DateTime.Now.AddDays(-1)));
            File.WriteAllText(Path.Combine(sat, "ajena.xml"), Cfdi("BBB010101BBB", "XAXX010101000", DateTime.Now.AddDays(-1)));
            string cer = Path.Combine(sat, "efirma.cer"), key = Path.Combine(sat, "efirma.key");
            MakeEfirma(cer, key);

            SatDownloadPlatform.Platform platform = new SatDownloadPlatform.Platform(sat, "http://127.0.0.1:" + sandbox.PlatformPort + "/");
            platform.Start();
            string download = Guid.NewGuid().ToString();
            using (HttpPeer ssci = new HttpPeer("http://127.0.0.1:" + sandbox.SsciPort + "/ssci/", (request, body) =>
                request.Contains("/addRequestDownload/") ? "{\"guidProcess\":\"" + download + "\"}" : "{\"currentProcessId\":6,\"errorCode\":0}"))
            {
                SyncDb db = sandbox.Create<SyncDb>();
                DateTime lastRequest = DateTime.Now.AddHours(-36);
                Assert.True(db.Insert("GuidDSL,RFC,TimeStamp,Periodicity,LastRequestDate,ActiveFlag,InstanceId,LicToken,Certificate,CertificateKey,CertificatePassword",
                    "'" + Company + "','" + Rfc + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',1,'" + lastRequest.ToString("yyyy-MM-dd HH:mm:ss") + "',1,'inst-1','lic-token','"
                    + cer + "','" + key + "','" + db.Encrypt(Password) + "'", "AutomatedDownloadCompanies"));

                sandbox.Create<Worker>().Start();

                DataTable rows = null;
                for (DateTime end = DateTime.Now.AddSeconds(60); DateTime.Now < end; Thread.Sleep(500))
                {
                    rows = db.Select("RequestType,CurrentProcess,IdOperation,StatusId,NumberDocuments,GuidProcessDownload,ErrorCode,ErrorDescription", "1 = 1 ORDER BY RequestType", "ScheduledRequests");
                    if (rows.Rows.Count == 2 && rows.Rows.Cast<DataRow>().All(r => Convert.ToInt32(r["CurrentProcess"]) == 5))
                        break;
                }

                // Two requests (emitted, received) for the period, and the company's next date one period on.
                Assert.Equal(new[] { "1", "2" }, rows.Rows.Cast<DataRow>().Select(r => (string)r["RequestType"]));
                Assert.Equal(lastRequest.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss"),
                    ((DateTime)db.Select("LastRequestDate", "GuidDSL = '" + Company + "'", "AutomatedDownloadCompanies").Rows[0][0]).ToString("yyyy-MM-dd HH:mm:ss"));

                // The emitted request: made at the platform, found its document, handed to SSCi's download and seen finished.
                DataRow emitted = rows.Rows[0];
                Assert.Equal(5, Convert.ToInt32(emitted["CurrentProcess"]));
                Assert.True(Guid.TryParse((string)emitted["IdOperation"], out Guid _));
                Assert.Equal(5, Convert.ToInt32(emitted["StatusId"]));
                Assert.Equal(1, Convert.ToInt32(emitted["NumberDocuments"]));
                Assert.Equal(download, emitted["GuidProcessDownload"]);
                var added = ssci.Requests.Single(r => r.Key == "POST /ssci/synchronizerServices/addRequestDownload/" + Company);
                Assert.Contains("\"idOperation\":\"" + ((string)emitted["IdOperation"]).Trim() + "\"", added.Value);
                Assert.Contains(ssci.Requests, r => r.Key == "GET /ssci/synchronizerServices/getRequestDownloadStatus/" + Company + "/" + download);

                // The received request found nothing: done without a download.
                DataRow received = rows.Rows[1];
                Assert.Equal(5, Convert.ToInt32(received["CurrentProcess"]));
                Assert.Equal(0, Convert.ToInt32(received["NumberDocuments"]));
                Assert.True(received["GuidProcessDownload"] is DBNull || (string)received["GuidProcessDownload"] == "");
            }
            platform.Stop();
            Directory.Delete(sat, true);
        }
    }
}
