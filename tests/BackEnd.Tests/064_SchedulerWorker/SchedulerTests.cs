/*
 * Runs SSCi's scheduler end to end. A company is added through the scheduledDownloadsServices
 * endpoint with a freshly made e-firma, its last request date is moved one day back, and
 * ScheduledRequests is polled until both of the period's requests finish. A local download
 * platform serves two CFDI files from a temporary folder, and only one of them is issued by the
 * company's RFC. SSCiFixture supplies the sandbox database, the service address and the SSCi
 * client.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using BackEnd.Tests.OrchestratorWorkerTests;
using BackEnd.Tests.SSCiTests;
using Newtonsoft.Json.Linq;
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
        /// <summary>
        /// The password both encrypts the .key file and, encrypted by the sandbox database, is
        /// posted with the company.
        /// </summary>
        private const string Rfc = "AAA010101AAA", Company = "0c9e5d2a-7b1f-4f0e-8a3d-6e2b9c4f1a77", Instance = "7d3c1f0e-2a4b-4e6d-9c8f-1b2a3c4d5e6f", Password = "12345678a";
        private readonly SSCiFixture ssci;

        public SchedulerTests(SSCiFixture ssci)
        {
            this.ssci = ssci;
        }

        // An e.firma of the RFC as the SAT gives it: the DER certificate (.cer) and its PKCS#8 key encrypted with the password (.key).
        private static void MakeEfirma(string cer, string key)
        {
            RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
            // A 1024-bit RSA pair under a self-signed certificate, valid from a day ago for one
            // year.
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
            // PKCS#8 encryption with the password, a constant 8-byte salt and 2048 iterations.
            File.WriteAllBytes(key, PrivateKeyFactory.EncryptKey("PBEWITHSHAAND3-KEYTRIPLEDES-CBC", Password.ToCharArray(), new byte[8], 2048, pair.Private));
        }

        private static string Cfdi(string emisor, string receptor, DateTime fecha)
        {
            return "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\" Version=\"4.0\" Fecha=\"" + fecha.ToString("yyyy-MM-ddTHH:mm:ss") + "\">" +
                   "<cfdi:Emisor Rfc=\"" + emisor + "\" /><cfdi:Receptor Rfc=\"" + receptor + "\" /></cfdi:Comprobante>";
        }

        [Fact]
        public void SSCis_scheduler_takes_a_company_added_through_047_through_the_platform_to_063s_download()
        {
            string sat = Path.Combine(Path.GetTempPath(), "sat-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sat);
            // Both documents are dated a day back. The second is issued by another RFC, and the
            // emitted request is expected to count only the first.
            File.WriteAllText(Path.Combine(sat, "emitida.xml"), Cfdi(Rfc, "XAXX010101000", DateTime.Now.AddDays(-1)));
            File.WriteAllText(Path.Combine(sat, "ajena.xml"), Cfdi("BBB010101BBB", "XAXX010101000", DateTime.Now.AddDays(-1)));
            string cer = Path.Combine(sat, "efirma.cer"), key = Path.Combine(sat, "efirma.key");
            MakeEfirma(cer, key);
            SatDownloadPlatform.Platform platform = new SatDownloadPlatform.Platform(sat, "http://127.0.0.1:" + ssci.Sandbox.PlatformPort + "/");
            platform.Start();
            try
            {
                SyncDb db = ssci.Sandbox.Create<SyncDb>();
                using (WebClient client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    Assert.True((bool)JObject.Parse(client.UploadString(ssci.Url + "scheduledDownloadsServices/addScheduledDownloads/" + Company, "POST", new JObject {
                        ["rfc"] = Rfc, ["instanceId"] = Instance, ["periodicity"] = "1", ["licToken"] = "lic-token", ["cert"] = cer, ["certKey"] = key,
                        ["password"] = db.Encrypt(Password), ["applicationId"] = "app-2", ["requestType"] = "Todos" }.ToString()))["Success"]);
                }
                // A day on: the company's first period is due.
                DateTime lastRequest = ((DateTime)db.Select("LastRequestDate", "GuidDSL = '" + Company + "'", "AutomatedDownloadCompanies").Rows[0][0]).AddDays(-1);
                // The moved-back date makes the company due. The scheduler should then advance it
                // by one day, back to its original value.
                Assert.True(db.Update(new Dictionary<string, string> { { "LastRequestDate", "'" + lastRequest.ToString("yyyy-MM-dd HH:mm:ss") + "'" } }, "GuidDSL = '" + Company + "'", "AutomatedDownloadCompanies"));

                DataTable rows = null;
                // Polls every half second for up to 90 seconds. It stops when there are two
                // requests, the first (by RequestType) has a download GUID, and the second reached
                // process 5. The last rows read are asserted even on timeout.
                for (DateTime end = DateTime.Now.AddSeconds(90); DateTime.Now < end; Thread.Sleep(500))
                {
                    rows = db.Select("RequestType,CurrentProcess,IdOperation,StatusId,NumberDocuments,GuidProcessDownload", "GuidDSL = '" + Company + "' ORDER BY RequestType", "ScheduledRequests");
                    if (rows.Rows.Count == 2 && !(rows.Rows[0]["GuidProcessDownload"] is DBNull) && Convert.ToInt32(rows.Rows[1]["CurrentProcess"]) == 5)
                        break;
                }

                // Two requests (emitted, received) for the period, and the company's next date one period on.
                Assert.Equal(new[] { "1", "2" }, rows.Rows.Cast<DataRow>().Select(r => (string)r["RequestType"]));
                // Compared as text to the second, so fractions of a second stored in the database
                // are ignored.
                Assert.Equal(lastRequest.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss"),
                    ((DateTime)db.Select("LastRequestDate", "GuidDSL = '" + Company + "'", "AutomatedDownloadCompanies").Rows[0][0]).ToString("yyyy-MM-dd HH:mm:ss"));

                // The emitted request: made at the platform, found its document, handed to SSCi's download, where 063
                // took it as a download of the company's RFC and instance.
                DataRow emitted = rows.Rows[0];
                // The trimmed operation id must be a GUID and must equal the operationId in SSCi's
                // download status.
                string operation = ((string)emitted["IdOperation"]).Trim();
                Assert.True(Guid.TryParse(operation, out Guid _));
                Assert.Equal(5, Convert.ToInt32(emitted["StatusId"]));
                Assert.Equal(1, Convert.ToInt32(emitted["NumberDocuments"]));
                string download = (string)emitted["GuidProcessDownload"];
                // Element 0 holds the HTTP status code and element 1 a JSON body.
                string[] status = ssci.Ssci.GetRequestDownloadStatus(Company, download);
                Assert.Equal("200", status[0]);
                Assert.Equal(operation, ((string)JObject.Parse(status[1])["operationId"]).Trim());
                // The download's Synchronizer row carries the RFC, instance and license token
                // posted when the company was added.
                DataRow row = db.Select("RFC,InstanceId,LicToken", "GuidProcess = '" + download + "'", "Synchronizer").Rows[0];
                Assert.Equal(new[] { Rfc, Instance, "lic-token" }, row.ItemArray.Select(v => ((string)v).Trim()));

                // The received request found nothing: done without a download.
                DataRow received = rows.Rows[1];
                Assert.Equal(5, Convert.ToInt32(received["CurrentProcess"]));
                Assert.Equal(0, Convert.ToInt32(received["NumberDocuments"]));
                // Without documents, the download GUID may be either null or empty.
                Assert.True(received["GuidProcessDownload"] is DBNull || (string)received["GuidProcessDownload"] == "");
            }
            finally
            {
                platform.Stop();
                Directory.Delete(sat, true);
            }
        }
    }
}
