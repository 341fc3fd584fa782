// Stands in for CassiniDev's Server (the embedded ASP.NET web server that the SACi host starts for its web
// pages). CassiniDev is not served by a package registry; this replacement hands the pages to Mono's ASP.NET
// hosting: it runs Mono's xsp4 server on the given address, port and folder.
using System;
using System.Diagnostics;
using System.Net;

namespace CassiniDev
{
    public class Server
    {
        private readonly int port;
        private readonly string virtualPath;
        private readonly string physicalPath;
        private readonly IPAddress ipAddress;
        private Process process;

        /// <param name="ntlmAuthentication">Ignored: xsp4 serves without NTLM.</param>
        /// <param name="requireAuthentication">Ignored.</param>
        /// <param name="disableDirectoryListing">Ignored: xsp4 lists no directories.</param>
        public Server(int port, string virtualPath, string physicalPath, IPAddress ipAddress, string ntlmAuthentication, bool requireAuthentication, bool disableDirectoryListing)
        {
            this.port = port;
            this.virtualPath = virtualPath;
            this.physicalPath = physicalPath;
            this.ipAddress = ipAddress;
        }

        /// <summary>
        /// Starts xsp4 serving the physical path at the virtual path. Throws when xsp4 can't be started or
        /// stops at once (the port taken, the folder missing). The server ends with the program.
        /// </summary>
        public void Start()
        {
            ProcessStartInfo start = new ProcessStartInfo("xsp4",
                string.Format("--nonstop --address {0} --port {1} --applications \"{2}:{3}\"", ipAddress, port, virtualPath, physicalPath))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = physicalPath
            };
            process = Process.Start(start);
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => { if (!process.HasExited) process.Kill(); };
            process.OutputDataReceived += (sender, e) => { };
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            if (process.WaitForExit(2000))
            {
                throw new InvalidOperationException(string.Format("The web server at http://{0}:{1}{2} stopped with code {3}", ipAddress, port, virtualPath, process.ExitCode));
            }
        }
    }
}
