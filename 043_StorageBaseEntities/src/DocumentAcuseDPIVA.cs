/*
 * Holds an AcusePACSRDD document and moves it between its typed form and a metadata record in a
 * search index. Loading follows the shared pattern: GetDocument calls the overridden GetMetadata,
 * which fetches the record and unpacks its Document envelope's Body into the typed document.
 * SetMetadata packs the serialized document back into the envelope and records the given status.
 * It then stamps hash, time, the Acuse type and the guid, serializes the record, and writes it
 * Base64-encoded, updating the entry found by guid or creating a new one. Failures are logged with
 * the exception message and rethrown as ExceptionDSL codes.
 */
using DSLCommon;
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
    public class DocumentAcuseDPIVA : MetadataDocument, IDocument
    {
        #region Variables privadas
        /// <summary>
        /// Current document; read by ValidateDocument, SerializeDocument and, through it,
        /// SetMetadata.
        /// </summary>
        protected AcusePACSRDD _document;
        /// <summary>
        /// Schema folder from the "PathXSD" setting, used by ValidateDocument.
        /// </summary>
        protected readonly string _pathXSD;
        #endregion

        #region Constructores
        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentAcuseDPIVA"/> class.
        /// </summary>
        /// <param name="indexName">Name of the index.</param>
        /// <param name="guidDocument">The unique identifier document.</param>
        public DocumentAcuseDPIVA(string indexName, Guid guidDocument) : base(guidDocument, indexName)
        {
            _document = new AcusePACSRDD();

            _pathXSD = _config.GetValue("DigitalStorage", "AppSettings", "PathXSD").ToString();
        }

        public DocumentAcuseDPIVA(string indexName, Guid guidDocument, TimeZone timezone) : base(guidDocument, indexName)
        {
            _document = new AcusePACSRDD();

            _pathXSD = _config.GetValue("DigitalStorage", "AppSettings", "PathXSD").ToString();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentAcuseDPIVA"/> class.
        /// </summary>
        /// <param name="indexName">Name of the index.</param>
        /// <param name="guidDocument">The unique identifier document.</param>
        /// <param name="document">The document.</param>
        public DocumentAcuseDPIVA(string indexName, Guid guidDocument, AcusePACSRDD document) : base(guidDocument, indexName)
        {
            // The supplied document replaces the placeholder through the protected overload,
            // chosen because the argument is typed AcusePACSRDD.
            _document = new AcusePACSRDD();

            _pathXSD = _config.GetValue("DigitalStorage", "AppSettings", "PathXSD").ToString();
            SetDocument(document);
        }
        #endregion

        #region Métodos privados
        /// <summary>
        /// Encodes to64.
        /// </summary>
        /// <param name="toEncode">To encode.</param>
        /// <returns></returns>
        private string EncodeTo64(string toEncode)
        {
            // UTF-8 then Base64 so the index receives ASCII text; for example "ab" → bytes 0x61
            // 0x62 → "YWI=".
            byte[] toEncodeAsBytes = new UTF8Encoding().GetBytes(toEncode);
            string returnValue = Convert.ToBase64String(toEncodeAsBytes);
            return returnValue;
        }
        #endregion

        #region Interface IDocument Members

        /// <summary>
        /// Gets the document.
        /// </summary>
        /// <returns></returns>
        public IDocumentBase GetDocument()
        {
            AcusePACSRDD document = new AcusePACSRDD();

            try
            {
                // Besides fetching, the override's SetDocument call assigns _metaDocument, so the
                // next line unpacks that same record again.
                GetMetadata();
                SetDocument(_metaDocument);
                document = _document;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry { Message = ex.Message, Categories = { "ExceptionHandling" }, EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "AcuseGetDocument" });
                // Only the code 12201 reaches the caller; the original exception survives only as
                // the logged message.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201");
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
                // Record Document → Document envelope → Body → AcusePACSRDD through two
                // serialize/deserialize round trips. _metaDocument is assigned before parsing, so
                // a failed parse leaves it set to the new record.
                Document iDDField = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document));
                _document = Serializer.DeserializeObject<AcusePACSRDD>(Serializer.SerializeObject(iDDField.Body));
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry { Message = ex.Message, Categories = { "ExceptionHandling" }, EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "AcuseGetDocument" });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202");
            }
        }

        /// <summary>
        /// Protected so subclasses can set the typed document without a metadata record.
        /// </summary>
        protected void SetDocument(AcusePACSRDD document)
        {
            try
            {
                _document = document;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry { Message = ex.Message, Categories = { "ExceptionHandling" }, EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "AcuseSetDocument" });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203");
            }
        }

        public void SetDocumentBody()
        {
            try
            {
                // Serializes the document without a time zone, wraps it as an uncompressed XML
                // body, and stores the serialized envelope as the record's Document. Needs
                // _metaDocument set beforehand.
                Document iDDField = new Document { Body = Serializer.GetXMLElement(SerializeDocument()), Compressed = false, Type = DocumentType.XML };
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(iDDField));
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry { Message = ex.Message, Categories = { "ExceptionHandling" }, EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "CFDISetDocument" });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Validates the document.
        /// </summary>
        /// <returns></returns>
        public ValidateXMLResponse ValidateDocument()
        {
            string xmlString = string.Empty;
            // This text is what gets validated and is returned in xmlValid.
            xmlString = Serializer.SerializeObject(_document);
            Validator.ValidateAcuse validadorAcuse = new Validator.ValidateAcuse();
            ValidateXMLResponse validationResp = validadorAcuse.ValidateAcuseDocument(xmlString, _pathXSD);
            if (validationResp.HasError)
            {
                // Code 12023 with the validator's joined messages; not logged.
                throw new ExceptionDSL(validationResp.GetErrorMessageFromArray(validationResp.ErrorMessage), "12023");
            }
            validationResp.xmlValid = xmlString;
            return validationResp;
        }

        public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true)
        {
            var valor = MetadataEstatus.Timbrado;

            // Same packing as SetDocumentBody, done inline and without its error wrapping, so
            // failures here propagate as they are.
            Document iDDField = new Document { Body = Serializer.GetXMLElement(SerializeDocument()), Compressed = false, Type = DocumentType.XML };
            _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(iDDField));

            // The status is recorded on every call; setStatusFromDb is not consulted.
            valor = status;
            MetadataAppParam metadataAppParam = new MetadataAppParam
            {
                AppType = MetadataAppType.Status,
                ValueProperty = valor.ToString()
            };
            base.SetMetadataApp(metadataAppParam);

            // Computed after the body and status are set, so that current state is in place when
            // hashing.
            var hash = GetHash();

            _metaDocument.Hash = hash;
            // Local server time.
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.Acuse;

            _metaDocument.GuidDocument = GuidDocument.ToString();
            // Uses the base SerializeMetadata, whereas the accounting class calls
            // Serializer.SerializeObject directly.
            string metadata = SerializeMetadata();
            // Quoted term "guid:<guid>". A positive hit count updates the existing entry; zero
            // creates one, named "<guid>.xml" in both branches.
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

        #region Métodos privados

        /// <summary>
        /// Gets the metadata.
        /// </summary>
        /// <returns></returns>
        public override Metadata GetMetadata()
        {
            // Base fetch errors pass through unwrapped; unpacking errors arrive as 12202 and
            // become 12103.
            Metadata metadata = base.GetMetadata();
            try
            {
                SetDocument(metadata);
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry { Message = ex.Message, Categories = { "ExceptionHandling" }, EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "AcuseGetMetadata" });
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103");
            }

            return metadata;
        }

        public string SerializeDocument()
        {
            // Plain serialization with no time zone; used by both SetDocumentBody and SetMetadata.
            return Serializer.SerializeObject(_document);
        }
        #endregion

    }
}
