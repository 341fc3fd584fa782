/*
 * Wraps a version 1.3 accounting-entries document (PolizasSACI_1_3) and converts it to and from
 * the metadata record kept in a search index. To load, GetDocument calls the overridden
 * GetMetadata, which fetches the record from the base class and unpacks it through
 * SetDocument(Metadata): the record's Document element is read as an envelope, and the envelope's
 * Body is read as the typed document. To save, SetMetadata writes the typed document back into the
 * envelope through SetDocumentBody and may record a status. It then stamps hash, time, type and
 * guid, and stores the record Base64-encoded, either updating the entry keyed by the guid or
 * creating one. Failures are logged and rethrown as ExceptionDSL with a numeric code.
 */
using DSLCommon;
using DSLCommon.CFDI;
using DSLCommon.Interface;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using SaciEntities.Sessions.Etc;
using System;
using System.Linq;
using System.Text;
using System.Xml;
using TimeZone = SaciEntities.Sessions.Etc.TimeZone;

namespace StorageBaseEntities
{
    public class DocumentAccounting_1_3 : MetadataDocument, IDocument
    {
        /// <summary>
        /// Current typed document. The SetDocument overloads replace it; GetComprobante,
        /// ValidateDocument and SerializeDocument read it.
        /// </summary>
        protected PolizasSACI_1_3 _document;
        /// <summary>
        /// Schema folder, read once from the "PathXSD" setting in the
        /// "DigitalStorage"/"AppSettings" section and handed to the validator.
        /// </summary>
        protected readonly string _pathXSD;
        /// <summary>
        /// Time zone used by SerializeDocument, and therefore by SetDocumentBody and SetMetadata;
        /// ValidateDocument uses the time zone passed to it instead.
        /// </summary>
        protected readonly TimeZone _timeZone;
        /// <summary>
        /// Starts from an empty document; real content arrives later through GetDocument,
        /// GetMetadata or SetDocument(Metadata).
        /// </summary>
        public DocumentAccounting_1_3(string indexName, Guid guidDocument, TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new PolizasSACI_1_3();

            _pathXSD = _config.GetValue("DigitalStorage", "AppSettings", "PathXSD").ToString();
            _timeZone = timeZone;
        }

        /// <summary>
        /// The supplied document replaces the empty placeholder through the private overload, which
        /// is chosen because the argument's static type is PolizasSACI_1_3.
        /// </summary>
        public DocumentAccounting_1_3(string indexName, Guid guidDocument, PolizasSACI_1_3 document, TimeZone timeZone) : base(guidDocument, indexName)
        {
            _document = new PolizasSACI_1_3();

            _pathXSD = _config.GetValue("DigitalStorage", "AppSettings", "PathXSD").ToString();
            _timeZone = timeZone;
            SetDocument(document);
        }

        #region private metohds
        /// <summary>
        /// UTF-8 bytes, then Base64, so the index receives ASCII text; for example "ab" gives bytes
        /// 0x61 0x62 and returns "YWI=".
        /// </summary>
        private string EncodeTo64(string toEncode)
        {
            byte[] toEncodeAsBytes = new UTF8Encoding().GetBytes(toEncode);
            string returnValue = Convert.ToBase64String(toEncodeAsBytes);
            return returnValue;
        }
        #endregion

        #region Interface IDocument Members
        /// <summary>
        /// Returns the field as it stands, without reading storage, unlike GetDocument.
        /// </summary>
        public IDocumentBase GetComprobante()
        {
            return _document;
        }
        /// <summary>
        /// Gets the document.
        /// </summary>
        /// <returns></returns>
        public IDocumentBase GetDocument()
        {
            PolizasSACI_1_3 document = new PolizasSACI_1_3();
            try
            {
                // The override fetches the record and unpacks it. Its SetDocument call also
                // assigns _metaDocument, so the next line unpacks that same fetched record.
                GetMetadata();
                SetDocument(_metaDocument);
                document = _document;
            }
            catch (Exception ex)
            {
                // Detail message and stack trace are joined with " || " for the log; the caller
                // gets code 12201 with the original exception as inner.
                string jsonMetadata = DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace;

                Logger.Write(new LogEntry { Message = jsonMetadata, Categories = { "ExceptionHandling" }, EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "DocumentAccountingGetDocument" });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", ex);
            }

            return document;
        }

