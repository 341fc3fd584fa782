/*
 * Starts a private copy of the built SACi server and hands out clients to it. The constructor
 * finds the checkout root, copies bin/<configuration>/net48 to a temporary folder and rewrites its
 * configs. Prepare runs next, and then the server is started under mono-service. The constructor
 * returns only once the session service answers. All clients take their addresses from BaseUrl.
 * Dispose kills the process and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using SaciEntities.Sessions;
using SaciEntities.Sessions.Etc;
using TorvoTo.SecurityService;
using TorvoTo.SessionsServices;

namespace BackEnd.Tests.DalrirenTests
{
    /// <summary>
    /// The SACi server (014) as it is built, copied to a folder of its own, started with mono-service on a
    /// free 127.0.0.1 port (its SaciEndPoint setting and client endpoints pointed there) and with a test
    /// user added to the sign-in settings. The fixtures of the services it hosts derive from it.
    /// </summary>
    public class SaciHostFixture : IDisposable
    {
        /// <summary>
        /// Added to SecurityServices.config by the constructor; Login signs in with them.
        /// </summary>
        public const string User = "tester";
        public const string Password = "secret";

        public string BaseUrl { get; }
        public string Folder { get; }
        /// <summary>The checkout's folder and the build configuration the tests run in.</summary>
        protected string Root { get; }
        protected string Configuration { get; }
        private readonly Process host;

        public SaciHostFixture()
        {
            // CodeBase is a file URI, and LocalPath makes it a folder path. For
            // .../bin/Debug/net48, the parent's name, Debug, becomes the configuration.
            string testDir = Path.GetDirectoryName(new Uri(typeof(SaciHostFixture).Assembly.CodeBase).LocalPath);
            string configuration = new DirectoryInfo(testDir).Parent.Name;
            DirectoryInfo root = new DirectoryInfo(testDir);
            // At the file system root Parent is null, so without that project above the tests the
            // loop ends in a NullReferenceException.
            while (!File.Exists(Path.Combine(root.FullName, "014_Dalriren", "Dalriren.csproj")))
            {
                root = root.Parent;
            }
            Root = root.FullName;
            Configuration = configuration;
            string built = Path.Combine(root.FullName, "014_Dalriren", "bin", configuration, "net48");

            // Each fixture gets a fresh copy, so Copy never meets existing files.
            Folder = Path.Combine(Path.GetTempPath(), "saci-" + Guid.NewGuid().ToString("N"));
            Copy(built, Folder);

            int port = Loopback.FreePort();
            BaseUrl = "http://127.0.0.1:" + port + "/saci";
            foreach (string name in new[] { "ConfigurationClient.config", "Dalriren.exe.config" })
            {
                Set(name, "127.0.0.1:9080", "127.0.0.1:" + port);
            }
            // The user is inserted before the closing tag, so existing users stay.
            Set("SecurityServices.config", "</Users>", "<add key=\"" + User + "\" value=\"" + Password + "\" /></Users>");
            // Prepare runs after these edits and before the start, so a derived fixture's changes
            // are in place when the server reads its settings.
            Prepare();

            ProcessStartInfo start = new ProcessStartInfo("mono-service",
                "-l:" + Path.Combine(Folder, "saci.lock") + " -d:" + Folder + " --no-daemon Dalriren.exe")
            {
                WorkingDirectory = Folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // MONO_IOMAP=all lets Windows-style paths resolve on this file system.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            host = Process.Start(start);
            // Reading both pipes keeps them from filling and blocking the server.
            host.BeginOutputReadLine();
            host.BeginErrorReadLine();

            // The server is up once its own start-up session has published the loaded services.
            DateTime deadline = DateTime.Now.AddSeconds(60);
            while (ServiceLoaderValue() == null)
            {
                // The wait lasts 60 seconds, with a poll every half second, and an exited process
                // fails at once. The log is read before Dispose, which deletes the folder holding
                // it.
                if (DateTime.Now > deadline || host.HasExited)
                {
                    string log = Log();
                    Dispose();
                    throw new InvalidOperationException("The SACi server did not start; its log: " + log);
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>Settings a derived fixture changes in the copied server folder before the server starts.</summary>
        protected virtual void Prepare()
        {
        }

        /// <summary>Replaces a text in a file of the server's folder.</summary>
        protected void Set(string file, string text, string replacement)
        {
            // Replace changes every occurrence; if the text is absent, the file is written back
            // unchanged.
            string path = Path.Combine(Folder, file);
            File.WriteAllText(path, File.ReadAllText(path).Replace(text, replacement));
        }

        protected static void Copy(string from, string to)
        {
            // Copies files first, then recurses into each subfolder. File.Copy does not overwrite,
            // so the target must be new.
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            foreach (string folder in Directory.GetDirectories(from))
            {
                Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
            }
        }

        public string ServiceLoaderValue()
        {
            // A communication or web error means the server is not ready yet and gives null; any
            // other exception escapes and ends the constructor.
            try
            {
                return Sessions().GetValue(new Session { guid = "ServiceLoader" }, "serviceLoader");
            }
            catch (Exception e) when (e is CommunicationException || e is WebException)
            {
                // Not listening yet, or the service not yet opened.
                return null;
            }
        }

        /// <summary>A signed-in session of the test user whose company is the given storage.</summary>
        public string Login(string guidDSL, string rfc = "AAA010101AAA")
        {
            // Signing in alone is not enough: the ObSession stored next ties the session guid to
            // the storage guid and RFC in ControlTagSaci.
            Session session = new SecurityServicesClient(new BasicHttpBinding(), new EndpointAddress(BaseUrl + "/SecurityServices")).Login(new Session
            {
                user = new User { name = User, password = Password },
                aplication = new Aplication { name = "VisorADD", version = "1.0", type = SaciEntities.Sessions.Type.ADD }
            });
            new SessionServicesClient(new BasicHttpBinding(), new EndpointAddress(BaseUrl + "/SessionServices")).SetValueObSession(session, "ObSession",
                new ObSession { Guid = session.guid, User = User, ControlTagSaci = new ControlTagSaci { GuidDSL = guidDSL, Rfc = rfc } });
            return session.guid;
        }

        protected static BasicHttpBinding Binding()
        {
            // The largest receive limit, for document payloads; Login and Sessions keep the
            // default binding.
            return new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
        }

        public TorvoTo.DigitalStorageServices.DigitalStorageClient Storage()
        {
            return new TorvoTo.DigitalStorageServices.DigitalStorageClient(Binding(), new EndpointAddress(BaseUrl + "/DigitalStorageServices"));
        }

        public SessionServicesClient Sessions()
        {
            return new SessionServicesClient(new BasicHttpBinding(), new EndpointAddress(BaseUrl + "/SessionServices"));
        }

        public string Log()
        {
            string logs = Path.Combine(Folder, "Log");
            // Joins the text of every file in Log, or gives "(none)" if the folder was never
            // created.
            return Directory.Exists(logs) ? string.Join("\n", Directory.GetFiles(logs).Select(File.ReadAllText)) : "(none)";
        }


        public virtual void Dispose()
        {
            // Only a running process is killed, and the wait lasts up to 10 seconds. An
            // IOException while deleting is swallowed and leaves the folder behind.
            if (!host.HasExited)
            {
                host.Kill();
                host.WaitForExit(10000);
            }
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
