// Stands in for the remote stamping service (the PAC's SOAP endpoint "Britevex", operation getStamp) that
// 044 ComponenteFiscal's MasFacturacion client calls, on 127.0.0.1. It takes the getStamp request
// (comprobante + ControlTag), refuses a comprobante that is not version 3.2 or carries no sello, and otherwise
// answers with a Timbre Fiscal Digital 1.0: a new UUID, the stamping time, the comprobante's sello as selloCFD
// and a selloSAT made with an RSA key created at start, over ||version|UUID|FechaTimbrado|selloCFD|noCertificadoSAT||.
// It checks no licence serial. Start: mono MasFacturacionService.exe [http://127.0.0.1:8095/Britevex/]
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;

namespace MasFacturacionStandIn
{
    public class StampingService : IDisposable
    {
        private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string Ns = "http://tempuri.org/";
        public const string NoCertificadoSAT = "00001000000000000001";
        public static readonly RSACryptoServiceProvider Key = new RSACryptoServiceProvider(2048);

        private readonly HttpListener listener = new HttpListener();
        private int stamps;

        public static StampingService Start(string url)
        {
            StampingService service = new StampingService();
            service.listener.Prefixes.Add(url);
            service.listener.Start();
            new Thread(service.Serve) { IsBackground = true }.Start();
            return service;
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string body;
                try
                {
                    body = "<getStampResponse xmlns=\"" + Ns + "\"><getStampResult>" + Stamp(context.Request) + "</getStampResult></getStampResponse>";
                    context.Response.StatusCode = 200;
                }
                catch (Exception e)
                {
                    string message = SecurityElement.Escape(e.Message);
                    body = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>" + message + "</faultstring><detail><Error>" + message + "</Error></detail></soap:Fault>";
                    context.Response.StatusCode = 500;
                }
                byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + Soap + "\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private string Stamp(HttpListenerRequest request)
        {
            XmlDocument envelope = new XmlDocument();
            envelope.Load(request.InputStream);
            XmlNamespaceManager ns = new XmlNamespaceManager(envelope.NameTable);
            ns.AddNamespace("soap", Soap);
            ns.AddNamespace("m", Ns);
            XmlElement comprobante = envelope.SelectSingleNode("/soap:Envelope/soap:Body/m:getStamp/m:comprobante", ns) as XmlElement;
            if (comprobante == null)
                throw new InvalidOperationException("Solicitud no reconocida: se espera getStamp con un comprobante.");
            if (comprobante.GetAttribute("version") != "3.2")
                throw new InvalidOperationException("Versión de comprobante no soportada: " + comprobante.GetAttribute("version"));
            string sello = comprobante.GetAttribute("sello");
            if (sello.Length == 0)
                throw new InvalidOperationException("El comprobante no está sellado.");

            string uuid = Guid.NewGuid().ToString().ToUpperInvariant();
            string fecha = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            string cadena = "||1.0|" + uuid + "|" + fecha + "|" + sello + "|" + NoCertificadoSAT + "||";
            string selloSAT = Convert.ToBase64String(Key.SignData(Encoding.UTF8.GetBytes(cadena), "SHA1"));
            int issued = Interlocked.Increment(ref stamps);
            return "<TFD version=\"1.0\" UUID=\"" + uuid + "\" FechaTimbrado=\"" + fecha + "\" selloCFD=\"" + SecurityElement.Escape(sello) +
                "\" noCertificadoSAT=\"" + NoCertificadoSAT + "\" selloSAT=\"" + selloSAT + "\"/>" +
                "<InformacionSaldo>Timbres emitidos: " + issued + "</InformacionSaldo><InformacionAdicional></InformacionAdicional>";
        }

        public void Dispose()
        {
            listener.Close();
        }

        static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : "http://127.0.0.1:8095/Britevex/";
            using (Start(url))
            {
                Console.WriteLine("Stamping service stand-in listening on " + url + "; Enter ends it.");
                Console.ReadLine();
            }
        }
    }
}
