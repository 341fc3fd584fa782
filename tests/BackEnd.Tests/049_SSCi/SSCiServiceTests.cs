using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using BackEnd.Tests.OrchestratorWorkerTests;
using Newtonsoft.Json.Linq;
using SyncCommon;
using SyncCommon.Entities;
using Xunit;

namespace BackEnd.Tests.SSCiTests
{
    /// <summary>
    /// SSCi (049) in a sandbox of its own, started as SSCiService.OnStart starts it, behind Program.Main's protection
    /// check: it hosts the services of its ServiceLoader.xml (063, 047) on 127.0.0.1 and runs its workers (027, 064).
    /// SACi's storage REST, which the services ask whether a company exists and the orchestrator stores the documents
    /// in, is a peer on 127.0.0.1 (every company exists; each document stored, not yet cancelled).
    /// </summary>
    public sealed class SSCiFixture : IDisposable
    {
        public const string Company = "5d1f0b6e-8f5a-4c43-9a57-2b1c2e0a7d11", Instance = "0b0f6a1e-3c55-4d7e-9f43-0d5a9e1c2b77";
        public readonly string Url;
        public readonly Service Ssci;
        public readonly string Refusal;
        public readonly SyncSandbox Sandbox;
        public readonly HttpPeer Saci;

        public class Service : MarshalByRefObject
        {
            // The program's start (Program.Main, SSCi.exe being the domain's entry assembly from here on): the
            // maker's protection check, native AppKeyX.dll, refuses it.
            public string RunProgram()
            {
                try
                {
                    AppDomain.CurrentDomain.ExecuteAssembly(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SSCi.exe"));
                    return null;
                }
                catch (DllNotFoundException e)
                {
                    return e.Message;
                }
            }

            // Sync.sdf made beside the exe, where the service opens it.
            public void MakeDb()
            {
                new DBManager.DBManager { DataBaseName = "Sync", DataBasePath = AppDomain.CurrentDomain.BaseDirectory }.Delete("1 = 0");
            }

            private Thread worker;

            // Behind the check, as SSCiService.OnStart starts the server; returns once its start-up has ended.
            public void Start()
            {
                worker = new Thread(new SSCi.Worker().DoWork);
                worker.Start();
                worker.Join(60000);
            }

            // 033's client of the 063 API: HTTP status and body.
            public string[] AddRequestDownload(string company, string idOperation)
            {
                return Answer(new SynchronizerConsumer.Consumer().AddRequestDownload(company, new InputAddRequest
                {
                    RFC = "AAA010101AAA", IdOperation = idOperation, CloudToken = "Bearer nube", InstanceId = Instance,
                    LicToken = "lic", RequestType = "Daily", DocumentStatus = "Todos"
                }, new Dictionary<string, string>()));
            }

            public string[] GetRequestDownloadStatus(string company, string process)
            {
                return Answer(new SynchronizerConsumer.Consumer().GetRequestDownloadStatus(company, process, new Dictionary<string, string>()));
            }

            public string[] GetRequestDownloadSummary(string company, string process)
            {
                return Answer(new SynchronizerConsumer.Consumer().GetRequestDownloadSummary(company, process, new Dictionary<string, string>()));
            }

            public string[] DeleteRequestDownload(string company, string process)
            {
                return Answer(new SynchronizerConsumer.Consumer().DeleteRequestDownload(company, process, new Dictionary<string, string>()));
            }

            private static string[] Answer(ResponseRestCaller response)
            {
                return new[] { response.HttpStatusCode, response.Content };
            }
        }

        public SSCiFixture()
        {
            // Pauses long enough for a stage's task to mark its row busy before the next pass.
            SyncSandbox sandbox = Sandbox = new SyncSandbox("ssci", 500);
            Saci = new HttpPeer("http://127.0.0.1:" + sandbox.SaciPort + "/saci/", (request, body) =>
                request.StartsWith("GET /saci/storageRestServices/addapi/servicios/ambiente/") ? "{\"provider\":\"sql\"}"
                : request.StartsWith("POST /saci/storageRestServices/addapi/documentos/datas/") ? "{\"data\":[{\"guiddocument\":\"" + Guid.NewGuid() + "\",\"metadataestatusapp\":\"Vigente\"}]}"
                : request.StartsWith("POST") ? "[{\"guiddoc\":\"" + Guid.NewGuid() + "\",\"uuid\":\"\",\"msg\":\"\"}]" : "{}");
            // SSCi listens on the sandbox's port; its own ServiceLoader.xml goes beside its exe (the test folder holds
            // SACi's as well).
            sandbox.Set("ConfigurationClient.config", "9090", sandbox.SsciPort.ToString());
            System.IO.DirectoryInfo root = new System.IO.DirectoryInfo(sandbox.Folder);
            while (!System.IO.File.Exists(System.IO.Path.Combine(root.FullName, "049_SSCi", "ServiceLoader.xml")))
                root = root.Parent;
            System.IO.File.Copy(System.IO.Path.Combine(root.FullName, "049_SSCi", "ServiceLoader.xml"), System.IO.Path.Combine(sandbox.Folder, "ServiceLoader.xml"), true);
            Url = "http://127.0.0.1:" + sandbox.SsciPort + "/ssci/";
            Ssci = sandbox.Create<Service>();
            Ssci.MakeDb();
            Refusal = Ssci.RunProgram();
            Ssci.Start();
        }

