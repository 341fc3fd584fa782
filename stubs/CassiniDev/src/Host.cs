// Part of the CassiniDev stand-in (see Server.cs): the listener that lives in the ASP.NET application and
// hands each request to HttpRuntime.
using System;
using System.Net;
using System.Web;

namespace CassiniDev
{
    public class Host : MarshalByRefObject
    {
        private HttpListener listener;

        public void Listen(string prefix)
        {
            listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            listener.BeginGetContext(OnRequest, null);
            try
            {
                HttpRuntime.ProcessRequest(new Request(context));
            }
            catch (Exception)
            {
                context.Response.StatusCode = 500;
                context.Response.Close();
            }
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
