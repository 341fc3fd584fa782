// Stands in for the remote download platform in front of the SAT web service (mass download of CFDI) and its crypto
// gateway, which XMLOnline.SATWS.CfdiDownload.Client (for 021 PlatformServicesConsumer) calls, on 127.0.0.1. The
// CFDI XML files of one folder stand for the SAT's documents.
//   POST CriptoGateway/authenticate {Rfc, Certificate, Created, Signature}: checks the SHA256withRSA signature of
//        Created with the certificate, its dates and that it is the RFC's (subject 2.5.4.45); a token for the RFC.
//   POST cfdi/requests {Rfc, StartDate, EndDate, TypeRequest} (SatToken of the RFC): the documents that the RFC
//        emitted (1) or received (2) with Fecha in the period, in one zip package; {RequestID}.
//   POST cfdi/requests/status [ids]: [{RequestID, StatusID (5 CFDI Recibidos, 11 Rechazada), Status, Errormessage,
//        NumberDocuments}] for the known ids.
//   GET  cfdi/requests/{id}/packages (SatToken of the request's RFC): the package addresses.
//   GET  cfdi/packages/{id}.ZIP: the package (032 lists a request's packages as *.ZIP).
// Calls without an Authorization header (the access token) or a SatToken that they need get 401.
// Start: mono SatDownloadPlatform.exe <folder of CFDI XML files> [http://127.0.0.1:9110/]
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace SatDownloadPlatform
{
    public class Platform
    {
        private class Request
        {
            public string Rfc;
            public int StatusID;
            public string Status;
            public string Errormessage;
            public int NumberDocuments;
            public byte[] Package;
        }

        private readonly string folder;
        private readonly string url;
        private readonly HttpListener listener = new HttpListener();
        private readonly ConcurrentDictionary<string, string> satTokens = new ConcurrentDictionary<string, string>();
        private readonly ConcurrentDictionary<Guid, Request> requests = new ConcurrentDictionary<Guid, Request>();

        public Platform(string folder, string url)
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
            byte[] body;
            try
            {
                body = Answer(context.Request, ref status);
            }
            catch (Exception ex)
            {
                status = 400;
                body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { error = ex.Message }));
            }
            context.Response.StatusCode = status;
            context.Response.ContentType = status == 200 && context.Request.Url.AbsolutePath.EndsWith(".ZIP") ? "application/zip" : "application/json";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private byte[] Answer(HttpListenerRequest http, ref int status)
        {
            string path = http.Url.AbsolutePath.Substring(new Uri(url).AbsolutePath.Length);
            string[] parts = path.Split('/');
            if (http.HttpMethod == "GET" && parts.Length == 3 && parts[0] == "cfdi" && parts[1] == "packages")
            {
                Request packaged;
                if (requests.TryGetValue(Guid.Parse(Path.GetFileNameWithoutExtension(parts[2])), out packaged) && packaged.Package != null)
                    return packaged.Package;
                status = 404;
                return Json(new { error = "Paquete inexistente" });
            }
            if (string.IsNullOrEmpty(http.Headers["Authorization"]))
            {
                status = 401;
                return Json(new { error = "Falta el token de acceso" });
            }
            string text = new StreamReader(http.InputStream, Encoding.UTF8).ReadToEnd();
            string satRfc;
            satTokens.TryGetValue(http.Headers["SatToken"] ?? "", out satRfc);

            if (http.HttpMethod == "POST" && path == "CriptoGateway/authenticate")
                return Json(new { Token = Authenticate(Parse(text)) });
            if (http.HttpMethod == "POST" && path == "cfdi/requests/status")
            {
                var known = JsonConvert.DeserializeObject<List<Guid>>(text).Where(id => requests.ContainsKey(id));
                return Json(known.Select(id => new { RequestID = id, requests[id].StatusID, requests[id].Status, requests[id].Errormessage, requests[id].NumberDocuments }));
            }
            if (http.HttpMethod == "POST" && path == "cfdi/requests")
            {
                JObject asked = Parse(text);
                if (satRfc == null || satRfc != (string)asked["Rfc"])
                {
                    status = 401;
                    return Json(new { error = "Token SAT inválido" });
                }
                Guid id = Guid.NewGuid();
                requests[id] = MakeRequest(satRfc, (DateTimeOffset)asked["StartDate"], (DateTimeOffset)asked["EndDate"], (int)asked["TypeRequest"]);
                return Json(new { RequestID = id });
            }
            Request request;
            if (http.HttpMethod == "GET" && parts.Length == 4 && parts[0] == "cfdi" && parts[1] == "requests" && parts[3] == "packages"
                && requests.TryGetValue(Guid.Parse(parts[2]), out request))
            {
                if (satRfc != request.Rfc)
                {
                    status = 401;
                    return Json(new { error = "Token SAT inválido" });
                }
                return Json(request.Package == null ? new string[0] : new[] { url + "cfdi/packages/" + parts[2] + ".ZIP" });
            }
            status = 404;
            return Json(new { error = "No encontrado: " + path });
        }

        private string Authenticate(JObject asked)
        {
            X509Certificate certificate = new X509CertificateParser().ReadCertificate(Convert.FromBase64String((string)asked["Certificate"]));
            certificate.CheckValidity();
            byte[] created = Encoding.UTF8.GetBytes((string)asked["Created"]);
            ISigner verifier = SignerUtilities.GetSigner("SHA256withRSA");
            verifier.Init(false, certificate.GetPublicKey());
            verifier.BlockUpdate(created, 0, created.Length);
            if (!verifier.VerifySignature(Convert.FromBase64String((string)asked["Signature"])))
                throw new InvalidOperationException("Firma inválida");
            // The subject's 2.5.4.45 holds "RFC / CURP".
            string rfc = certificate.SubjectDN.GetValueList(X509Name.UniqueIdentifier).Select(v => v.Split('/')[0].Trim()).FirstOrDefault();
            if (rfc != (string)asked["Rfc"])
                throw new InvalidOperationException("El certificado no es del RFC " + asked["Rfc"]);
            string token = Guid.NewGuid().ToString("N");
            satTokens[token] = rfc;
            return token;
        }

        private Request MakeRequest(string rfc, DateTimeOffset start, DateTimeOffset end, int typeRequest)
        {
            Request request = new Request { Rfc = rfc };
            if (start > end || (typeRequest != 1 && typeRequest != 2))
            {
                request.StatusID = 11;
                request.Status = "Rechazada";
                request.Errormessage = "Periodo o tipo de solicitud inválido";
                return request;
            }
            List<string> files = Directory.GetFiles(folder, "*.xml").Where(file =>
            {
                XElement comprobante = XDocument.Load(file).Root;
                XElement party = comprobante.Elements().FirstOrDefault(e => e.Name.LocalName == (typeRequest == 1 ? "Emisor" : "Receptor"));
                DateTime fecha = DateTime.Parse((string)comprobante.Attribute("Fecha"));
                return party != null && (string)party.Attribute("Rfc") == rfc && fecha >= start.DateTime && fecha <= end.DateTime;
            }).ToList();

            request.StatusID = 5;
            request.Status = "CFDI Recibidos";
            request.NumberDocuments = files.Count;
            if (files.Count > 0)
            {
                using (MemoryStream zip = new MemoryStream())
                {
                    using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create))
                    {
                        foreach (string file in files)
                            archive.CreateEntryFromFile(file, Path.GetFileName(file));
                    }
                    request.Package = zip.ToArray();
                }
            }
            return request;
        }

        // Dates stay as the text sent (the signed Created above all).
        private static JObject Parse(string text)
        {
            return JsonConvert.DeserializeObject<JObject>(text, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
        }

        private static byte[] Json(object value)
        {
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value));
        }

        static void Main(string[] args)
        {
            Platform platform = new Platform(args[0], args.Length > 1 ? args[1] : "http://127.0.0.1:9110/");
            platform.Start();
            Console.WriteLine("SatDownloadPlatform listening on " + platform.url + "; Enter ends it.");
            Console.ReadLine();
            platform.Stop();
        }
    }
}
