// Stands in for the remote stamping service (the PAC's SOAP endpoint "Britevex", operation getStamp) that
// 044 ComponenteFiscal's MasFacturacion client calls, on 127.0.0.1. That service checks the component's licence
// serial (ControlTag.licenciamiento.Serial); no licence can be had here, so this stand-in always refuses it:
// every request is answered with a SOAP fault "Licencia no válida", whatever the serial, and nothing is stamped.
// Start: mono MasFacturacionService.exe [http://127.0.0.1:8095/Britevex/]
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace MasFacturacionStandIn
{
    public class StampingService : IDisposable
    {
        public const string Refusal = "Licencia no válida";

        private readonly HttpListener listener = new HttpListener();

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
                using (StreamReader request = new StreamReader(context.Request.InputStream))
                    request.ReadToEnd();
                byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                    "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>" + Refusal + "</faultstring><detail><Error>" + Refusal + "</Error></detail></soap:Fault>" +
                    "</soap:Body></soap:Envelope>");
                context.Response.StatusCode = 500;
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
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
                Console.WriteLine("Stamping service stand-in (always refuses the licence) listening on " + url + "; Enter ends it.");
                Console.ReadLine();
            }
        }
    }
}
