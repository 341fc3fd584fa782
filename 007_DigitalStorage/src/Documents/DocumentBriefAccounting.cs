/*
 * Wraps one Balanza_1_1 trial balance that is stored as a metadata document in a search index
 * under its GUID. GetMetadata pulls the stored Metadata, and SetDocument(Metadata) unwraps its
 * Document envelope into _document. SetMetadata runs the other way: it serializes _document back
 * through SetDocumentBody, stamps hash, time and the BalanzaComprobacion type, then updates or
 * creates the index entry. ValidateDocument checks the serialized balance using the configured XSD
 * path. SetMetadataAppAccounting chooses how to save accounting data from the company's storage
 * backend name.
 */
using System;
using System.Linq;
using System.Web;
using System.Xml;
using DigitalStorage.Interface;
using DSLCommon;
using DSLCommon.CFDI;
using DSLCommon.Interface;
using Indexer.Implement.Index.etc;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using SaciEntities.Sessions.Etc;
using Validator;
using TimeZone = SaciEntities.Sessions.Etc.TimeZone;

namespace DigitalStorage.Documents
{
    public class DocumentBriefAccounting : MetadataDocument, IDocument
    {
        /// <summary>
        /// The balance this object edits; each SetDocument call replaces it wholesale.
        /// </summary>
        protected Balanza_1_1 _document;
        /// <summary>
        /// XSD location from the DigitalStorage AppSettings configuration section, used only by
        /// ValidateDocument.
        /// </summary>
        protected readonly string _pathXSD;

        /// <summary>
        /// Time zone that SerializeDocument applies when it builds the canonical XML.
        /// </summary>
        protected readonly TimeZone _timeZone;

        /// <summary>
        /// Scope name passed to StorageTypeList when choosing the save path in
        /// SetMetadataAppAccounting.
        /// </summary>
        private const string STR_COMPANY = "company";
        private const string STR_SESSION = "session";

        /// <summary>
        /// Starts from an empty balance without querying the index; the other constructor uses this
        /// form to load a stored balance.
        /// </summary>
        public DocumentBriefAccounting(string indexName, Guid guidDocument, TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new Balanza_1_1();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");

            _timeZone = timeZone;
        }

        /// <summary>
        /// If the GUID is already indexed, the stored balance always replaces the supplied one,
        /// whatever the backend; only a new GUID keeps the document argument.
        /// </summary>
        public DocumentBriefAccounting(string indexName, Guid guidDocument, Balanza_1_1 document, TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new Balanza_1_1();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");

            // The quoted "guid:<guid>" phrase query is the same one SetMetadata uses for its
            // upsert.
            if (_serviceIndex.SearchDocument(indexName, "\"guid:" + guidDocument.ToString() + "\"").rows.Count() > 0)
            {
                // A separate instance loads the stored balance, so this object's report is only
                // set from that instance's result.
                DocumentBriefAccounting documentBj = new DocumentBriefAccounting(indexName, guidDocument, timeZone);
                SetDocument((Balanza_1_1)documentBj.GetDocument());
                // Refreshes _metaDocument from the index, so it matches the stored entry before
                // any later save.
                GetMetadata();
            }
            else
            {
                SetDocument(document);
            }
            // Assigned after loading; SerializeDocument and therefore SetDocumentBody and
            // SetMetadata read it.
            _timeZone = timeZone;
        }


        /// <summary>
        /// Get document
        /// </summary>
        public IDocumentBase GetComprobante()
        {
            // Returns the in-memory balance without reading the index.
            return _document;
        }

     

        /// <summary>
        /// Carga el documento XML Balanza de Comprobacion
        /// </summary>
        /// <returns> Documento Balanza de Comprobacion</returns>
        public IDocumentBase GetDocument()
        {
            var doc = new Balanza_1_1();
            try
            {
                // GetMetadata already parses the stored metadata into _document; the balance is
                // then parsed again from _metaDocument before being returned.
                GetMetadata();
                SetDocument(_metaDocument);
                doc = _document;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry { Message = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, Categories = { "ExceptionHandling" }, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "DocumentBriefAccountingGetDocument" });
                // Any failure, including the 12103 or 12202 errors raised by the calls above,
                // reaches callers as code 12201.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", ex);
            }
            return doc;
        }

