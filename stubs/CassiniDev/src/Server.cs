// Stands in for CassiniDev's Server (the embedded ASP.NET web server that the SACi host starts for its web
// pages). CassiniDev is not served by a package registry; this replacement hands the pages to Mono's ASP.NET
// hosting: it creates the ASP.NET application of the physical path (System.Web.Hosting.ApplicationHost) and,
// inside it, listens on the address and port and runs each request through HttpRuntime.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web.Hosting;

namespace CassiniDev
{
    public class Server
    {
        private static readonly HashSet<string> serving = new HashSet<string>();

        private readonly int port;
        private readonly string virtualPath;
        private readonly string physicalPath;
        private readonly IPAddress ipAddress;

        /// <param name="ntlmAuthentication">Ignored: pages are served without NTLM.</param>
        /// <param name="requireAuthentication">Ignored.</param>
        /// <param name="disableDirectoryListing">Ignored: no directory is listed.</param>
        public Server(int port, string virtualPath, string physicalPath, IPAddress ipAddress, string ntlmAuthentication, bool requireAuthentication, bool disableDirectoryListing)
        {
            this.port = port;
            this.virtualPath = virtualPath;
            this.physicalPath = Path.GetFullPath(physicalPath);
            this.ipAddress = ipAddress;
        }

        /// <summary>
        /// Starts serving; throws when the folder is missing or the address and port can't be listened on.
        /// An address and port this program already serves are left as they are. The ASP.NET application
        /// loads this assembly from its bin folder, where it is copied if missing.
        /// </summary>
        public void Start()
        {
            string prefix = string.Format("http://{0}:{1}{2}", ipAddress, port, virtualPath.TrimEnd('/') + "/");
            lock (serving)
            {
                if (!serving.Add(prefix))
                {
                    return;
                }
            }
            string bin = Path.Combine(physicalPath, "bin");
            string self = typeof(Server).Assembly.Location;
            Directory.CreateDirectory(bin);
            if (!File.Exists(Path.Combine(bin, Path.GetFileName(self))))
            {
                File.Copy(self, Path.Combine(bin, Path.GetFileName(self)));
            }
            Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), virtualPath, physicalPath);
            host.Listen(prefix);
        }
    }
}