        /// <summary>
        /// Sets the document.
        /// </summary>
        /// <param name="document">The document.</param>
        public void SetDocument(Metadata document)
        {
            try
            {
                _metaDocument = document;
                // Two serialize/deserialize round trips: the record's Document becomes a Document
                // envelope, then the envelope's Body becomes PolizasSACI_1_3. _metaDocument is
                // assigned before parsing, so if parsing throws, it already holds the new record
                // while _document keeps its previous value.
                Document iDDField = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document));
                _document = Serializer.DeserializeObject<PolizasSACI_1_3>(Serializer.SerializeObject(iDDField.Body));
            }
            catch (Exception ex)
            {
                string jsonMetadata = DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace; 

                Logger.Write(new LogEntry { Message = jsonMetadata, Categories = { "ExceptionHandling" }, EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "DocumentAccountingSetDocument" });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", ex);
            }
        }
        private void SetDocument(PolizasSACI_1_3 document)
        {
            try
            {
                _document = document;
            }
            catch (Exception ex)
            {
                string jsonMetadata = DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace;

                Logger.Write(new LogEntry { Message = jsonMetadata, Categories = { "ExceptionHandling" }, EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "DocumentAccountingSetDocument" });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }
        public void SetDocumentBody()
        {
            try
            {
                // Reverse of SetDocument(Metadata): the document is serialized with _timeZone and
                // wrapped as an uncompressed XML body, and the serialized envelope becomes the
                // record's Document element. A null _metaDocument ends here as error 12203.
                Document iDDField = new Document { Body = Serializer.GetXMLElement(SerializeDocument()), Compressed = false, Type = DocumentType.XML };
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(iDDField));
            }
            catch (Exception ex)
            {
                var errorLog = DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry { Message = errorLog, Categories = { "ExceptionHandling" }, EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "DocumentAccountingSetDocumentBody" });
                // Shares code 12203 with the private SetDocument overload; only the log title
                // tells the two apart.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }
        public ValidateXMLResponse ValidateDocument(TimeZone timeZone)
        {
            string xmlString = string.Empty;
            // Serialized with the caller's time zone; this exact text is both validated and
            // returned in xmlValid.
            xmlString = FiscalDocumentSerializer.SerializeAccounting_1_3(_document, timeZone);
            Validator.ValidateAccounting_1_3 validadorAcc = new Validator.ValidateAccounting_1_3();
            ValidateXMLResponse validationResp = validadorAcc.ValidaComprobante(_document, xmlString, _pathXSD);
            if (validationResp.HasError)
            {
                // Code 12023; the joined error messages become both the message and the inner
                // exception's message, and nothing is logged here.
                throw new ExceptionDSL(validationResp.GetErrorMessageFromArray(validationResp.ErrorMessage), "12023", new Exception(validationResp.GetErrorMessageFromArray(validationResp.ErrorMessage)));
            }
            validationResp.xmlValid = xmlString;
            return validationResp;
        }
        public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true)
        {
            // The body is written first so that the hash, serialization and index write below see
            // the current document.
            SetDocumentBody();
            // When false, the status argument is ignored and no status entry is added.
            if (setStatusFromDb)
            {
                var valor = status;
                MetadataAppParam metadataAppParam = new MetadataAppParam
                {
                    AppType = MetadataAppType.Status,
                    ValueProperty = valor.ToString()
                };
                base.SetMetadataApp(metadataAppParam);
            }

            var hash = GetHash();
            _metaDocument.Hash = hash;
            // Local server time, not UTC.
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.Polizas13;
            _metaDocument.GuidDocument = GuidDocument.ToString();

            // Serialized only after all stamps are set, so they are included in what is stored.
            string metadata = Serializer.SerializeObject(_metaDocument);

            // Query is the quoted term "guid:<guid>". One or more hits update that entry; zero
            // hits create a new entry, with the file named "<guid>.xml" in both cases.
            var count = _serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument.ToString() + "\"").rows.Count();
            if (count > 0)
            {
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument.ToString() + "\"", GuidDocument.ToString() + ".xml", EncodeTo64(metadata));
            }
            else
            {
                _serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml", EncodeTo64(metadata));
            }
        }
        #endregion

        #region Métodos públicos para metadatos
        /// <summary>
        /// Sets the metadataApp.
        /// </summary>
        /// <param name="additionalAccounting">The additional accounting data.</param>
        public void SetMetadataAppAccounting(AdditionalAccounting additionalAccounting)
        {
            try
            {
                // A null argument does nothing and raises no error.
                if (additionalAccounting != null)
                {
                    MetadataAppParam metadataAppParam = new MetadataAppParam
                    {
                        AppType = MetadataAppType.AccountingAdditional,
                        ValueProperty = additionalAccounting
                    };
                    base.SetMetadataApp(metadataAppParam);
                    // The base class's parameterless SetMetadata, not this class's
                    // SetMetadata(status, ...).
                    base.SetMetadata();
                }
            }
            catch (Exception ex)
            {
                var errorLog = DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                Logger.Write(new LogEntry { Message = errorLog, Categories = { "ExceptionHandling" }, EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "SetMetadataAppAccounting" });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", ex);
            }
        }
        #endregion

        #region Métodos privados
        /// <summary>
        /// Gets the metadata.
        /// </summary>
        /// <returns></returns>
        public override Metadata GetMetadata()
        {
            // Outside the try, so failures inside the base fetch propagate unwrapped. Unpacking
            // failures arrive already as 12202 and are wrapped again as 12103.
            Metadata metadata = base.GetMetadata();
            try
            {
                SetDocument(metadata);
            }
            catch (Exception ex)
            {
                string jsonMetadata = DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace;

                Logger.Write(new LogEntry { Message = jsonMetadata, Categories = { "ExceptionHandling" }, EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "DocumentAccountingGetMetadata" });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", ex);
            }

            return metadata;
        }
        public string SerializeDocument()
        {
            // Uses the constructor's time zone, unlike ValidateDocument.
            return FiscalDocumentSerializer.SerializeAccounting_1_3(_document, _timeZone);
        }
        #endregion
    }
}
