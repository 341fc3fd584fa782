using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using BackEnd.Tests.DalrirenTests;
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
    /// The SACi server (014) hosting the reporting service (039); its digital-storage client endpoint points at the
    /// storage peer, hosted here on 127.0.0.1.
    /// </summary>
    public class ReportingHostFixture : SaciHostFixture
    {
        public new readonly StoragePeer Storage = new StoragePeer();
        private ServiceHost storageHost;

        protected override void Prepare()
        {
            storageHost = new ServiceHost(Storage, new Uri("http://127.0.0.1:" + Loopback.FreePort() + "/storage"));
            storageHost.AddServiceEndpoint(typeof(IDigitalStorage), new BasicHttpBinding(), "");
            storageHost.Open();
            foreach (string name in new[] { "ConfigurationClient.config", "Dalriren.exe.config" })
            {
                Set(name, BaseUrl + "/DigitalStorageServices", storageHost.BaseAddresses[0].ToString());
            }
        }

        /// <summary>The reporting service's web-service proxy (046), at the server's address.</summary>
        public DalrirenReportingServices Reporting()
        {
            return new DalrirenReportingServices { Url = BaseUrl + "/ReportingServices" };
        }

        public override void Dispose()
        {
            base.Dispose();
            storageHost?.Abort();
        }
    }
}
