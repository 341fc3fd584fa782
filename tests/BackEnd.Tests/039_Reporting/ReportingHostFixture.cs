using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using TorvoTo.DigitalStorageServices;
using TorvoTo.ReportingServices;

namespace BackEnd.Tests.ReportingTests
{
    /// <summary>
    /// The two operations of the digital-storage service (007) that the reporting service calls, declared as its
    /// client (012's TorvoTo.DigitalStorageServices.IDigitalStorage) declares them.
    /// </summary>
    [ServiceContract]
    public interface IDigitalStorage
    {
        [OperationContract(Action = "http://tempuri.org/IDigitalStorage/GetXMLString", ReplyAction = "http://tempuri.org/IDigitalStorage/GetXMLStringResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        string GetXMLString(string guidDSL, string guidDocument);

        [OperationContract(Action = "http://tempuri.org/IDigitalStorage/GetMetadataAppNominas", ReplyAction = "http://tempuri.org/IDigitalStorage/GetMetadataAppNominasResponse")]
        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true)]
        AdditionalNominas GetMetadataAppNominas(string guidSession, string guidDocument);
    }

    /// <summary>The digital-storage peer of the SACi server: the documents of each DSL and the payroll data of each document.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class StoragePeer : IDigitalStorage
    {
        public readonly Dictionary<string, string> Documents = new Dictionary<string, string>();
        public readonly Dictionary<string, AdditionalNominas> Nominas = new Dictionary<string, AdditionalNominas>();

        public string GetXMLString(string guidDSL, string guidDocument)
        {
            return Documents[guidDSL + "/" + guidDocument];
        }

        public AdditionalNominas GetMetadataAppNominas(string guidSession, string guidDocument)
        {
            return Nominas[guidDocument];
        }
    }

    /// <summary>
    /// The SACi server (014) as built, in a folder of its own, started with mono-service on a free 127.0.0.1 port;
    /// its digital-storage client endpoint points at the storage peer, hosted here on 127.0.0.1.
    /// </summary>
    public class ReportingHostFixture : IDisposable
    {
        public readonly StoragePeer Storage = new StoragePeer();
        public string Folder { get; }
        private readonly string baseUrl;
        private readonly ServiceHost storageHost;
        private readonly Process host;

        public ReportingHostFixture()
        {
            storageHost = new ServiceHost(Storage, new Uri("http://127.0.0.1:" + Loopback.FreePort() + "/storage"));
            storageHost.AddServiceEndpoint(typeof(IDigitalStorage), new BasicHttpBinding(), "");
            storageHost.Open();

            string testDir = Path.GetDirectoryName(new Uri(typeof(ReportingHostFixture).Assembly.CodeBase).LocalPath);
            DirectoryInfo root = new DirectoryInfo(testDir);
            while (!File.Exists(Path.Combine(root.FullName, "014_Dalriren", "Dalriren.csproj")))
                root = root.Parent;
            string built = Path.Combine(root.FullName, "014_Dalriren", "bin", new DirectoryInfo(testDir).Parent.Name, "net48");
            Folder = Path.Combine(Path.GetTempPath(), "saci-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(built, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(Folder, file.Substring(built.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }

            int port = Loopback.FreePort();
            baseUrl = "http://127.0.0.1:" + port + "/saci";
            foreach (string name in new[] { "ConfigurationClient.config", "Dalriren.exe.config" })
            {
                string path = Path.Combine(Folder, name);
                File.WriteAllText(path, File.ReadAllText(path)
                    .Replace("http://127.0.0.1:9080/saci/DigitalStorageServices", storageHost.BaseAddresses[0].ToString())
                    .Replace("127.0.0.1:9080", "127.0.0.1:" + port));
            }

            ProcessStartInfo start = new ProcessStartInfo("mono-service", "-l:" + Path.Combine(Folder, "saci.lock") + " -d:" + Folder + " --no-daemon Dalriren.exe")
            {
                WorkingDirectory = Folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            host = Process.Start(start);
            host.BeginOutputReadLine();
            host.BeginErrorReadLine();

            DateTime deadline = DateTime.Now.AddSeconds(60);
            while (!Answers())
            {
                if (DateTime.Now > deadline || host.HasExited)
                {
                    Dispose();
                    throw new InvalidOperationException("The SACi server did not host the reporting service.");
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>The reporting service's web-service proxy (046), at the server's address.</summary>
        public DalrirenReportingServices Reporting()
        {
            return new DalrirenReportingServices { Url = baseUrl + "/ReportingServices" };
        }

        private bool Answers()
        {
            try
            {
                return Reporting().Ping("1.0") == "1.0";
            }
            catch (WebException)
            {
                return false;
            }
        }


        public void Dispose()
        {
            if (!host.HasExited)
            {
                host.Kill();
                host.WaitForExit(10000);
            }
            storageHost.Abort();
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
