/*
 * Holds an acknowledgement document of type AcusePACSRDD and moves it between its typed form and
 * the metadata stored in the index under the document guid. Reading goes through GetMetadata,
 * which unpacks the metadata's Document element into a DSLCommon.Document envelope and that
 * envelope's Body into _document. Writing goes through SetMetadata, which wraps the generic
 * Serializer output of _document back into an uncompressed MetadataV3 envelope. It then records
 * the status, stamps hash, time, Acuse type and guid, and updates or creates the indexed file. No
 * time zone takes part in serialization or validation.
 */
using Indexer.Implement.Index.etc;
using DigitalStorage.Interface;
using System;
using System.Linq;
using SaciEntities.Indexer;
using Validator;
using MongoStorage;
using StorageBaseEntities;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using IDocument = DigitalStorage.Interface.IDocument;
using QueryViewerRows = SaciEntities.Indexer.QueryViewerRows;

namespace DigitalStorage.Documents
{
    /// <summary>
    /// Caught errors are logged with the exception message only. They are rethrown as ExceptionDSL
    /// codes 12201, 12202, 12203 or 12103, with the inner exception kept only by SetDocumentBody.
    /// </summary>
    public class DocumentAcuseDPIVA : MetadataDocument, IDocument
    {
        #region "Attributes"

        /// <summary>
        /// Typed acknowledgement; replaced by each SetDocument overload and read by
        /// SerializeDocument and ValidateDocument.
        /// </summary>
        protected DSLCommon.AcusePACSRDD _document;
        /// <summary>
        /// Schema path from the DigitalStorage AppSettings configuration, passed to ValidateAcuse.
        /// </summary>
        protected readonly string _pathXSD;

        #endregion

        #region "Constructor"

        /// <summary>
        /// Empty acknowledgement; nothing is read from the index until GetDocument or GetMetadata
        /// is called.
        /// </summary>
        public DocumentAcuseDPIVA(string indexName, Guid guidDocument) : base(guidDocument, indexName)
        {
            _document = new DSLCommon.AcusePACSRDD();

            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
        }

        /// <summary>
        /// Leaves the instance in the same state as the two-argument constructor.
        /// </summary>
        public DocumentAcuseDPIVA(string indexName, Guid guidDocument, SaciEntities.Sessions.Etc.TimeZone timezone) : base(guidDocument, indexName)
        {
            _document = new DSLCommon.AcusePACSRDD();

            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
        }

        /// <summary>
        /// Takes the supplied acknowledgement directly, without checking whether the guid is
        /// already in the index.
        /// </summary>
        public DocumentAcuseDPIVA(string indexName, Guid guidDocument, DSLCommon.AcusePACSRDD document) : base(guidDocument, indexName)
        {
            _document = new DSLCommon.AcusePACSRDD();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");

            SetDocument(document);
        }
        #endregion

        #region "Methods"

        /// <summary>
        /// Reloads on every call: GetMetadata fills _metaDocument and _document from the index,
        /// SetDocument unpacks the same metadata again, and the parsed object is returned. Failures
        /// become code 12201.
        /// </summary>
        public DSLCommon.Interface.IDocumentBase GetDocument()
        {
            DSLCommon.AcusePACSRDD document = new DSLCommon.AcusePACSRDD();
            try
            {
                GetMetadata();
                SetDocument(_metaDocument);
                document = _document;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message) { Category = "ExceptionHandling", EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "AcuseGetDocument" });
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201");
            }