        /// <summary>
        /// Unwraps two layers: _metaDocument.Document holds a serialized Document envelope, and its
        /// Body holds the Balanza_1_1 XML. _metaDocument is assigned before parsing, so it keeps
        /// the new value even when parsing fails.
        /// </summary>
        public void SetDocument(Metadata document)
        {
            try
            {
                _metaDocument = document;
                var doc = Serializer.DeserializeObject<Document>(Serializer.SerializeObject<XmlElement>(_metaDocument.Document));
                _document = Serializer.DeserializeObject<Balanza_1_1>(Serializer.SerializeObject(doc.Body));
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry
                {
                    Message = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex) +
                        " || " + ex.StackTrace,
                    Categories = { "ExceptionHandling" },
                    Priority = 1,
                    Severity = System.Diagnostics.TraceEventType.Error,
                    Title = "DocumentBriefAccountingSetDocument"
                });
                // Parse failures become code 12202.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", ex);
            }
        }

        /// <param name="document"> Documeto Balanza Comprobacion</param>
        private void SetDocument(Balanza_1_1 document)
        {
            // Plain assignment used by the constructor; a null argument is stored as is.
            try
            {
                _document = document;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry { Message = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, Categories = { "ExceptionHandling" }, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "DocumentBriefAccountingSetDocument" });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Coloca el documento en sin envolver en el elemento body de document
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
                // The inverse of SetDocument(Metadata): the canonical balance XML becomes Body,
                // and the serialized envelope becomes _metaDocument.Document.
                Document document = new Document()
                {
                    Body = Serializer.GetXMLElement(SerializeDocument()),
                    Compressed = false,
                    Type = DocumentType.BrieAccounting
                };
                // Overwrites any earlier envelope, so _metaDocument must already hold a Metadata
                // instance.
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject<Document>(document));
            }
            catch (Exception ex)
            {
                string m = ex.Message;
                m = m + " | ";
                Logger.Write(new LogEntry
                {
                    Message = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex),
                    Categories = { "ExceptionHandling" },
                    Priority = 1,
                    Severity = System.Diagnostics.TraceEventType.Error,
                    Title = "DocumentBriefAccountingSetDocumentBody"
                });
                // Uses code 12203, shared with the private SetDocument.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Valida el documento en bae al SAT
        /// </summary>
        /// <param name="timeZone"></param>
        public ValidateXMLResponse ValidateDocument(TimeZone timeZone)
        {
            string xmlComprobante = string.Empty;
            // Serialized with the caller's time zone, not _timeZone; this exact XML is validated
            // and returned.
            xmlComprobante = FiscalDocumentSerializer.SerializeBriefAccounting(_document, timeZone);

            var validateService = new ValidateBriefAccounting();
            var result = validateService.ValidaComprobante(_document, xmlComprobante, _pathXSD);
            //Se arroja execpcion si existen errores
            if (result.HasError)
            {
                // Errors are joined into one message and thrown with code 12023 rather than
                // returned.
                throw new ExceptionDSL(result.GetErrorMessageFromArray(result.ErrorMessage), "12023",new Exception(result.GetErrorMessageFromArray(result.ErrorMessage)));
            }
            // On success, callers receive the validated XML in xmlValid.
            result.xmlValid = xmlComprobante;
            return result;
        }


        /// <summary>
        /// Almcena documento en el indice con la metadata necesaria, como Estatus de documento
        /// </summary>
        /// <param name="status"></param>
        public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true)
        {
            // The body is rebuilt first so the hash and serialized metadata match the current
            // balance.
            SetDocumentBody();
            // When false, no Status entry is added and status is ignored.
            if (setStatusFromDb)
            {
                MetadataEstatus status_ = MetadataEstatus.Creado;

                status_ = status;

                MetadataAppParam app = new MetadataAppParam()
                {
                    AppType = MetadataAppType.Status,
                    ValueProperty = status_.ToString(),
                };

                SetMetadataApp(app);
            }

            // The entry is typed BalanzaComprobacion and timestamped with local time.
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.BalanzaComprobacion;
            _metaDocument.GuidDocument = GuidDocument.ToString();

            var metadata = Serializer.SerializeObject(_metaDocument);


            // Upsert keyed on the GUID: an existing entry is replaced, otherwise "<guid>.xml" is
            // indexed; the metadata XML is sent Base64-encoded either way.
            var search = _serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument.ToString() + "\"");
            if (search.rows.Count() > 0)
            {
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument.ToString() + "\"", GuidDocument.ToString() + ".xml", Utils.EncodeTo64(metadata));
            }
            else
            {
                _serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml", Utils.EncodeTo64(metadata));
            }
        }

        /// <param name="additionalAccounting"></param>
        public void SetMetadataAppAccounting(AdditionalAccounting additionalAccounting)
        {
            try
            {
                // A null argument is ignored without saving or raising an error.
                if (additionalAccounting != null)
                {
                    MetadataAppParam app = new MetadataAppParam()
                    {
                        AppType = MetadataAppType.AdditionalAccounting,
                        ValueProperty = additionalAccounting,
                    };

                    SetMetadataApp(app);
                    // On the Lucene backend the whole metadata is rewritten through SetMetadata();
                    // any other backend stores just this one app entry through
                    // DigitalStorage.SetMetadataAppWOSession, passing the string form of
                    // app.Value.
                    if (StorageTypeList.getActualStorageName(_indexName, STR_COMPANY, false).Equals("Lucene"))
                    {
                        SetMetadata();
                    }
                    else
                    {
                        DigitalStorage documentD = new DigitalStorage();
                        documentD.SetMetadataAppWOSession(_indexName, GuidDocument.ToString(), app.AppType, app.Value.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                string m = ex.Message;
                m = m + " | ";
                Logger.Write(new LogEntry { Message = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex), Categories = { "ExceptionHandling" }, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "SetMetadataAppAccounting" });
                // Failures in either save path become code 12109.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", ex);
            }
        }

        /// <summary>
        /// Obtiene el documento del indice con la información más actual utilizando los servicios de indexer
        /// </summary>
        /// <returns> Metadata</returns>
        public override Metadata GetMetadata()
        {
            // Exceptions from base.GetMetadata propagate unwrapped; only parse failures become
            // code 12103.
            Metadata metadata = base.GetMetadata();
            try
            {
                SetDocument(metadata);
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry { Message = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, Categories = { "ExceptionHandling" }, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "DocumentBriefAccountingGetMetadata" });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", ex);
            }
            return metadata;
        }


        /// <summary>
        ///     Obtiene la representación de canonica de la Balanza de Comprobacion el archivo ya esta cargado en el documento, este método es publico para poder obtenerlo sin guardar
        /// </summary>
        public string SerializeDocument()
        {
            // Uses the constructor's time zone, so its output can differ from ValidateDocument's
            // XML when that method is called with another zone.
            return FiscalDocumentSerializer.SerializeBriefAccounting(_document, _timeZone);
        }
    }
}
