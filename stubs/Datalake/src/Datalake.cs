// Stands in for the remote Datalake cloud that 026 BrivoRio's DatalakeDownload calls, on 127.0.0.1. The files of a
// folder stand for the cloud's, as <folder>/<instanceId>/<requestId>/{cfdis,metadata,canceled}/<file>.
//   GET CFDIControl/api/cfdiDownload/{instanceId}/{requestId}: {"cfdisURLs":[..],"metadataURLs":[..]}
//   GET CFDIControl/api/cfdiRequestCanceled/{instanceId}/{requestId}: {"canceledCFDIUris":[..]}
//   GET files/{instanceId}/{requestId}/{kind}/{file}: the file
// The listings need the Authorization and Token headers (401 otherwise); an unknown request gets 404 with an error
// body {status, detail, errors}.
// Start: mono Datalake.exe <folder> [http://127.0.0.1:9100/]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace Datalake
{
    public class Datalake
    {
        private readonly string folder;
        private readonly string url;
        private readonly HttpListener listener = new HttpListener();

        public Datalake(string folder, string url)
        {
            this.folder = folder;
            this.url = url;
            listener.Prefixes.Add(url);
        }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(OnContext, null);
        }

        public void Stop()
        {
            listener.Close();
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
            int status = 200;
            byte[] body = Answer(context.Request, ref status);
            context.Response.StatusCode = status;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private byte[] Answer(HttpListenerRequest http, ref int status)
        {
            string[] parts = http.Url.AbsolutePath.Substring(new Uri(url).AbsolutePath.Length).Split('/').Select(Uri.UnescapeDataString).ToArray();
            if (parts.Any(p => p == ".." || p.Contains("\\")))
                return Error(status = 400, "Ruta inválida");
            if (parts.Length == 5 && parts[0] == "files")
            {
                string file = Path.Combine(folder, parts[1], parts[2], parts[3], parts[4]);
                if (File.Exists(file))
                    return File.ReadAllBytes(file);
                return Error(status = 404, "Archivo inexistente");
            }
            if (parts.Length != 5 || parts[0] != "CFDIControl" || parts[1] != "api" || (parts[2] != "cfdiDownload" && parts[2] != "cfdiRequestCanceled"))
                return Error(status = 404, "Recurso inexistente");
            if (string.IsNullOrEmpty(http.Headers["Authorization"]) || string.IsNullOrEmpty(http.Headers["Token"]))
                return Error(status = 401, "Token inválido");
            if (!Directory.Exists(Path.Combine(folder, parts[3], parts[4])))
                return Error(status = 404, "La solicitud " + parts[4] + " no existe");

            var listing = parts[2] == "cfdiDownload"
                ? (object)new { cfdisURLs = Urls(parts[3], parts[4], "cfdis"), metadataURLs = Urls(parts[3], parts[4], "metadata") }
                : new { canceledCFDIUris = Urls(parts[3], parts[4], "canceled") };
            return Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(listing));
        }

        private string[] Urls(string instanceId, string requestId, string kind)
        {
            string directory = Path.Combine(folder, instanceId, requestId, kind);
            if (!Directory.Exists(directory))
                return new string[0];
            return Directory.GetFiles(directory).OrderBy(f => f)
                .Select(f => url + "files/" + instanceId + "/" + requestId + "/" + kind + "/" + Uri.EscapeDataString(Path.GetFileName(f))).ToArray();
        }

        private static byte[] Error(int status, string detail)
        {
            return Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(new { status, detail, errors = new[] { detail } }));
        }

        static void Main(string[] args)
        {
            Datalake datalake = new Datalake(args[0], args.Length > 1 ? args[1] : "http://127.0.0.1:9100/");
            datalake.Start();
            Console.WriteLine("Datalake listening on " + datalake.url + "; Enter ends it.");
            Console.ReadLine();
            datalake.Stop();
        }
    }
}