        // SSCi goes on in the sandbox until the test run ends.
        public void Dispose()
        {
            Saci.Dispose();
        }
    }

    /// <summary>The synchronizer's tests run one after another, beside the one SSCi of the test run.</summary>
    [CollectionDefinition("SyncSandbox")]
    public class SyncSandboxCollection : ICollectionFixture<SSCiFixture>
    {
    }

    [Collection("SyncSandbox")]
    public class SSCiServiceTests
    {
        private readonly SSCiFixture ssci;

        public SSCiServiceTests(SSCiFixture ssci)
        {
            this.ssci = ssci;
        }

        private string Call(string method, string path, string json, out HttpStatusCode status)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                try
                {
                    string body = method == "GET" ? client.DownloadString(ssci.Url + path) : client.UploadString(ssci.Url + path, method, json);
                    status = HttpStatusCode.OK;
                    return body;
                }
                catch (WebException e) when (e.Response is HttpWebResponse)
                {
                    status = ((HttpWebResponse)e.Response).StatusCode;
                    return new System.IO.StreamReader(e.Response.GetResponseStream()).ReadToEnd();
                }
            }
        }

        [Fact]
        public void The_program_stops_at_the_makers_protection_check()
        {
            Assert.Contains("AppKeyX.dll", ssci.Refusal);
        }

        [Fact]
        public void The_063_service_adds_a_download_request_and_reads_its_status_back_through_033s_Consumer()
        {
            string operation = Guid.NewGuid().ToString();
            string[] added = ssci.Ssci.AddRequestDownload(SSCiFixture.Company, operation);
            Assert.Equal("200", added[0]);
            string process = (string)JObject.Parse(added[1])["success"];
            Assert.True(Guid.TryParse(process, out _));

            string[] status = ssci.Ssci.GetRequestDownloadStatus(SSCiFixture.Company, process);
            Assert.Equal("200", status[0]);
            JObject row = JObject.Parse(status[1]);
            Assert.Equal(operation, (string)row["operationId"]);
            Assert.InRange((int)row["currentProcessId"], 1, 6);
        }

        [Fact]
        public void The_047_service_adds_a_companys_scheduled_downloads_and_reads_them_back()
        {
            HttpStatusCode status;
            string added = Call("POST", "scheduledDownloadsServices/addScheduledDownloads/" + SSCiFixture.Company,
                "{\"rfc\":\"BBB010101BBB\",\"periodicity\":\"7\",\"cert\":\"/tmp/e.cer\",\"certKey\":\"/tmp/e.key\",\"password\":\"secreto\",\"applicationId\":\"app-1\",\"requestType\":\"Recibidos\"}", out status);
            Assert.Equal(HttpStatusCode.OK, status);
            Assert.True((bool)JObject.Parse(added)["Success"]);

            JObject company = JObject.Parse(Call("GET", "scheduledDownloadsServices/getScheduledDownloadsCompany/BBB010101BBB/app-1", null, out status));
            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Equal(SSCiFixture.Company, (string)company["Data"]["guidCompany"]);
            Assert.Equal("Recibidos", (string)company["Data"]["requestType"]);
        }

        [Fact]
        public void A_download_request_with_an_empty_operation_guid_is_refused_by_the_services_validation()
        {
            string[] added = ssci.Ssci.AddRequestDownload(SSCiFixture.Company, "");
            Assert.Equal("400", added[0]);
            JObject error = JObject.Parse(added[1]);
            Assert.Equal(601, (int)error["status"]);
            Assert.Contains("IdOperation", added[1]);
        }
    }
}
