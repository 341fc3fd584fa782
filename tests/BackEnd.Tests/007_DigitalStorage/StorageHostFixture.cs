using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Metadata = DSLCommon.Metadata;
using MetadataMetadataApp = DSLCommon.MetadataMetadataApp;
using MetadataType = DSLCommon.MetadataType;
using Document = DSLCommon.Document;
using Serializer = DSLCommon.Serializer;
using SaciEntities.Sessions;
using SaciEntities.Sessions.Etc;
using TorvoTo.DeliveryServices;
using TorvoTo.DigitalStorageServices;
using TorvoTo.SecurityService;
using TorvoTo.SessionsServices;

namespace BackEnd.Tests.DigitalStorageTests
{
    /// <summary>
    /// The SACi server (014) as built, in a folder of its own (with its web pages' temporary folder), started with
    /// mono-service on a free 127.0.0.1 port, hosting the digital storage (007) and the delivery (011) services.
    /// </summary>
    [Xunit.CollectionDefinition("Digital storage")]
    public class StorageHostCollection : Xunit.ICollectionFixture<StorageHostFixture>
    {
    }

    public class StorageHostFixture : IDisposable
    {
        public const string User = "tester";
        public const string Password = "secret";

        public string BaseUrl { get; }
        public string Folder { get; }
        private readonly Process host;

        public StorageHostFixture()
        {
            string testDir = Path.GetDirectoryName(new Uri(typeof(StorageHostFixture).Assembly.CodeBase).LocalPath);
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
            Directory.CreateDirectory(Path.Combine(Folder, "HttpDefault", "Temp"));

            int port = Loopback.FreePort();
            BaseUrl = "http://127.0.0.1:" + port + "/saci";
            foreach (string name in new[] { "ConfigurationClient.config", "Dalriren.exe.config" })
            {
                string path = Path.Combine(Folder, name);
                File.WriteAllText(path, File.ReadAllText(path).Replace("127.0.0.1:9080", "127.0.0.1:" + port));
            }
            string users = Path.Combine(Folder, "SecurityServices.config");
            File.WriteAllText(users, File.ReadAllText(users).Replace("</Users>", "<add key=\"" + User + "\" value=\"" + Password + "\" /></Users>"));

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
                    throw new InvalidOperationException("The SACi server did not host the digital storage service.");
                }
                Thread.Sleep(500);
            }
        }

        private static BasicHttpBinding Binding()
        {
            return new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
        }

        public DigitalStorageClient Storage()
        {
            return new DigitalStorageClient(Binding(), new EndpointAddress(BaseUrl + "/DigitalStorageServices"));
        }

        public DeliveryClient Delivery()
        {
            return new DeliveryClient(Binding(), new EndpointAddress(BaseUrl + "/DeliveryServices"));
        }

        /// <summary>Stores a CFDI in the default file index ("Lucene") kept as the storage keeps a document: its metadata, the XML as the body of its document.</summary>
        public string Store(string guid, string uuid)
        {
            string cfdi = "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\" Version=\"4.0\" Serie=\"A\" Folio=\"7\" Total=\"116.00\">" +
                "<cfdi:Emisor Rfc=\"AAA010101AAA\" /><cfdi:Complemento><Timbre UUID=\"" + uuid + "\" /></cfdi:Complemento></cfdi:Comprobante>";
            Metadata metadata = new Metadata
            {
                GuidDocument = guid,
                Type = MetadataType.CFDI,
                MetadataApp = new MetadataMetadataApp(),
                Document = Serializer.GetXMLElement(Serializer.SerializeObject(new Document { Type = DSLCommon.DocumentType.XML, Body = Serializer.GetXMLElement(cfdi) }))
            };
            Storage().IndexFile("Lucene", guid + ".xml", Convert.ToBase64String(Encoding.UTF8.GetBytes(Serializer.SerializeObject(metadata))));
            return cfdi;
        }

        /// <summary>A signed-in session of the test user whose company is the given storage.</summary>
        public string Login(string guidDSL)
        {
            Session session = new SecurityServicesClient(Binding(), new EndpointAddress(BaseUrl + "/SecurityServices")).Login(new Session
            {
                user = new User { name = User, password = Password },
                aplication = new Aplication { name = "VisorADD", version = "1.0", type = SaciEntities.Sessions.Type.ADD }
            });
            new SessionServicesClient(Binding(), new EndpointAddress(BaseUrl + "/SessionServices")).SetValueObSession(session, "ObSession",
                new ObSession { Guid = session.guid, User = User, ControlTagSaci = new ControlTagSaci { GuidDSL = guidDSL, Rfc = "AAA010101AAA" } });
            return session.guid;
        }

        private bool Answers()
        {
            try
            {
                return Storage().IndexExists(Guid.NewGuid().ToString()) == false;
            }
            catch (CommunicationException)
            {
                return false;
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
