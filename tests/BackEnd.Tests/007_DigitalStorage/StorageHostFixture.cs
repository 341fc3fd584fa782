using System;
using System.ServiceModel;
using System.Text;
using System.Xml;
using Metadata = DSLCommon.Metadata;
using MetadataMetadataApp = DSLCommon.MetadataMetadataApp;
using MetadataType = DSLCommon.MetadataType;
using Document = DSLCommon.Document;
using Serializer = DSLCommon.Serializer;
using SaciEntities.Sessions;
using SaciEntities.Sessions.Etc;
using BackEnd.Tests.DalrirenTests;
using TorvoTo.DeliveryServices;
using TorvoTo.DigitalStorageServices;
using TorvoTo.SecurityService;
using TorvoTo.SessionsServices;

namespace BackEnd.Tests.DigitalStorageTests
{
    /// <summary>
    /// The SACi server (014) hosting the digital storage (007) and the delivery (011) services; the tests of 007, 011
    /// and 014 share it.
    /// </summary>
    [Xunit.CollectionDefinition("SACi server")]
    public class StorageHostCollection : Xunit.ICollectionFixture<StorageHostFixture>
    {
    }

    public class StorageHostFixture : SaciHostFixture
    {
        public DeliveryClient Delivery()
        {
            return new DeliveryClient(Binding(), new EndpointAddress(BaseUrl + "/DeliveryServices"));
        }

        /// <summary>Stores a CFDI in the default file index ("Lucene") kept as the storage keeps a document: its metadata, the XML as the body of its document
        /// and, when given, its status as the upload writes it (appStatus).</summary>
        public string Store(string guid, string uuid, string appStatus = null)
        {
            XmlElement status = new XmlDocument().CreateElement("appStatus");
            status.InnerText = appStatus;
            string cfdi = "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\" Version=\"4.0\" Serie=\"A\" Folio=\"7\" Total=\"116.00\">" +
                "<cfdi:Emisor Rfc=\"AAA010101AAA\" /><cfdi:Complemento><Timbre UUID=\"" + uuid + "\" /></cfdi:Complemento></cfdi:Comprobante>";
            Metadata metadata = new Metadata
            {
                GuidDocument = guid,
                Type = MetadataType.CFDI,
                MetadataApp = new MetadataMetadataApp { Any = appStatus == null ? null : new[] { status } },
                Document = Serializer.GetXMLElement(Serializer.SerializeObject(new Document { Type = DSLCommon.DocumentType.XML, Body = Serializer.GetXMLElement(cfdi) }))
            };
            Storage().IndexFile("Lucene", guid + ".xml", Convert.ToBase64String(Encoding.UTF8.GetBytes(Serializer.SerializeObject(metadata))));
            return cfdi;
        }
    }
}
