using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using DSLCommon;
using Newtonsoft.Json;
using SaciEntities.Sessions;
using SaciEntities.Sessions.Etc;
using TorvoTo.DigitalStorageServices;
using TorvoTo.FiscalServices;
using TorvoTo.SessionsServices;
using UploadValidations;
using ValidationResult = TorvoTo.FiscalServices.ValidationResult;
using ValidationItemResult = TorvoTo.FiscalServices.ValidationItemResult;
using TypeValidationResult = TorvoTo.FiscalServices.TypeValidationResult;
using Metadata = DSLCommon.Metadata;
using MetadataMetadataApp = DSLCommon.MetadataMetadataApp;
using Document = DSLCommon.Document;
using DocumentType = DSLCommon.DocumentType;

namespace FiscalServices
{
    /// <summary>
    /// One upload of the web pages, worked in the background: each document is validated as a received CFDI
    /// (or, with isIssued, an issued one) with 066 as the storage REST service runs it (Validate, then
    /// compareWithRules; valid when no rule ends in Error), and each valid one is kept in the company's digital
    /// storage (007 IndexFile) with the metadata that the viewer filters on and its validation. At the end the
    /// list of ValidationDocument goes, as JSON, to the session service (session "Queue", key = the queue's
    /// guid), where the site reads it in chunks.
    /// </summary>
    internal class UploadQueue
    {
        public string GuidQueue { get; private set; }

        private readonly ControlTagSaci company;
        private readonly int isIssued;
        private readonly MetadataChargingProcess metaData;
        private readonly List<UploadDocument> documents;
        private readonly List<ValidationDocument> results = new List<ValidationDocument>();
        private Task work;
        private volatile int processed;
        private volatile bool finished;
        private volatile string message = "En espera";

        public UploadQueue(string guidQueue, ControlTagSaci company, int isIssued, MetadataChargingProcess metaData, List<UploadDocument> documents)
        {
            GuidQueue = guidQueue;
            this.company = company;
            this.isIssued = isIssued;
            this.metaData = metaData;
            this.documents = documents;
        }

        public void Start()
        {
            work = Task.Run(() => Work());
        }

        /// <summary>100 % only once the result list is in the session service.</summary>
        public QueueProgress Progress()
        {
            return new QueueProgress
            {
                GuidQueue = GuidQueue,
                Message = message,
                Percentage = finished ? 100 : documents.Count == 0 ? 0 : Math.Min(99, processed * 100 / documents.Count)
            };
        }

        /// <summary>Waits for the work to end and answers how it ended.</summary>
        public string Close()
        {
            work.Wait();
            return message;
        }

        private void Work()
        {
            try
            {
                foreach (UploadDocument document in documents)
                {
                    message = "Procesando " + document.fileName + " (" + (processed + 1) + " de " + documents.Count + ")";
                    results.Add(Process(document));
                    processed++;
                }
                int valid = results.Count(r => r.IsValid);
                message = "Carga finalizada: " + valid + " documentos almacenados, " + (results.Count - valid) + " con errores.";
            }
            catch (Exception ex)
            {
                message = "La carga se interrumpió: " + ex.Message;
            }
            finally
            {
                try
                {
                    new SessionServicesClient().SetValue(new Session { guid = StampService.QUEUE_SESSION }, GuidQueue, SerializeString(JsonConvert.SerializeObject(results)));
                }
                catch (Exception ex)
                {
                    message = "No fue posible guardar el resultado de la carga: " + ex.Message;
                }
                finished = true;
            }
        }

