/*
 * Wraps a Retenciones document as stored metadata. The typed object lives in _document, and the
 * inherited _metaDocument holds it serialized inside a Document envelope. SetDocument(Metadata)
 * unpacks the envelope into the object, and SetDocumentBody packs the object back using the time
 * zone. Both SetMetadata overloads run SetDocumentBody before hashing and saving. Validation
 * serializes the object and checks it against the schema location read from configuration,
 * optionally with the addenda detached. Failures are logged and rethrown as ExceptionDSL carrying
 * a numeric error code.
 */
using System;
using DSLCommon;
using System.Linq;
using Validator;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Diagnostics;
using DSLCommon.CFDI;
using DSLCommon.Interface;
using SaciEntities.Sessions.Etc;
using DigitalStorage.Interface;
using TimeZone = SaciEntities.Sessions.Etc.TimeZone;

namespace DigitalStorage.Documents {
    /// <summary>
    /// Documento Retenciones
    /// </summary>
    public class DocumentRetenciones : MetadataDocument, IDocument {
        /// <summary>
        /// Typed document. It is replaced wholesale whenever metadata is unpacked, so references
        /// taken earlier through GetComprobante are not updated.
        /// </summary>
        protected Retenciones _document;
        /// <summary>
        /// Schema location passed to ValidaComprobante, read once per instance from the
        /// DigitalStorage AppSettings.
        /// </summary>
        protected readonly string _pathXSD;
        protected readonly TimeZone _timeZone;

        public DocumentRetenciones(string indexName, Guid guidDocument, TimeZone timeZone)
            : base(guidDocument, indexName) {
            _document = new Retenciones();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
        }

        public DocumentRetenciones(string indexName, Guid guidDocument, Retenciones document, TimeZone timeZone)
            : base(guidDocument, indexName) {
            _document = new Retenciones();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            // Looks up the guid in the index. A stored record wins over the document passed in,
            // which is then ignored.
            var documentsFound = _serviceIndex.SearchDocument(indexName, "\"guid:" + guidDocument.ToString() + "\"");
            if (documentsFound.rows.Count() > 0) {
                // A temporary instance built with the first constructor loads the stored record.
                // GetMetadata then reloads it into this instance so that _metaDocument is
                // populated here as well.
                var existing = new DocumentRetenciones(indexName, guidDocument, timeZone);
                SetDocument((Retenciones)existing.GetDocument());
                GetMetadata();
            } else {
                SetDocument(document);
            }
            // Assigned after any loading. The loading path only unpacks metadata and never
            // serializes, so it does not need the time zone.
            _timeZone = timeZone;
        }

        /// <summary>
        /// Returns the in-memory object as it stands, without reloading from the index as
        /// GetDocument does.
        /// </summary>
        public IDocumentBase GetComprobante() {
            return _document;
        }

        public IDocumentBase GetDocument() {
            var retenciones = new Retenciones();
            try {
                // GetMetadata already unpacks the record into _document, and SetDocument then
                // repeats the unpacking from _metaDocument. Any failure here, including the 12103
                // raised by GetMetadata, surfaces as error 12201.
                GetMetadata();
                SetDocument(_metaDocument);
                retenciones = _document;
            } catch (Exception ex) {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace,
                    "ExceptionHandling", 1, 1, TraceEventType.Error, "RetencionesGetDocument", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", ex);
            }
            return retenciones;
        }

