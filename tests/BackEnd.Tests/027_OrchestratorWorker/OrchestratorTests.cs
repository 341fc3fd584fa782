/*
 * Runs a whole download request through the synchronizer in the sandbox that the shared
 * `SSCiFixture` provides. The test lays out a fake Datalake cloud folder with two zipped CFDIs and
 * a metadata zip, one CFDI carrying a cancellation date. It adds a request for that operation and
 * one for an operation the Datalake lacks, then polls both statuses until each is ready for
 * deletion. Finally it checks the end state: the process folder, the uploads and metadata updates
 * recorded by the `Saci` peer, the summary counts, and the failed request's error.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using BackEnd.Tests.SSCiTests;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests.OrchestratorWorkerTests
{
    /// <summary>
    /// Tests in the "SyncSandbox" collection share its fixture and are not run in parallel, so they
    /// never contend for the sandbox's ports and database.
    /// </summary>
    [Collection("SyncSandbox")]
    public class OrchestratorTests
    {
        private const string Rfc = "AAA010101AAA", Company = SSCiFixture.Company;
        private readonly SSCiFixture ssci;

        public OrchestratorTests(SSCiFixture ssci)
        {
            this.ssci = ssci;
        }

        /// <summary>
        /// A minimal CFDI 4.0 whose `TimbreFiscalDigital` carries the UUID; the upload asserts
        /// later search the body for `UUID="A1"` and `UUID="B2"`.
        /// </summary>
        private static string Cfdi(string uuid, string emisor)
        {
            return "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\" xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" Version=\"4.0\" Fecha=\"2024-03-01T10:00:00\" Total=\"116.00\">" +
                   "<cfdi:Emisor Rfc=\"" + emisor + "\" /><cfdi:Receptor Rfc=\"" + Rfc + "\" />" +
                   "<cfdi:Complemento><tfd:TimbreFiscalDigital UUID=\"" + uuid + "\" /></cfdi:Complemento></cfdi:Comprobante>";
        }

        /// <summary>
        /// Parent folders are created first, because `ZipFile.Open` in `Create` mode does not make
        /// them.
        /// </summary>
        private static void Zip(string path, string entry, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(entry).Open()))
                writer.Write(text);
        }

        [Fact]
        public void SSCis_orchestrator_takes_a_Datalake_request_added_through_063_to_SACi_and_finalizes_it()
        {
            // `operation` gets files in the cloud folder; `unknown` never does, so its request
            // must fail.
            string operation = Guid.NewGuid().ToString(), unknown = Guid.NewGuid().ToString();
            string cloud = Path.Combine(Path.GetTempPath(), "datalake-" + Guid.NewGuid().ToString("N"));
            Zip(Path.Combine(cloud, SSCiFixture.Instance, operation, "cfdis", "CFDIS_1.ZIP"), "A1.xml", Cfdi("A1", "BBB010101BBB"));
            Zip(Path.Combine(cloud, SSCiFixture.Instance, operation, "cfdis", "CFDIS_2.ZIP"), "B2.xml", Cfdi("B2", "CCC010101CCC"));
            // B2 has a `FechaCancelacion` while A1's is empty, so B2 is the only one the test
            // treats as cancelled.
            Zip(Path.Combine(cloud, SSCiFixture.Instance, operation, "metadata", "METADATA.ZIP"), "metadata.json",
                "[{\"Uuid\":\"A1\",\"RfcEmisor\":\"BBB010101BBB\",\"FechaCancelacion\":\"\"},{\"Uuid\":\"B2\",\"RfcEmisor\":\"CCC010101CCC\",\"FechaCancelacion\":\"2024-03-05T10:00:00\"}]");
            // Served on the sandbox's `DatalakePort`, so the sandbox's workers reach it.
            Datalake.Datalake datalake = new Datalake.Datalake(cloud, "http://127.0.0.1:" + ssci.Sandbox.DatalakePort + "/");
            datalake.Start();
            try
            {
                // Each call returns a string array whose element 1 is JSON; its `success` field
                // holds the new process id used by the later calls.
                string process = (string)JObject.Parse(ssci.Ssci.AddRequestDownload(Company, operation)[1])["success"];
                string missing = (string)JObject.Parse(ssci.Ssci.AddRequestDownload(Company, unknown)[1])["success"];

                JObject status = null, failed = null;
                // Polls every 500 ms for up to 90 s. On timeout the loop just ends, and the
                // asserts below fail on the last statuses read.
                for (DateTime end = DateTime.Now.AddSeconds(90); DateTime.Now < end; Thread.Sleep(500))
                {
                    status = JObject.Parse(ssci.Ssci.GetRequestDownloadStatus(Company, process)[1]);
                    failed = JObject.Parse(ssci.Ssci.GetRequestDownloadStatus(Company, missing)[1]);
                    if ((bool)status["deleteReadyFlag"] && (bool)failed["deleteReadyFlag"])
                        break;
                }

                // The request the Datalake knows went through every stage and was finalized: ready for deletion, its
                // downloaded files erased, its summary kept.
                Assert.Equal(6, (int)status["currentProcessId"]);
                Assert.Equal(0, (int)status["errorCode"]);
                Assert.True((bool)status["deleteReadyFlag"]);
                string folder = Path.Combine(ssci.Sandbox.Folder, "DownloadXML", Rfc, Company, process);
                // Waits up to 10 s for the downloaded ZIPs to disappear, as their removal can
                // trail the status flag.
                for (DateTime end = DateTime.Now.AddSeconds(10); DateTime.Now < end && Directory.GetFiles(folder, "*.ZIP").Any(); Thread.Sleep(200)) { }
                Assert.Equal(new[] { "RequestSummary.json1" }, Directory.GetFiles(folder).Select(Path.GetFileName));

                // Each XML went to SACi's storage, and the cancelled one was marked cancelled there.
                var posts = ssci.Saci.Requests.Where(r => r.Key == "POST /saci/storageRestServices/addapi/documentos/files/" + Company + "/cfdi").ToList();
                Assert.Contains(posts, r => r.Value.Contains("A1.xml") && r.Value.Contains("UUID=\"A1\""));
                Assert.Contains(posts, r => r.Value.Contains("B2.xml") && r.Value.Contains("UUID=\"B2\""));
                Assert.Contains(ssci.Saci.Requests, r => r.Key.StartsWith("PUT /saci/storageRestServices/addapi/metadata/" + Company + "/") && r.Value.Contains("Cancelado"));

                // 063's summary counts the cancelled CFDI, and 063 deletes the finished request.
                string[] summary = ssci.Ssci.GetRequestDownloadSummary(Company, process);
                // The summary call returns status "200" in element 0 and JSON in element 1.
                Assert.Equal("200", summary[0]);
                JObject counts = JObject.Parse(summary[1]);
                // Both CFDIs are counted as processed; only B2 counts as cancelled, and its
                // cancellation as updated.
                Assert.Equal(2, (int)counts["totalProcesados"]);
                Assert.Equal(1, (int)counts["totalConEstadoCancelado"]);
                Assert.Equal(1, (int)counts["totalCanceladosActualizados"]);

                // Each uploaded CFDI has its entry in the summary, the cancelled one marked updated there.
                Assert.Equal("Cargado", (string)counts["documentsInfo"].Single(d => (string)d["Uuid"] == "A1")["ResultadoCarga"]);
                JToken cancelled = counts["documentsInfo"].Single(d => (string)d["Uuid"] == "B2");
                Assert.Equal("Cargado", (string)cancelled["ResultadoCarga"]);
                Assert.Equal("Actualizado", (string)cancelled["ResultadoCancelado"]);
                Assert.Equal("200", ssci.Ssci.DeleteRequestDownload(Company, process)[0]);
                // Once the request is deleted, asking for its status is expected to give "400".
                Assert.Equal("400", ssci.Ssci.GetRequestDownloadStatus(Company, process)[0]);

                // The request the Datalake does not know ends with its error and is left for deletion.
                Assert.Equal(1, (int)failed["currentProcessId"]);
                // The unknown operation stops at process 1, with 404 as its error code.
                Assert.Equal(404, (int)failed["errorCode"]);
            }
            finally
            {
                // Stops the Datalake and removes the temporary cloud folder even when an assert
                // fails.
                datalake.Stop();
                Directory.Delete(cloud, true);
            }
        }
    }
}
