using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml;
using DSLCommon;
using DSLCommon.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SaciEntities.Sessions;
using SaciEntities.Sessions.Etc;
using TorvoTo.ConfigurationServices;
using TorvoTo.DigitalStorageServices;
using TorvoTo.FiscalServices;
using TorvoTo.SessionsServices;
using UploadValidations.Utilities;
using MetadataType = TorvoTo.FiscalServices.MetadataType;

namespace FiscalServices
{
    /// <summary>
    /// SACi's fiscal service: the upload queue of the web pages (each CFDI validated with 066 and the valid ones
    /// kept in the digital storage of the session's company, 007), the validation kept with each document, the
    /// original strings of a stored CFDI and the state of the SAT lists that the validation searches.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class StampService : IStampService
    {
        /// <summary>The session of the session service under which each queue leaves its result list.</summary>
        public const string QUEUE_SESSION = "Queue";

        /// <summary>The application element of a document's metadata that keeps its validation (JSON of ValidationDocument).</summary>
        public const string VALIDATION_APP = "ValidationStatus";

        private readonly ConcurrentDictionary<string, UploadQueue> queues = new ConcurrentDictionary<string, UploadQueue>();

        /// <summary>
        /// Reads the list of documents that the site wrote at objectPath (List of UploadDocument, each file
        /// compressed), starts its queue and returns the queue's guid.
        /// </summary>
        public string SetDocuments_web(string guidSession, string objectPath, int isIssued, MetadataChargingProcess metaData)
        {
            ObSession session = SessionLoad(guidSession);
            List<UploadDocument> documents = new FileUtils("", objectPath).ReadBinaryFile<List<UploadDocument>>();
            File.Delete(objectPath);

            UploadQueue queue = new UploadQueue(Guid.NewGuid().ToString(), session.ControlTagSaci, isIssued, metaData, documents);
            queues[queue.GuidQueue] = queue;
            queue.Start();
            return queue.GuidQueue;
        }

        /// <summary>The queue's progress, or null for a queue that this service does not know.</summary>
        public QueueProgress GetProgressSetDocuments(string guidSession, string guidQueue)
        {
            UploadQueue queue;
            return queues.TryGetValue(guidQueue ?? string.Empty, out queue) ? queue.Progress() : null;
        }

        /// <summary>
        /// The queue's closing answer: once its work is over (its result list is then in the session service),
        /// how many documents were kept and how many were refused.
        /// </summary>
        public SetDocuments_outResponse SetDocuments_out(SetDocuments_outRequest request)
        {
            UploadQueue queue;
            if (!queues.TryGetValue(request.guidQueue ?? string.Empty, out queue))
            {
                throw new FaultException("No existe la cola de carga " + request.guidQueue);
            }
            return new SetDocuments_outResponse(queue.Close());
        }

        public ValidationDocument GetValidationDocument(string guidSession, string guidDocument)
        {
            string validation = StoredValidation(SessionLoad(guidSession), guidDocument);
            return string.IsNullOrEmpty(validation) ? null : JsonConvert.DeserializeObject<ValidationDocument>(validation);
        }

        public bool HasValidationDocument(string guidSession, string guidDocument)
        {
            return !string.IsNullOrEmpty(StoredValidation(SessionLoad(guidSession), guidDocument));
        }

        /// <summary>
        /// The original string of a CFDI of the session's company, with the XSLT of the validation (Fiscal
        /// PathXSLT): CFD33cadena that of the comprobante, CFD33cadClient that of its timbre fiscal digital.
        /// </summary>
        public string GetOriginalString(string guidSession, string guidDocument, MetadataType documentType)
        {
            ObSession session = SessionLoad(guidSession);
            string xml = new DigitalStorageClient().GetXMLString(session.ControlTagSaci.GuidDSL, guidDocument);
            string pathXslt = (string)new ConfigurationClient().GetValue("Fiscal", "AppSettings", "PathXSLT");

            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            switch (documentType)
            {
                case MetadataType.CFD33cadena:
                    return ComprobanteXML.GetCadenaOriginal(pathXslt, xml, document.DocumentElement.GetAttribute("Version"), DSLCommon.MetadataType.CFDI);
                case MetadataType.CFD33cadClient:
                    XmlElement timbre = document.GetElementsByTagName("TimbreFiscalDigital", "http://www.sat.gob.mx/TimbreFiscalDigital").OfType<XmlElement>().FirstOrDefault();
                    if (timbre == null)
                    {
                        throw new FaultException("El documento " + guidDocument + " no tiene timbre fiscal digital");
                    }
                    return ComprobanteXML.generaCadenaOriginal(pathXslt + "cadenaoriginal_TFD_" + timbre.GetAttribute("Version").Replace('.', '_') + ".xslt", timbre.OuterXml);
                default:
                    throw new FaultException("No se genera la cadena original de un documento de tipo " + documentType);
            }
        }

        /// <summary>
        /// A SAT list that the validation searches ("CSD" the certificates, "FoliosCFD" the folios) is an index
        /// of the digital storage: "Posible daño en Indice" while it does not exist, else its state.
        /// PorcentAutoDownload is -1: no download of the list runs in this service.
        /// </summary>
        public InformationList getStatusMetadataInfo(string NameList)
        {
            InformationList information = new InformationList
            {
                IndexName = NameList,
                IndexAlias = NameList == "CSD" ? "Certificados de sello digital (CSD)" : NameList == "FoliosCFD" ? "Folios autorizados CFD" : NameList,
                PorcentAutoDownload = -1
            };
            DigitalStorageClient storage = new DigitalStorageClient();
            if (!storage.IndexExists(NameList))
            {
                information.StatusIndex = "Posible daño en Indice";
                return information;
            }
            TorvoTo.DigitalStorageServices.Index index = storage.GetIndexInfo(NameList);
            information.StatusIndex = "Actualizado";
            information.TimeStamp = index.timeStamp;
            information.InfomationUpdate = index.numDocs + " registros";
            return information;
        }

        /// <summary>
        /// The SAT lists are downloaded from the SAT's site, which this server does not reach: the call is
        /// refused, and the page says to load the list's file (CerList).
        /// </summary>
        public void startDownloadList(string NameList)
        {
            throw new FaultException("La descarga del listado " + NameList + " desde el SAT no está disponible en este servidor; cargue el archivo del listado.");
        }

        /// <summary>The ObSession that the session service keeps for the session (its company and RFC).</summary>
        internal static ObSession SessionLoad(string guidSession)
        {
            ObSession session = null;
            try
            {
                session = new SessionServicesClient().GetValueObSession(new Session { guid = guidSession }, "ObSession");
            }
            catch (Exception ex)
            {
                throw new FaultException(DSLErrorHandler.DSLErrorConvert("12401").SaciMessage + " : " + ex.Message);
            }
            if (session == null || session.ControlTagSaci == null || string.IsNullOrEmpty(session.ControlTagSaci.GuidDSL))
            {
                throw new FaultException(DSLErrorHandler.DSLErrorConvert("12401").SaciMessage);
            }
            return session;
        }

        /// <summary>The validation kept in the metadata of a stored document, or null (also for no document: the index takes "guid:" for every document).</summary>
        private static string StoredValidation(ObSession session, string guidDocument)
        {
            if (string.IsNullOrEmpty(guidDocument))
            {
                return null;
            }
            QueryViewerRows found = new DigitalStorageClient().SearchDocumentMultiReturn(session.ControlTagSaci.GuidDSL, "\"guid:" + guidDocument + "\"", "", false);
            foreach (string row in found.rows ?? new string[0])
            {
                JToken term = JArray.Parse(row).FirstOrDefault(t => (string)t["Name"] == VALIDATION_APP);
                if (term != null)
                {
                    return (string)term["Value"];
                }
            }
            return null;
        }
    }
}
