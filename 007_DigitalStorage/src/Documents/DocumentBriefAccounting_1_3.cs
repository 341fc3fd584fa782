/*
 * Holds a version 1.3 trial balance as a typed BalanzaDALRIREN_1_3 object next to the Metadata
 * envelope kept by the base class, and converts between the two. Reading runs base GetMetadata and
 * then SetDocument(Metadata), which decodes the envelope's Document into a Document wrapper and
 * then decodes its Body as the typed object. Writing goes the other way. SetMetadata serializes
 * the typed object into a new uncompressed XML body, stamps hash, time, type and guid on the
 * envelope, and then updates or creates the index entry found by a guid search. Several steps log
 * failures and rethrow them as ExceptionDSL with a numeric code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DigitalStorage.Context;
using DSLCommon;
using DSLCommon.CFDI;
using DSLCommon.Interface;
using Indexer.Implement.Index.etc;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using SaciEntities.Indexer;
using SaciEntities.Sessions.Etc;
using Validator;
using TimeZone = SaciEntities.Sessions.Etc.TimeZone;

namespace DigitalStorage.Documents
{
    /// <summary>
    /// Wraps a version 1.3 trial balance as a typed BalanzaDALRIREN_1_3 object and keeps it in step
    /// with the metadata envelope held by the base class.
    /// </summary>
    public class DocumentBriefAccounting_1_3 : MetadataDocument, global::DigitalStorage.Interface.IDocument
    {
        #region Variables

        /// <summary>
        /// The typed trial balance; each SetDocument call in this class replaces it as a whole.
        /// </summary>
        protected BalanzaDALRIREN_1_3 _document;
        /// <summary>
        /// Schema path read from the DigitalStorage AppSettings PathXSD entry; ValidateDocument
        /// passes it to the validator.
        /// </summary>
        protected readonly string _pathXSD;

        /// <summary>
        /// Used by SerializeDocument, and so by SetDocumentBody; ValidateDocument takes its own
        /// time zone argument instead.
        /// </summary>
        protected readonly TimeZone _timeZone;

        /// <summary>
        /// Key passed to StorageTypeList when the second constructor picks how to load an already
        /// indexed document.
        /// </summary>
        private const string STR_COMPANY = "company";
        private const string STR_SESSION = "session";

        #endregion Variables

        #region Constructors

        /// <summary>
        /// Starts with an empty trial balance and does no index lookup; the second constructor uses
        /// this form to load the stored copy through GetDocument.
        /// </summary>
        public DocumentBriefAccounting_1_3(string indexName, Guid guidDocument, TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new BalanzaDALRIREN_1_3();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
        }

        /// <summary>
        /// Builds around a supplied trial balance, but if the index already has an entry for this
        /// guid, the storage type decides whether the argument or the stored copy ends up in
        /// _document.
        /// </summary>
        public DocumentBriefAccounting_1_3(string indexName, Guid guidDocument, BalanzaDALRIREN_1_3 document, TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new BalanzaDALRIREN_1_3();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");

            // The guid search uses the quoted form "guid:<guid>"; any returned row counts as
            // already indexed.
            QueryViewerRows dataRes = _serviceIndex.SearchDocument(indexName, "\"guid:" + guidDocument.ToString() + "\"");
            if (dataRes.rows.Count() > 0)
            {
                var documentBrief = new DocumentBriefAccounting_1_3(indexName, guidDocument, timeZone);

                // With SQL company storage the supplied object is used, passed through a serialize
                // and deserialize round trip, and the index rows are handed to
                // SetMetadata(List<string>).
                if (StorageTypeList.getActualStorageName(_indexName, STR_COMPANY, false) == "SQL")
                {
                    _document = DSLCommon.Serializer.DeserializeObject<BalanzaDALRIREN_1_3>(DSLCommon.Serializer.SerializeObject(document));
                    SetMetadata(dataRes.rows);
                }

                else
                {
                    // Otherwise the stored copy wins: a fresh instance's GetDocument loads it
                    // through base GetMetadata, and this instance's GetMetadata then fills its own
                    // envelope and _document.
                    SetDocument((BalanzaDALRIREN_1_3)documentBrief.GetDocument());
                    GetMetadata();
                }

            }
            else
            {
                // Not yet indexed: the supplied object is kept as given and no metadata is loaded.
                SetDocument(document);
            }

            // Assigned only after the index lookup; nothing earlier in this constructor
            // serializes, so nothing here reads it before then.
            _timeZone = timeZone;
           
        }

        private void SetMetadata(List<string> data)
        {
        }
        #endregion Constructors
        /// <summary>
        ///     Gets the Brief Accounting
        /// </summary>
        /// <returns>Returns IDocumentBase</returns>
        public IDocumentBase GetComprobante()
        {
            // Returns the in-memory object as it is, without reloading the way GetDocument does.
            return _document;
        }
        /// <summary>
        ///     Gets the Brief Accounting
        /// </summary>
        /// <returns>Returns IDocumentBase</returns>
        public IDocumentBase GetDocument()
        {
            var document = new BalanzaDALRIREN_1_3();

            try
            {
                // GetMetadata already leaves _metaDocument set to the base metadata through
                // SetDocument, so the next call decodes that same envelope again before _document
                // is returned.
                GetMetadata();
                SetDocument(_metaDocument);

                document = _document;
            }
            catch (Exception e)
            {
                // Every failure is logged with its stack trace and rethrown as ExceptionDSL 12201,
                // including the 12103 or 12202 errors raised inside, so callers see one code.
                Logger.Write(new LogEntry() { Message = DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, Severity = System.Diagnostics.TraceEventType.Error, Category = "ExceptionHandling", EventId = 1, Priority = 1, Title = "DocumentBriefAccountingGetDocument" });

                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").DalrirenMessage, "12201", e);
            }

            return document;
        }

        /// <summary>
        ///     Set the Brief Accounting
        /// </summary>
        /// <param name="document"></param>
        public void SetDocument(Metadata document)
        {
            try
            {
                // The envelope is stored before decoding, so a failed decode still leaves the new
                // envelope in _metaDocument.
                _metaDocument = document;

                // Decoding takes two steps. The envelope's Document is serialized and read back as
                // a Document wrapper, then its Body is serialized and read back as the typed trial
                // balance. A body that does not fit the type surfaces as error 12202.
                Document docObject = DSLCommon.Serializer.DeserializeObject<Document>(DSLCommon.Serializer.SerializeObject(_metaDocument.Document));//body
                _document = Serializer.DeserializeObject<BalanzaDALRIREN_1_3>(Serializer.SerializeObject(docObject.Body));
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry() { Message = DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, Severity = System.Diagnostics.TraceEventType.Error, Category = "ExceptionHandling", EventId = 1, Priority = 1, Title = "DocumentBriefAccountingSetDocument" });

                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").DalrirenMessage, "12202", e);
            }
        }

        /// <summary>
        ///     Sets the Brief Accounting
        /// </summary>
        private void SetDocument(BalanzaDALRIREN_1_3 document)
        {
            try
            {
                _document = document;
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry() { Message = DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, Severity = System.Diagnostics.TraceEventType.Error, Category = "ExceptionHandling", EventId = 1, Priority = 1, Title = "DocumentBriefAccountingSetDocument" });

                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").DalrirenMessage, "12203", e);
            }
        }

        /// <summary>
        ///     Sets document body to metadata
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
                // Wraps the XML from SerializeDocument, which uses _timeZone, as an uncompressed
                // XML body; this is the shape SetDocument(Metadata) decodes.
                var document = new Document
                {
                    Body = Serializer.GetXMLElement(SerializeDocument()),
                    Compressed = false,
                    Type = DocumentType.XML
                };

                 _metaDocument.Document = DSLCommon.Serializer.GetXMLElement(DSLCommon.Serializer.SerializeObject(document));
            }
            catch (Exception e)
            {
                string messageException = e.Message + " | ";
                Logger.Write(new LogEntry() { Message = DSLErrorHandler.GetDetailErrorMessageExeption(e), Severity = System.Diagnostics.TraceEventType.Error, Category = "ExceptionHandling", EventId = 1, Priority = 1, Title = "DocumentBriefAccountingSetDocumentBody" });

                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").DalrirenMessage, "12203", e);
            }
        }

        /// <summary>
        ///     Validate the XML document
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns>Validation of Brief Accounting xml</returns>
        public ValidateXMLResponse ValidateDocument(TimeZone timeZone)
        {
            var xmlData = string.Empty;
            // Serializes with the caller's time zone rather than _timeZone, so this XML can differ
            // from what SetDocumentBody stores when the two time zones differ.
            xmlData = FiscalDocumentSerializer.SerializeBriefAccounting_1_3(_document, timeZone);

            // Checks the typed object together with its XML against the schema found at _pathXSD.
            var response = new ValidateBriefAccounting_1_3().ValidaComprobante(_document, xmlData, _pathXSD);

            if (response.HasError)
            {
                // Any validation error becomes ExceptionDSL code 12023 carrying the joined
                // messages; on success the checked XML is returned in xmlValid.
                throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage), "12023", new Exception(response.GetErrorMessageFromArray(response.ErrorMessage)));
            }
            response.xmlValid = xmlData;

            return response;
        }

        /// <summary>
        ///     Sets the metadata
        /// </summary>
        /// <param name="status"></param>
        /// <param name="setStatusFromDb"></param>
        public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true)
        {
            // The body is rebuilt from _document first, so the envelope serialized below carries
            // the current trial balance.
            SetDocumentBody();

            // When the flag is false the status entry is not touched; despite the name, the value
            // written comes from the status argument.
            if (setStatusFromDb)
            {
                MetadataEstatus itemStatus = MetadataEstatus.NA;

                itemStatus = status;

                var metadataAppStatus = new MetadataAppParam
                {
                    AppType = MetadataAppType.Status,
                    ValueProperty = itemStatus.ToString()
                };

                SetMetadataApp(metadataAppStatus);
            }

            // TimeStamp is local time from DateTime.Now, and Type is always Balanza for this
            // class.
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.Balanza;
            _metaDocument.GuidDocument = GuidDocument.ToString();

            var xmlMetadata = DSLCommon.Serializer.SerializeObject(_metaDocument);
            // Upsert by guid search: UpdateFile replaces the existing entry and IndexFile creates
            // a new one, both named <guid>.xml and given the envelope encoded by Utils.EncodeTo64.
            QueryViewerRows countQuery = _serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument.ToString() + "\"");
            if (countQuery.rows.Count() > 0)
            {
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument.ToString() + "\"", GuidDocument.ToString() + ".xml", Utils.EncodeTo64(xmlMetadata));
            }
            else
            {
                _serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml", Utils.EncodeTo64(xmlMetadata));
            }
        }

        /// <summary>
        ///     Sets the metadata App for a Brief Accounting report
        /// </summary>
        /// <param name="additionalAccounting"></param>
        public void SetMetadataAppAccounting(AdditionalAccounting additionalAccounting)
        {
            try
            {
                // A null argument does nothing. Otherwise the accounting entry is added and base
                // SetMetadata is called, not this class's SetMetadata, so the body and stamps are
                // not rebuilt here.
                if (additionalAccounting != null)
                {
                    var metadataAppAccounting = new MetadataAppParam
                    {
                        AppType = MetadataAppType.AdditionalAccounting,
                        ValueProperty = additionalAccounting
                    };

                    SetMetadataApp(metadataAppAccounting);

                    base.SetMetadata();
                }
            }
            catch (Exception e)
            {
                string messageException = e.Message + " | ";
                Logger.Write(new LogEntry() { Message = DSLErrorHandler.GetDetailErrorMessageExeption(e), Severity = System.Diagnostics.TraceEventType.Error, Category = "ExceptionHandling", EventId = 1, Priority = 1, Title = "SetMetadataAppAccounting" });

                // All failures in this method, including ones from base SetMetadata, surface as
                // code 12109.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").DalrirenMessage, "12109", e);
            }
        }

        /// <summary>
        ///     Gets the Metadata
        /// </summary>
        /// <returns></returns>
        public override Metadata GetMetadata()
        {
            // Base metadata is fetched outside the try, so its failures propagate as thrown; only
            // the decode into _document is wrapped as 12103.
            Metadata metadata = base.GetMetadata();

            try
            {
                SetDocument(metadata);
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry() { Message = DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, Severity = System.Diagnostics.TraceEventType.Error, Category = "ExceptionHandling", EventId = 1, Priority = 1, Title = "DocumentBriefAccountingGetMetadata" });

                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").DalrirenMessage, "12103", e);
            }

            return metadata;
        }

        /// <summary>
        ///     Serialize a Brief Accounting
        /// </summary>
        /// <returns></returns>
        public string SerializeDocument()
        {
            // Uses the time zone fixed at construction.
            return FiscalDocumentSerializer.SerializeBriefAccounting_1_3(_document, _timeZone);
        }
    }
}
