using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace BackEnd.Tests.OrchestratorWorkerTests
{
    /// <summary>
    /// A copy of the test folder, with its own Sync.sdf, DownloadXML folder, logs and settings, where the
    /// synchronizer's workers run in an application domain of their own; unloading it ends their loops.
    /// </summary>
    public sealed class SyncSandbox : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "sync-" + Guid.NewGuid().ToString("N"));
        private readonly AppDomain domain;

        /// <param name="settings">triples: settings file of the folder, text, the text that replaces it</param>
        public SyncSandbox(params string[] settings)
        {
            string source = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(Folder, file.Substring(source.Length).TrimStart('/', '\\'));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            for (int i = 0; i < settings.Length; i += 3)
            {
                string file = Path.Combine(Folder, settings[i]);
                File.WriteAllText(file, File.ReadAllText(file).Replace(settings[i + 1], settings[i + 2]));
            }
            domain = AppDomain.CreateDomain(Folder, null, new AppDomainSetup { ApplicationBase = Folder });
        }

        public T Create<T>()
        {
            return (T)domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            AppDomain.Unload(domain);
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// The sandbox's Sync.sdf, through DBManager in the sandbox's domain.
    /// </summary>
    public class SyncDb : MarshalByRefObject
    {
        private readonly DBManager.DBManager db = new DBManager.DBManager { DataBaseName = "Sync", DataBasePath = "" };

        public bool Insert(string fields, string values, string table) { return db.Insert(fields, values, table); }

        public DataTable Select(string fields, string condition, string table) { return db.Select(fields, condition, table); }

        public string Encrypt(string text) { return new SyncEncryptCommon.EncryptionCommon().encrypt(text); }
    }

    /// <summary>
    /// An HTTP peer of the synchronizer on 127.0.0.1 (SACi's storage REST, SSCi's own REST): it keeps each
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