        public void SetDocument(Metadata document) {
            try {
                _metaDocument = document;
                // Serialize-then-deserialize round trips convert the stored XML element first into
                // the Document envelope and then its Body into Retenciones.
                var documentBody = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document));
                _document = Serializer.DeserializeObject<Retenciones>(Serializer.SerializeObject(documentBody.Body));
            } catch (Exception ex) {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace,
                    "ExceptionHandling", 1, 1, TraceEventType.Error, "RetencionesSetDocument", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", ex);
            }
        }

        private void SetDocument(Retenciones document) {
            try {
                _document = document;
            } catch (Exception ex) {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace,
                    "ExceptionHandling", 1, 1, TraceEventType.Error, "RetencionesSetDocument", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        public void SetDocumentBody() {
            try {
                // Requires _metaDocument to be set. Builds the envelope from the time-zone-aware
                // serialization, marks it uncompressed and typed Retenciones, then stores it as an
                // XML element on _metaDocument.Document. This is the inverse of
                // SetDocument(Metadata).
                var documentBody = new Document {
                    Body = Serializer.GetXMLElement(SerializeDocument()),
                    Compressed = false,
                    Type = DocumentType.Retenciones
                };
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(documentBody));
            } catch (Exception ex) {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex),
                    "ExceptionHandling", 1, 1, TraceEventType.Error, "RetencionesSetDocumentBody", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        public ValidateXMLResponse ValidateDocument(TimeZone timeZone) {
            string xml = string.Empty;
            xml = FiscalDocumentSerializer.SerializeRetenciones(_document, timeZone);
            // A failed validation is raised as code 12023 with the joined error messages. On
            // success the validated XML is returned in xmlValid.
            ValidateXMLResponse response = new ValidateRetenciones().ValidaComprobante(_document, xml, _pathXSD);
            if (response.HasError) {
                throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage), "12023",
                    new Exception(response.GetErrorMessageFromArray(response.ErrorMessage)));
            }
            response.xmlValid = xml;
            return response;
        }

        public ValidateXMLResponse ValidateDocumentRemoveAddenda(TimeZone timeZone) {
            string xml = string.Empty;
            // The addenda content is kept aside and the addenda detached, so serialization and
            // validation see the document without it.
            var addenda = new RetencionesAddenda();
            if (_document.Addenda != null) {
                addenda.Any = _document.Addenda.Any;
                _document.Addenda = null;
            }
            try {
                xml = FiscalDocumentSerializer.SerializeRetenciones(_document, timeZone);
                // The serialized XML is passed through GetComprobanteXML before being validated
                // and returned.
                xml = FiscalDocumentSerializer.GetComprobanteXML(xml, timeZone);
                // On error this throws, and the addenda is still restored below.
                ValidateXMLResponse response = new ValidateRetenciones().ValidaComprobante(_document, xml, _pathXSD);
                if (response.HasError) {
                    throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage), "12023",
                        new Exception(response.GetErrorMessageFromArray(response.ErrorMessage)));
                }
                response.xmlValid = xml;
                return response;
            } finally {
                if (addenda.Any != null) {
                    _document.Addenda = addenda;
                }
            }
        }

        public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true) {
            // Packs the current _document into the metadata first, so the hash and the saved
            // record reflect it.
            SetDocumentBody();
            string metadataDoc;
            // With the flag set, the given status is recorded as a Status app parameter. With it
            // cleared, the status already in the metadata is left alone.
            if (setStatusFromDb) {
                var statusParam = new MetadataAppParam {
                    AppType = MetadataAppType.Status,
                    ValueProperty = status.ToString()
                };
                SetMetadataApp(statusParam);
            }
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.Retenciones;
            _metaDocument.GuidDocument = GuidDocument.ToString();
            metadataDoc = Serializer.SerializeObject(_metaDocument);
            // Upsert keyed on the guid: an existing record is updated in place, otherwise a new
            // guid.xml file is indexed. Both paths send the metadata base64-encoded.
            var documentsFound = _serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument.ToString() + "\"");
            if (documentsFound.rows.Count() > 0) {
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument.ToString() + "\"", GuidDocument.ToString() + ".xml",
                    Indexer.Implement.Index.etc.Utils.EncodeTo64(metadataDoc));
                return;
            }
            _serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml", Indexer.Implement.Index.etc.Utils.EncodeTo64(metadataDoc));
        }

        public void SetMetadata(string tempPath, bool setStatusFromDb = true) {
            SetDocumentBody();
            string metadataDoc;
            if (setStatusFromDb) {
                // Status comes from the status store instead of a parameter. A missing value, or
                // one not defined in MetadataEstatus, falls back to default(MetadataEstatus), the
                // enum's zero value.
                var documentStatus = new DocumentStatusDS(GuidDocument, _indexName).GetDocumentStatus();
                MetadataEstatus status = default(MetadataEstatus);
                if (documentStatus.Status.HasValue && Enum.IsDefined(typeof(MetadataEstatus), documentStatus.Status.Value)) {
                    status = (MetadataEstatus)documentStatus.Status.Value;
                }
                var statusParam = new MetadataAppParam {
                    AppType = MetadataAppType.Status,
                    ValueProperty = status.ToString()
                };
                SetMetadataApp(statusParam);
            }
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.Retenciones;
            _metaDocument.GuidDocument = GuidDocument.ToString();
            metadataDoc = Serializer.SerializeObject(_metaDocument);
            // Writes guid.xml under tempPath instead of touching the index.
            new Indexer.Implement.Index.Persistence.TextFile(tempPath, _metaDocument.GuidDocument + ".xml").Write(metadataDoc);
        }

        public override Metadata GetMetadata() {
            // After loading, _document is refreshed from the record. Unpacking errors are
            // rewrapped as 12103.
            Metadata metadata = base.GetMetadata();
            try {
                SetDocument(metadata);
            } catch (Exception ex) {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace,
                    "ExceptionHandling", 1, 1, TraceEventType.Error, "RetencionesGetMetadata", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", ex);
            }
            return metadata;
        }

        public string SerializeDocument() {
            // Uses the time zone given to the constructor, whereas the Validate methods take one
            // per call.
            return FiscalDocumentSerializer.SerializeRetenciones(_document, _timeZone);
        }

        public void SetMetadataAppRetenciones(AdditionalRetenciones value) {
            try {
                // A null value is ignored: nothing is added or saved.
                if (value != null) {
                    var appParam = new MetadataAppParam {
                        AppType = MetadataAppType.AdditionalRetenciones,
                        ValueProperty = value
                    };
                    SetMetadataApp(appParam);
                    // Persists immediately through the base class SetMetadata rather than this
                    // class's overloads.
                    base.SetMetadata();
                }
            } catch (Exception ex) {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex),
                    "ExceptionHandling", 1, 1, TraceEventType.Error, "SetMetadataAppRetenciones", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", ex);
            }
        }
    }
}
