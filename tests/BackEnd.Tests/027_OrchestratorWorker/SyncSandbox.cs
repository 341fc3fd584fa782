using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace BackEnd.Tests.OrchestratorWorkerTests
{
    /// <summary>
    /// A copy of the test folder's files (sandbox-NAME in it, made anew each run), with its own Sync.sdf, DownloadXML folder, logs and settings (the peers on free ports
    /// of 127.0.0.1, the Datalake as the cloud, short pauses), where the synchronizer's workers run in an application
    /// domain of their own until the test run ends. SQLite's native library stays the test folder's (a dllmap): Mono
    /// crashes when a second domain loads a copy of it, or when a domain that used it is unloaded.
    /// </summary>
    public sealed class SyncSandbox
    {
        public readonly int DatalakePort, SaciPort, PlatformPort, SsciPort;
        public readonly string Folder;
        private readonly AppDomain domain;

        /// <param name="pause">the workers' pauses between passes (ms)</param>
        public SyncSandbox(string name, int pause)
        {
            TcpListener[] free = Enumerable.Range(0, 4).Select(i => new TcpListener(IPAddress.Loopback, 0)).ToArray();
            int[] ports = free.Select(l => { l.Start(); return ((IPEndPoint)l.LocalEndpoint).Port; }).ToArray();
            Array.ForEach(free, l => l.Stop());
            DatalakePort = ports[0]; SaciPort = ports[1]; PlatformPort = ports[2]; SsciPort = ports[3];

            string source = AppDomain.CurrentDomain.BaseDirectory;
            Folder = Path.Combine(source, "sandbox-" + name);
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
            Directory.CreateDirectory(Folder);
            foreach (string file in Directory.GetFiles(source).Where(f => !Path.GetFileName(f).StartsWith("Sync.sdf")))
                File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
            Set("SyncCommon.dll.config", "\"Platform\"", "\"Datalake\"");
            Set("BrivoRio.dll.config", "127.0.0.1:9100", "127.0.0.1:" + DatalakePort);
            Set("ConfigurationClient.config", "127.0.0.1:9080", "127.0.0.1:" + SaciPort);
            Set("PlatformServicesConsumer.dll.config", "127.0.0.1:9110", "127.0.0.1:" + PlatformPort);
            Set("SynchronizerConsumer.dll.config", "127.0.0.1:9090", "127.0.0.1:" + SsciPort);
            foreach (string worker in new[] { "OrchestratorWorker.dll.config", "SchedulerWorker.dll.config" })
            {
                Set(worker, "\"2000\"", "\"" + pause + "\"");
                Set(worker, "\"3000\"", "\"" + pause + "\"");
            }
            File.Delete(Path.Combine(Folder, "SQLite.Interop.dll"));
            File.WriteAllText(Path.Combine(Folder, "System.Data.SQLite.dll.config"), "<configuration><dllmap dll=\"SQLite.Interop.dll\" target=\"" + Path.Combine(source, "SQLite.Interop.dll") + "\" /></configuration>");
            domain = AppDomain.CreateDomain(Folder, null, new AppDomainSetup { ApplicationBase = Folder });
        }

        public void Set(string file, string text, string replacement)
        {
            string path = Path.Combine(Folder, file);
            File.WriteAllText(path, File.ReadAllText(path).Replace(text, replacement));
        }

        public T Create<T>()
        {
            return (T)domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }
    }

    /// <summary>
    /// The sandbox's Sync.sdf, through DBManager in the sandbox's domain, in the domain's base folder.
    /// </summary>
    public class SyncDb : MarshalByRefObject
    {
        private readonly DBManager.DBManager db = new DBManager.DBManager { DataBaseName = "Sync", DataBasePath = AppDomain.CurrentDomain.BaseDirectory };

        public bool Update(Dictionary<string, string> values, string condition, string table) { return db.Update(values, condition, table); }

        public DataTable Select(string fields, string condition, string table) { return db.Select(fields, condition, table); }

        public string Encrypt(string text) { return new SyncEncryptCommon.EncryptionCommon().encrypt(text); }
    }

    /// <summary>
    /// An HTTP peer of the synchronizer on 127.0.0.1 (SACi's storage REST): it keeps each
    /// request ("METHOD path" and body) and answers what the test's function gives.
    /// </summary>
    public sealed class HttpPeer : IDisposable
    {
        public readonly List<KeyValuePair<string, string>> Requests = new List<KeyValuePair<string, string>>();
        private readonly HttpListener listener = new HttpListener();
        private readonly Func<string, string, string> answer;

        public HttpPeer(string prefix, Func<string, string, string> answer)
        {
            this.answer = answer;
            listener.Prefixes.Add(prefix);
            listener.Start();
            listener.BeginGetContext(OnContext, null);
        }

        private void OnContext(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(OnContext, null);
            }
            catch (Exception)
            {
                return;
            }
            string request = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            lock (Requests)
            {
                Requests.Add(new KeyValuePair<string, string>(request, body));
            }
            byte[] reply = Encoding.UTF8.GetBytes(answer(request, body));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(reply, 0, reply.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
