// Part of the CassiniDev stand-in (see Server.cs): one HTTP request of the listener as ASP.NET sees it.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Hosting;

namespace CassiniDev
{
    internal class Request : SimpleWorkerRequest
    {
        private readonly HttpListenerContext context;
        private readonly string filePath;
        private readonly string pathInfo;
        private byte[] body;

        public Request(HttpListenerContext context)
            : base(Page(context), context.Request.Url.Query.TrimStart('?'), TextWriter.Null)
        {
            this.context = context;
            // The page's virtual path, and what follows the file in it (a page method's name:
            // /App/AjaxServices.aspx/GetMainMenu). SimpleWorkerRequest would take everything after the
            // page's first '/' as path info, which leaves pages in folders unfound.
            string path = HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/') + "/" + Page(context);
            int dot = path.LastIndexOf('.');
            int slash = path.IndexOf('/', Math.Max(dot, 0));
            filePath = dot >= 0 && slash > dot ? path.Substring(0, slash) : path;
            pathInfo = path.Substring(filePath.Length);
        }

        public override string GetUriPath() { return filePath + pathInfo; }
        public override string GetFilePath() { return filePath; }
        public override string GetPathInfo() { return pathInfo; }

        public override string GetFilePathTranslated()
        {
            string relative = filePath.Substring(HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/').Length).TrimStart('/');
            return Path.Combine(HttpRuntime.AppDomainAppPath, relative.Replace('/', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// The path of the page inside the application; a folder gives its Default.aspx when it has one.
        /// </summary>
        private static string Page(HttpListenerContext context)
        {
            string appPath = HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/');
            string page = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).Substring(appPath.Length).TrimStart('/');
            string folder = Path.Combine(HttpRuntime.AppDomainAppPath, page);
            if (Directory.Exists(folder) && File.Exists(Path.Combine(folder, "Default.aspx")))
            {
                page = (page.Length == 0 ? "" : page.TrimEnd('/') + "/") + "Default.aspx";
            }
            return page;
        }

        public override string GetHttpVerbName() { return context.Request.HttpMethod; }
        public override string GetHttpVersion() { return "HTTP/" + context.Request.ProtocolVersion; }
        public override string GetRawUrl() { return context.Request.RawUrl; }
        public override string GetRemoteAddress() { return context.Request.RemoteEndPoint.Address.ToString(); }
        public override int GetRemotePort() { return context.Request.RemoteEndPoint.Port; }
        public override string GetLocalAddress() { return context.Request.LocalEndPoint.Address.ToString(); }
        public override int GetLocalPort() { return context.Request.LocalEndPoint.Port; }
        public override string GetServerName() { return context.Request.Url.Host; }

        public override string GetKnownRequestHeader(int index)
        {
            return context.Request.Headers[GetKnownRequestHeaderName(index)];
        }

        public override string GetUnknownRequestHeader(string name)
        {
            return context.Request.Headers[name];
        }

        public override string[][] GetUnknownRequestHeaders()
        {
            return context.Request.Headers.AllKeys
                .Where(name => GetKnownRequestHeaderIndex(name) < 0)
                .Select(name => new[] { name, context.Request.Headers[name] }).ToArray();
        }

        public override byte[] GetPreloadedEntityBody()
        {
            if (body == null)
            {
                using (MemoryStream read = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(read);
                    body = read.ToArray();
                }
            }
            return body;
        }

        /// <summary>
        /// Always true, as GetPreloadedEntityBody copies the whole input stream; CassiniDev's own
        /// request says true only when its preloaded bytes reach the Content-Length.
        /// </summary>
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        /// <summary>
        /// Never reads anything, unlike CassiniDev, whose request reads the remaining body bytes
        /// from its connection.
        /// </summary>
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            context.Response.StatusCode = statusCode;
            context.Response.StatusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            if (string.Equals(name, "Content-Length", StringComparison.OrdinalIgnoreCase))
            {
                context.Response.ContentLength64 = long.Parse(value);
            }
            else if (!string.Equals(name, "Transfer-Encoding", StringComparison.OrdinalIgnoreCase))
            {
                context.Response.AddHeader(name, value);
            }
        }

        public override void SendResponseFromMemory(byte[] data, int length)
        {
            context.Response.OutputStream.Write(data, 0, length);
        }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (FileStream file = File.OpenRead(filename))
            {
                SendResponseFromFile(file.SafeFileHandle.DangerousGetHandle(), offset, length);
            }
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length)
        {
            using (FileStream file = new FileStream(new Microsoft.Win32.SafeHandles.SafeFileHandle(handle, false), FileAccess.Read))
            {
                file.Seek(offset, SeekOrigin.Begin);
                byte[] buffer = new byte[64 * 1024];
                int read;
                while (length > 0 && (read = file.Read(buffer, 0, (int)Math.Min(buffer.Length, length))) > 0)
                {
                    context.Response.OutputStream.Write(buffer, 0, read);
                    length -= read;
                }
            }
        }

        public override void FlushResponse(bool finalFlush)
        {
            context.Response.OutputStream.Flush();
        }

        public override void EndOfRequest()
        {
            context.Response.Close();
        }
    }
}