        /// <summary>Validates one document and keeps it when it is valid.</summary>
        private ValidationDocument Process(UploadDocument document)
        {
            ValidationDocument validation = new ValidationDocument
            {
                FileName = document.fileName,
                GuidDocument = string.IsNullOrEmpty(document.guidDocument) ? Guid.NewGuid().ToString() : document.guidDocument
            };
            try
            {
                byte[] file = Serializer.Decompress(document.fileCompressed);
                ValidateReception reception = new ValidateReception();
                UploadValidations.Entities.ValidationResult checkedResult = reception.compareWithRules(reception.Validate(Convert.ToBase64String(file), company.Rfc, false, isIssued));
                UploadValidations.Entities.ValidationItemResult[] items = checkedResult.ValidationItemResult ?? new UploadValidations.Entities.ValidationItemResult[0];

                validation.IsValid = items.All(i => i.validationResult != UploadValidations.Entities.TypeValidationResult.Error);
                validation.Result = new[]
                {
                    new ValidationResult
                    {
                        IsValid = validation.IsValid,
                        RFCIssuer = checkedResult.RFCIssuer,
                        DateIssue = checkedResult.DateIssue,
                        Serial = checkedResult.Serial,
                        Number = checkedResult.Number,
                        ValidationItemResult = items.Select(i => new ValidationItemResult
                        {
                            codeValidation = i.codeValidation,
                            descriptionValidation = i.descriptionValidation,
                            validationResult = ResultType(i.validationResult),
                            descriptionResult = i.descriptionResult
                        }).ToArray()
                    }
                };
                if (validation.IsValid)
                {
                    Store(validation, Encoding.UTF8.GetString(file).TrimStart('\uFEFF'));
                }
            }
            catch (Exception ex)
            {
                validation.IsValid = false;
                validation.Result = new[]
                {
                    new ValidationResult
                    {
                        ValidationItemResult = new[]
                        {
                            new ValidationItemResult { descriptionValidation = "El documento no pudo procesarse", validationResult = TypeValidationResult.Error, descriptionResult = ex.Message }
                        }
                    }
                };
            }
            return validation;
        }

        /// <summary>
        /// The document goes to the company's storage as the storage keeps it: its metadata with the XML as the
        /// body of its document, and as application data its status (appStatus: Recibido, or Timbrado for an
        /// issued CFDI), the upload's data (referencia, observaciones, usuarioresponsable, proceso) and its
        /// validation, also as the index's "estado validacion" (OK or Error) that the viewer's rows and filter read.
        /// </summary>
        private void Store(ValidationDocument validation, string xml)
        {
            XmlElement body = Serializer.GetXMLElement(xml);
            List<XmlElement> applications = new List<XmlElement>();
            XmlDocument owner = new XmlDocument();
            Action<string, string> application = (name, value) =>
            {
                if (!string.IsNullOrEmpty(value))
                {
                    XmlElement element = owner.CreateElement(name);
                    element.InnerText = value;
                    applications.Add(element);
                }
            };
            application("appStatus", (isIssued == 1 ? UploadDocumentStatus.Timbrado : UploadDocumentStatus.Recibido).ToString());
            if (metaData != null)
            {
                application("referencia", metaData.Referencia);
                application("observaciones", metaData.Observaciones);
                application("usuarioresponsable", metaData.Responsable);
                application("proceso", metaData.Proceso);
            }
            application(StampService.VALIDATION_APP, JsonConvert.SerializeObject(validation));
            application(XmlConvert.EncodeLocalName("estado validacion"), validation.IsValid ? "OK" : "Error");

            Metadata metadata = new Metadata
            {
                GuidDocument = validation.GuidDocument,
                Type = Util.ClassifiedDocument(xml),
                Hash = Util.GetHashCodeFromString(Serializer.SerializeObject<XmlElement>(body)),
                Document = Serializer.GetXMLElement(Serializer.SerializeObject(new Document { Type = DocumentType.XML, Body = body })),
                MetadataApp = new MetadataMetadataApp { Any = applications.ToArray() }
            };
            new DigitalStorageClient().IndexFile(company.GuidDSL, validation.GuidDocument + ".xml",
                Convert.ToBase64String(Encoding.UTF8.GetBytes(Serializer.SerializeObject(metadata))));
        }

        /// <summary>066's result as 046's client knows it; NotValidated, which it lacks, reads as NA.</summary>
        private static TypeValidationResult ResultType(UploadValidations.Entities.TypeValidationResult result)
        {
            TypeValidationResult type;
            return Enum.TryParse(result.ToString(), out type) ? type : TypeValidationResult.NA;
        }

        /// <summary>The text as the site reads it back (DataContractSerializer of a string).</summary>
        private static string SerializeString(string value)
        {
            using (StringWriter text = new StringWriter())
            {
                using (XmlTextWriter writer = new XmlTextWriter(text))
                {
                    new DataContractSerializer(typeof(string)).WriteObject(writer, value);
                }
                return text.ToString();
            }
        }
    }
}