            return document;
        }

        /// <summary>
        /// Keeps the metadata and unpacks its Document element first into the envelope, then the
        /// envelope's Body into the acknowledgement. A null or malformed element ends as code
        /// 12202.
        /// </summary>
        public void SetDocument(DSLCommon.Metadata document)
        {
            try
            {
                _metaDocument = document;
                DSLCommon.Document docAux = DSLCommon.Serializer.DeserializeObject<DSLCommon.Document>(DSLCommon.Serializer.SerializeObject(_metaDocument.Document));


                _document = DSLCommon.Serializer.DeserializeObject<DSLCommon.AcusePACSRDD>(DSLCommon.Serializer.SerializeObject(docAux.Body));
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message) { Category = "ExceptionHandling", EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "AcuseGetDocument" });
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202");
            }
        }

        /// <summary>
        /// Protected, so subclasses can swap the typed object without touching _metaDocument.
        /// </summary>
        protected void SetDocument(DSLCommon.AcusePACSRDD document)
        {
            try
            {
                _document = document;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message) { Category = "ExceptionHandling", EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "AcuseSetDocument" });
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203");
            }
        }

        /// <summary>
        /// Serializes _document, wraps it as the Body of an uncompressed MetadataV3 envelope and
        /// stores that envelope in _metaDocument.Document. It needs _metaDocument set beforehand,
        /// and errors become 12203.
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
                DSLCommon.Document document = new DSLCommon.Document()
                {
                    Body = DSLCommon.Serializer.GetXMLElement(SerializeDocument()),
                    Compressed = false,
                    Type = DSLCommon.DocumentType.MetadataV3
                };

                _metaDocument.Document = DSLCommon.Serializer.GetXMLElement(DSLCommon.Serializer.SerializeObject(document));
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message) { Category = "ExceptionHandling", EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "CFDISetDocument" });
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Validates the generic serialization against the schema path. Errors are joined and
        /// thrown as code 12023; on success the XML is returned in xmlValid.
        /// </summary>
        public DSLCommon.ValidateXMLResponse ValidateDocument()
        {
            string xml = string.Empty;
            xml = DSLCommon.Serializer.SerializeObject(_document);
            ValidateAcuse validate = new ValidateAcuse();
            DSLCommon.ValidateXMLResponse result = validate.ValidateAcuseDocument(xml, _pathXSD);

            if (result.HasError)
            {
                throw new DSLCommon.ExceptionDSL(result.GetErrorMessageFromArray(result.ErrorMessage), "12023");
            }

            result.xmlValid = xml;
            return result;
        }

        /// <summary>
        /// Builds the envelope inline, so a serialization failure here is not turned into code
        /// 12203. The status entry is written on every call, whatever setStatusFromDb holds.
        /// </summary>
        public void SetMetadata(DSLCommon.MetadataEstatus status, bool setStatusFromDb = true)
        {
            DSLCommon.MetadataEstatus statusEstatus = DSLCommon.MetadataEstatus.Finalizado;

            DSLCommon.Document document = new DSLCommon.Document()
            {
                Body = DSLCommon.Serializer.GetXMLElement(SerializeDocument()),
                Compressed = false,
                Type = DSLCommon.DocumentType.MetadataV3
            };

            _metaDocument.Document = DSLCommon.Serializer.GetXMLElement(DSLCommon.Serializer.SerializeObject(document));

            // The Finalizado default is replaced at once, so the passed status is what gets
            // stored, as its enum name.
            statusEstatus = status;

            DSLCommon.MetadataAppParam appParam = new DSLCommon.MetadataAppParam() { AppType = DSLCommon.MetadataAppType.status, ValueProperty = statusEstatus.ToString() };
            SetMetadataApp(appParam);

            // GetHash runs after the body and status have been placed in the metadata.
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = DSLCommon.MetadataType.Acuse;
            _metaDocument.GuidDocument = GuidDocument.ToString();

            // The text produced by SerializeMetadata is what gets encoded and written under
            // <guid>.xml.
            string output = SerializeMetadata();

            // An exact-guid search decides between replacing the existing indexed file and
            // indexing a new one.
            QueryViewerRows query = _serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument.ToString() + "\"");
            if (query.rows.Count() > 0)
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument.ToString() + "\"", GuidDocument.ToString() + ".xml", Utils.EncodeTo64(output));
            else
                _serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml", Utils.EncodeTo64(output));
        }

        /// <summary>
        /// The base class loads the metadata and SetDocument unpacks it. Only unpacking errors are
        /// caught and rethrown as 12103; errors from the base call propagate unchanged.
        /// </summary>
        public override DSLCommon.Metadata GetMetadata()
        {
            DSLCommon.Metadata metadata = base.GetMetadata();

            try
            {
                SetDocument(metadata);
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message) { Category = "ExceptionHandling", EventId = 1, Priority = 1, Severity = System.Diagnostics.TraceEventType.Error, Title = "AcuseGetMetadata" });
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103");
            }

            return metadata;
        }

        /// <summary>
        /// Plain Serializer output, which ValidateDocument also uses, so stored and validated XML
        /// come from the same call.
        /// </summary>
        public string SerializeDocument()
        {
            return DSLCommon.Serializer.SerializeObject(_document);
        }

        #endregion
    }
}
