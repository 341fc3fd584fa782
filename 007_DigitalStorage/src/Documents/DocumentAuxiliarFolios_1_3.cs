/*
 * Wraps one version 1.3 auxiliary folios report (RepAuxFolSACI_1_3) that is stored as a metadata
 * document in a search index and keyed by its GUID. Loading runs from the index through
 * GetMetadata into SetDocument(Metadata), which unwraps the stored Document envelope and
 * deserializes its Body into _document. Saving runs the other way: SetMetadata calls
 * SetDocumentBody to serialize _document back into _metaDocument, stamps hash, time and type, then
 * updates or creates the index entry. ValidateDocument checks the serialized report using the
 * configured XSD path. Failures are logged under the ExceptionHandling category and rethrown as an
 * ExceptionDSL carrying a numeric code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml;
using DSLCommon;
using DSLCommon.Interface;
using DSLCommon.CFDI;
using Indexer.Implement.Index.etc;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using SaciEntities.Sessions.Etc;
using DigitalStorage.Interface;
using Validator;
using TimeZone = SaciEntities.Sessions.Etc.TimeZone;

namespace DigitalStorage.Documents
{
    public class DocumentAuxiliarFolios_1_3 : MetadataDocument, IDocument
    {
        /// <summary>
        /// The report this object edits; each SetDocument call replaces it wholesale and never
        /// merges fields.
        /// </summary>
        protected RepAuxFolSACI_1_3 _document;
        /// <summary>
        /// XSD location read from the DigitalStorage AppSettings configuration section and handed
        /// to the validator in ValidateDocument.
        /// </summary>
        protected readonly string _pathXSD;

        /// <summary>
        /// Time zone that SerializeDocument uses when it builds the canonical XML; ValidateDocument
        /// takes its own time zone as a parameter instead.
        /// </summary>
        protected readonly TimeZone _timeZone;

        /// <summary>
        /// Scope name passed to StorageTypeList to ask which storage backend the index uses for the
        /// company.
        /// </summary>
        private const string STR_COMPANY = "company";
        private const string STR_SESSION = "session";

        /// <summary>
        /// Starts from an empty report without touching the index; the other constructor builds one
        /// of these just to load an already stored report.
        /// </summary>
        public DocumentAuxiliarFolios_1_3(string indexName, Guid guidDocument, TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new RepAuxFolSACI_1_3();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");

            _timeZone = timeZone;
        }


        /// <summary>
        /// Creates the wrapper for a report that may already be indexed. If the GUID is found, the
        /// SQL backend keeps the supplied document and passes the search rows to
        /// SetMetadata(List&lt;string&gt;), while any other backend loads the stored copy and
        /// ignores the argument. If the GUID is not found, the supplied document is used as given.
        /// </summary>
        public DocumentAuxiliarFolios_1_3(string indexName, Guid guidDocument, RepAuxFolSACI_1_3 document, TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new RepAuxFolSACI_1_3();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");

            // The query is the quoted phrase "guid:<guid>", the same form SetMetadata uses to find
            // the entry it updates.
            var busqueda = _serviceIndex.SearchDocument(indexName, "\"guid:" + guidDocument.ToString() + "\"");

            if (busqueda.rows.Count() > 0)
            {
                // A separate index-free instance does the loading, so this object's report is only
                // set from that instance's result.
                DocumentAuxiliarFolios_1_3 documentBj = new DocumentAuxiliarFolios_1_3(indexName, guidDocument,timeZone);
                if (StorageTypeList.getActualStorageName(_indexName, STR_COMPANY, false) == "SQL")
                {
                    // The supplied report goes through a serialize and deserialize round trip
                    // rather than being assigned directly.
                    _document = Serializer.DeserializeObject<RepAuxFolSACI_1_3>(Serializer.SerializeObject<RepAuxFolSACI_1_3>(document));
                    SetMetadata(busqueda.rows);
                }
                else
                {
                    // Takes the stored report, then refreshes _metaDocument from the index, so on
                    // this path the document argument is discarded.
                    SetDocument((RepAuxFolSACI_1_3)documentBj.GetDocument());
                    GetMetadata();
                }
            }
            else
            {
                SetDocument(document);
            }
            // Assigned after loading; SerializeDocument reads it, so SetDocumentBody and
            // SetMetadata depend on it being set.
            _timeZone = timeZone;
        }

        private void SetMetadata(List<string> data)
        {
        }

        /// <summary>
        /// Get document
        /// </summary>
        public IDocumentBase GetComprobante()
        {
            // Returns the in-memory report as it stands, without reading the index as GetDocument
            // does.
            return _document;
        }

        /// <summary>
        /// Carga el documento XML Auxiliar de Folios
        /// </summary>
        /// <returns> Documento Auxiliar Folios Document</returns>
        public IDocumentBase GetDocument()
        {
            var doc = new RepAuxFolSACI_1_3();
            try
            {

                // GetMetadata fetches the stored metadata and parses it into _document; the report
                // is then parsed again from _metaDocument before being returned.
                GetMetadata();
                SetDocument(_metaDocument);
                doc = _document;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry { Message = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, Categories = { "ExceptionHandling" }, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "DocumentAuxiliarFolios.GetDocument" });
                // Any failure, including the 12103 or 12202 errors raised by the calls above,
                // reaches callers as code 12201 with the inner exception kept.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", ex);
            }
            return doc;
        }

        /// <summary>
        /// Expects a Metadata whose Document element holds a serialized Document envelope whose
        /// Body holds the report XML; both layers are deserialized in turn. _metaDocument is
        /// assigned first, so it keeps the new value even when parsing then fails.
        /// </summary>
        public void SetDocument(Metadata document)
        {
            try
            {
                _metaDocument = document;
                var doc = Serializer.DeserializeObject<Document>(Serializer.SerializeObject<XmlElement>(_metaDocument.Document));
                _document = Serializer.DeserializeObject<RepAuxFolSACI_1_3>(Serializer.SerializeObject(doc.Body));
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
                    Title = "DocumentAuxiliarFolios.SetDocument"
                });
                // Parse failures become code 12202.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", ex);
            }
        }

        /// <param name="document"> Documeto Auxiliar Folios SACI</param>
        private void SetDocument(RepAuxFolSACI_1_3 document)
        {
            // Plain assignment used by the constructor; a null argument is stored as is.
            try
            {
                _document = document;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry
                {
                    Message = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace,
                    Categories = { "ExceptionHandling" },
                    Priority = 1,
                    Severity = System.Diagnostics.TraceEventType.Error,
                    Title = "DocumentAuxiliarFolios.SetDocument"
                });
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
                // This is the inverse of SetDocument(Metadata). The canonical report XML becomes
                // Body, and the Document wrapper becomes _metaDocument.Document.
                Document document = new Document()
                {
                    Body = Serializer.GetXMLElement(SerializeDocument()),
                    Compressed = false,
                    Type = DocumentType.AuxiliarFolios
                };
                // Overwrites any earlier envelope, so _metaDocument must already hold a Metadata
                // instance before this runs.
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
                    Title = "DocumentAuxiliarFlios.SetDocumentBody"
                });
                // Uses code 12203, the same code as the private SetDocument.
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
            // Serialized with the caller's time zone rather than _timeZone; this same XML is
            // validated and returned.
            xmlComprobante = FiscalDocumentSerializer.SerializeAuxiliarFolios_1_3(_document, timeZone);

            var validateService = new ValidateAuxiliarFolios_1_3();
            // The validator receives both the report object and its serialized XML, along with the
            // configured XSD path.
            var result = validateService.ValidaComprobante(_document, xmlComprobante, _pathXSD);
            //Se arroja execpcion si existen errores
            if (result.HasError)
            {
                // Errors are joined into one message and thrown with code 12023 instead of being
                // returned.
                throw new ExceptionDSL(result.GetErrorMessageFromArray(result.ErrorMessage), "12023", new Exception(result.GetErrorMessageFromArray(result.ErrorMessage)));
            }
            // A result that reaches this point passed validation, and it carries the XML that was
            // checked in xmlValid.
            result.xmlValid = xmlComprobante;
            return result;
        }


        /// <summary>
        /// Almcena documento en el indice con la metadata necesaria, como Estatus de documento
        /// </summary>
        /// <param name="status"></param>
        public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true)
        {
            // The body is rebuilt first so that the hash and the serialized metadata below reflect
            // the current _document.
            SetDocumentBody();
            // When false, no Status entry is added and the status argument is ignored.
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

            // The timestamp is local time from DateTime.Now, not UTC.
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.Document;
            _metaDocument.GuidDocument = GuidDocument.ToString();

            var metadata = Serializer.SerializeObject(_metaDocument);


            // Upsert keyed on the GUID: an existing entry is replaced through the same quoted
            // query, otherwise a new file named "<guid>.xml" is indexed; either way the metadata
            // XML is sent Base64-encoded.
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

        /// <summary>
        /// Obtiene el documento del indice con la información más actual utilizando los servicios de indexer
        /// </summary>
        /// <returns> Metadata</returns>
        public override Metadata GetMetadata()
        {
            // base.GetMetadata sits outside the try, so its own exceptions reach callers
            // unwrapped; only parse failures become code 12103.
            Metadata metadata = base.GetMetadata();
            try
            {
                SetDocument(metadata);
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry
                {
                    Message = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace,
                    Categories = { "ExceptionHandling" },
                    Priority = 1,
                    Severity = System.Diagnostics.TraceEventType.Error,
                    Title = "DocumentAuxiliarFolios.GetMetadata"
                });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", ex);
            }
            return metadata;
        }


        /// <summary>
        ///     Obtiene la representación de canonica del Auxiliar de folios el archivo ya esta cargado en el documento, este método es publico para poder obtenerlo sin guardar
        /// </summary>
        public string SerializeDocument()
        {
            // Uses the constructor's time zone, so this output can differ from the XML
            // ValidateDocument builds with another zone.
            return FiscalDocumentSerializer.SerializeAuxiliarFolios_1_3(_document, _timeZone);
        }


        /// <summary>
        /// Método usado para guardar el documento additional accounting
        /// </summary>
        /// <param name="value"></param>
        public void SetMetadataAppAccounting(AdditionalAccounting value)
        {
            try
            {
                // A null value is ignored: nothing is added or saved and no error is raised.
                if (value != null)
                {
                    MetadataAppParam app = new MetadataAppParam()
                    {
                        AppType = MetadataAppType.AdditionalAccounting,
                        ValueProperty = value,
                    };

                    SetMetadataApp(app);
                    // Persists the metadata once the AdditionalAccounting entry is added; a
                    // failure in either step becomes code 12109.
                    SetMetadata();
                }
            }
            catch (Exception ex)
            {
                string m = ex.Message;
                m = m + " | ";
                Logger.Write(new LogEntry { Message = DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex), Categories = { "ExceptionHandling" }, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "SetMetadataAppAccounting" });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", ex);
            }
        }
    }
}
