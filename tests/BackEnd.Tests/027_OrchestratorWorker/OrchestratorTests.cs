using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests.OrchestratorWorkerTests
{
    [Collection("SyncSandbox")]
    public class OrchestratorTests
    {
        // Its loop goes on in the sandbox until the test run ends.
        public class Worker : MarshalByRefObject
        {
            // As 049's Server.StartUp starts it.
            public bool Start()
            {
                OrchestratorWorker.Orchestrator orchestrator = new OrchestratorWorker.Orchestrator();
                if (!orchestrator.configDb())
                    return false;
                orchestrator.startProcessDownloads();
                return true;
            }

        }

        private const string Rfc = "AAA010101AAA", Company = "5d1f0b6e-8f5a-4c43-9a57-2b1c2e0a7d11", Instance = "inst-1";

        private static string Cfdi(string uuid, string emisor)
        {
            return "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\" xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" Version=\"4.0\" Fecha=\"2024-03-01T10:00:00\" Total=\"116.00\">" +
                   "<cfdi:Emisor Rfc=\"" + emisor + "\" /><cfdi:Receptor Rfc=\"" + Rfc + "\" />" +
                   "<cfdi:Complemento><tfd:TimbreFiscalDigital UUID=\"" + uuid + "\" /></cfdi:Complemento></cfdi:Comprobante>";
        }

        private static void Zip(string path, string entry, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(entry).Open()))
                writer.Write(text);
        }

        [Fact]
        public void A_pass_downloads_unzips_and_uploads_a_Datalake_request_to_SACi_and_finalizes_the_row()
        {
            // Pauses long enough for a stage's task to mark its row busy before the next pass.
            SyncSandbox sandbox = new SyncSandbox("orchestrator", 500);
            string cloud = Path.Combine(Path.GetTempPath(), "datalake-" + Guid.NewGuid().ToString("N"));
            Zip(Path.Combine(cloud, Instance, "req-1", "cfdis", "CFDIS_1.ZIP"), "A1.xml", Cfdi("A1", "BBB010101BBB"));
            Zip(Path.Combine(cloud, Instance, "req-1", "cfdis", "CFDIS_2.ZIP"), "B2.xml", Cfdi("B2", "CCC010101CCC"));
            Zip(Path.Combine(cloud, Instance, "req-1", "metadata", "METADATA.ZIP"), "metadata.json",
                "[{\"Uuid\":\"A1\",\"RfcEmisor\":\"BBB010101BBB\",\"FechaCancelacion\":\"\"},{\"Uuid\":\"B2\",\"RfcEmisor\":\"CCC010101CCC\",\"FechaCancelacion\":\"\"}]");

            Datalake.Datalake datalake = new Datalake.Datalake(cloud, "http://127.0.0.1:" + sandbox.DatalakePort + "/");
            datalake.Start();
            using (HttpPeer saci = new HttpPeer("http://127.0.0.1:" + sandbox.SaciPort + "/saci/", (request, body) =>
                request.StartsWith("POST") ? "[{\"guiddoc\":\"" + Guid.NewGuid() + "\",\"uuid\":\"\",\"msg\":\"\"}]" : "{}"))
            {
                SyncDb db = sandbox.Create<SyncDb>();
                string created = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                Assert.True(db.Insert("GuidProcess,IdOperation,RFC,GuidDSL,CurrentProcess,CreationDate,InstanceId,CloudToken,LicToken,DocumentStatus",
                    "'p-ok','req-1','" + Rfc + "','" + Company + "',1,'" + created + "','" + Instance + "','Bearer nube','lic','Todos'", "Synchronizer"));
                Assert.True(db.Insert("GuidProcess,IdOperation,RFC,GuidDSL,CurrentProcess,CreationDate,InstanceId,CloudToken,LicToken,DocumentStatus",
                    "'p-unknown','req-9','" + Rfc + "','" + Company + "',1,'" + created + "','" + Instance + "','Bearer nube','lic','Todos'", "Synchronizer"));

                Assert.True(sandbox.Create<Worker>().Start());

                DataTable rows = null;
                for (DateTime end = DateTime.Now.AddSeconds(60); DateTime.Now < end; Thread.Sleep(500))
                {
                    rows = db.Select("GuidProcess,CurrentProcess,DeleteReadyFlag,ErrorCode", "1 = 1 ORDER BY GuidProcess", "Synchronizer");
                    if (Convert.ToInt32(rows.Rows[0]["CurrentProcess"]) == 6 && Convert.ToBoolean(rows.Rows[1]["DeleteReadyFlag"]))
                        break;
                }

                // The request the Datalake knows went through every stage; its files stay on disk.
                Assert.Equal(6, Convert.ToInt32(rows.Rows[0]["CurrentProcess"]));
                Assert.Equal(0, rows.Rows[0]["ErrorCode"] is DBNull ? 0 : Convert.ToInt32(rows.Rows[0]["ErrorCode"]));
                string folder = Path.Combine(sandbox.Folder, "DownloadXML", Rfc, Company, "p-ok");
                Assert.True(File.Exists(Path.Combine(folder, "CFDIS_1.ZIP")) && File.Exists(Path.Combine(folder, "METADATA.ZIP")));
                JObject summary = JObject.Parse(File.ReadAllText(Path.Combine(folder, "RequestSummary.json1")));
                Assert.Equal(2, (int)summary["totalProcesados"]);
                Assert.Equal(2, (int)summary["totalConEstadoVigente"]);

                // Each XML went to SACi's storage and was marked stamped.
                var posts = saci.Requests.Where(r => r.Key == "POST /saci/storageRestServices/addapi/documentos/files/" + Company + "/cfdi").ToList();
                Assert.Equal(2, posts.Count);
                Assert.Contains(posts, r => r.Value.Contains("A1.xml") && r.Value.Contains("UUID=\"A1\""));
                Assert.Contains(posts, r => r.Value.Contains("B2.xml") && r.Value.Contains("UUID=\"B2\""));
                var puts = saci.Requests.Where(r => r.Key.StartsWith("PUT /saci/storageRestServices/addapi/metadata/" + Company + "/")).ToList();
                Assert.Equal(2, puts.Count);
                Assert.All(puts, r => Assert.Contains("MetadataEstatusApp", r.Value));

                // The request the Datalake does not know ends with its error and is left for deletion.
                Assert.Equal(1, Convert.ToInt32(rows.Rows[1]["CurrentProcess"]));
                Assert.True(Convert.ToBoolean(rows.Rows[1]["DeleteReadyFlag"]));
                Assert.Equal(404, Convert.ToInt32(rows.Rows[1]["ErrorCode"]));
            }
            datalake.Stop();
            Directory.Delete(cloud, true);
        }
    }
}
