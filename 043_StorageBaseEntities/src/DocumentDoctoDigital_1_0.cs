/*
 * Stores a digital document as a typed DoctoDigital_1_0 object instead of XML text, converting to
 * and from the Metadata wrapper through the serializers. On reads, base.GetMetadata fetches the
 * wrapper and SetDocument(Metadata) deserializes its Document and then its Body into the typed
 * object. On writes, SetDocumentBody serializes the object with FiscalDocumentSerializer and the
 * stored time zone, and SetMetadata stamps and upserts the metadata in the index. The XSD path is
 * read from configuration at construction and used only by ValidateDocument. Failures are logged
 * and rethrown as ExceptionDSL with numeric codes.
 */
using DSLCommon;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using SaciEntities.Sessions.Etc;
using Validator;
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using DSLCommon.CFDI;
using TimeZone = SaciEntities.Sessions.Etc.TimeZone;

namespace StorageBaseEntities
{
    public class DocumentDoctoDigital_1_0 : MetadataDocument, IDocument
    {
        protected DoctoDigital_1_0 _document;
        protected readonly string _pathXSD;
        /// <summary>
        /// SerializeDocument and SetDocumentBody format the document with this time zone, while
        /// ValidateDocument takes its own.
        /// </summary>
        protected readonly TimeZone _timeZone;
        

        /// <summary>
        /// Starts from an empty DoctoDigital_1_0. This (string, Guid, TimeZone) signature is the
        /// one DocumentFactory invokes through Activator.
        /// </summary>
        public DocumentDoctoDigital_1_0(string indexName, Guid guidDocument, TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new DoctoDigital_1_0();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");            
            _timeZone = timeZone;
        }

        public DocumentDoctoDigital_1_0(string indexName, Guid guidDocument, DoctoDigital_1_0 document, TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new DoctoDigital_1_0();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            // A null document leaves the empty instance created above in place.
            if (document != null)
            {
                this.SetDocument(document);
            }

            _timeZone = timeZone;
        }

        private string EncodeTo64(string toEncode)
        {
            byte[] toEncodeAsBytes = new UTF8Encoding().GetBytes(toEncode);
            string returnValue = Convert.ToBase64String(toEncodeAsBytes);
            return returnValue;
        }

        /// <summary>
        /// The as cast yields null if the object does not implement IDocumentBase.
        /// </summary>
        public DSLCommon.Interface.IDocumentBase GetComprobante()
        {
            return this._document as DSLCommon.Interface.IDocumentBase;
        }

        /// <summary>
        /// Reloads from the index first: GetMetadata fetches and decodes, then
        /// SetDocument(_metaDocument) decodes once more before the typed object is returned. Any
        /// failure becomes ExceptionDSL 12201.
        /// </summary>
        public DSLCommon.Interface.IDocumentBase GetDocument()
        {
            DoctoDigital_1_0 document = new DoctoDigital_1_0();
            try
            {
                GetMetadata();
                SetDocument(_metaDocument);
                document = _document;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentDoctoDigital.GetDocument"));
                throw new ExceptionDSL(
                    DSLErrorHandler.DSLErrorConvert("12201").SaciMessage,
                    "12201",
                    ex);
            }

            return document;
        }

        /// <summary>
        /// Decodes in two round trips. The Document element is serialized and read back as a
        /// Document, then its Body is serialized and read back as DoctoDigital_1_0. A null
        /// metadata, a missing element or a body of another shape ends in ExceptionDSL 12202.
        /// </summary>
        public void SetDocument(Metadata document)
        {
            try
            {
                _metaDocument = document;
                var doc = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(_metaDocument.Document));
                _document = Serializer.DeserializeObject<DoctoDigital_1_0>(Serializer.SerializeObject(doc.Body));
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentDoctoDigital.SetDocument"));
                throw new ExceptionDSL(
                    DSLErrorHandler.DSLErrorConvert("12202").SaciMessage,
                    "12202",
                    ex);
            }
        }

        private void SetDocument(DoctoDigital_1_0 document)
        {
            try
            {
                _document = document;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentDoctoDigital.SetDocument"));
                throw new ExceptionDSL(
                    DSLErrorHandler.DSLErrorConvert("12203").SaciMessage,
                    "12203",
                    ex);
            }
        }

        /// <summary>
        /// Serializes the typed object with _timeZone and stores it as the uncompressed XML Body in
        /// _metaDocument.Document. This needs _metaDocument to exist; failures give ExceptionDSL
        /// 12203.
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
                Document documentFile = new Document
                {
                    Body = Serializer.GetXMLElement(SerializeDocument()),
                    Compressed = false,
                    Type = DocumentType.XML,
                };
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(documentFile));
            }
            catch (Exception ex)
            {
                string tt = ex.Message + " | "; ;
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex), "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentDoctoDigital.SetDocumentBody"));
                throw new ExceptionDSL(
                    DSLErrorHandler.DSLErrorConvert("12203").SaciMessage,
                    "12203",
                    ex);
            }
        }

        /// <summary>
        /// The validator receives the object, its string serialized with the given time zone, and
        /// the XSD path. Errors are joined into ExceptionDSL 12023; on success, xmlValid holds that
        /// same string.
        /// </summary>
        public ValidateXMLResponse ValidateDocument(TimeZone timeZone)
        {
            string stringDocument = string.Empty;
            stringDocument = FiscalDocumentSerializer.SerializeDoctoDigital_1_0(_document, timeZone);    
            ValidateXMLResponse response = new ValidateDoctoDigital_1_0().ValidaComprobante(_document, stringDocument, _pathXSD);
            if (response.HasError)
            {
                throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage),
                                                           "12023",
                                                           new Exception(response.GetErrorMessageFromArray(response.ErrorMessage)));
            }
            response.xmlValid = stringDocument;
            return response;
        }

        /// <summary>
        /// Unlike the string-based comprobante class, the metadata type here is supplied by the
        /// caller. The body is refreshed first, and an Estatus entry is added when setStatusFromDb
        /// is true. Hash, time, type and GUID are then stamped, and the entry is updated or indexed
        /// depending on the GUID search.
        /// </summary>
        public void SetMetadata(MetadataEstatus status, MetadataType metadataType, bool setStatusFromDb = true)
        {        
            SetDocumentBody();
            
            if (setStatusFromDb)
            {
                MetadataEstatus st = MetadataEstatus.Timbrado;
                st = status;
                MetadataAppParam stampapp = new MetadataAppParam
                {
                    AppType = MetadataAppType.Estatus,
                    ValueProperty = st.ToString()
                };
                SetMetadataApp(stampapp);
            }
            
            _metaDocument.Hash = GetHash();            
            _metaDocument.TimeStamp = System.DateTime.Now;                      
            _metaDocument.Type = metadataType;            
            
            _metaDocument.GuidDocument = GuidDocument.ToString();
            
            string xmlMetadata = Serializer.SerializeObject(_metaDocument);
          
            if (_serviceIndex.SearchDocument(_indexName, "\"guid:" + this.GuidDocument.ToString() + "\"").rows.Count() > 0)
            {
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + this.GuidDocument.ToString() + "\"", (this.GuidDocument.ToString() + ".xml"), EncodeTo64(xmlMetadata));
            }
            else
            {
                _serviceIndex.IndexFile(_indexName, (this.GuidDocument.ToString() + ".xml"), EncodeTo64(xmlMetadata));
            }
        }

        /// <summary>
        /// Lets the base class fetch the metadata, then decodes it into _document. Any decode
        /// failure, including a 12202 from SetDocument, is rewrapped as 12103.
        /// </summary>
        public override Metadata GetMetadata()
        {
            Metadata metadata = base.GetMetadata();
            try
            {
                this.SetDocument(metadata);
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentDoctoDigital.GetMetadata"));
                throw new ExceptionDSL(
                        DSLErrorHandler.DSLErrorConvert("12103").SaciMessage,
                        "12103",
                        ex);
            }
            return metadata;

        }

        public string SerializeDocument()
        {
            return FiscalDocumentSerializer.SerializeDoctoDigital_1_0(_document, _timeZone);
        }

        /// <summary>
        /// A null value does nothing. Otherwise the metadata is reloaded through the base
        /// GetMetadata and the value is added as an AdditionalReference entry. The parameterless
        /// SetMetadata inherited from the base class then writes it back. Any failure is logged and
        /// rethrown as 12109.
        /// </summary>
        public void SetMetadataAppDoctoDigital(AdditionalDoctoDigital value)
        {
            try
            {
                if (value != null)
                {
                    MetadataAppParam meta = new MetadataAppParam
                    {
                        AppType = MetadataAppType.AdditionalReference,
                        ValueProperty = value
                    };
                    base.GetMetadata();
                    SetMetadataApp(meta);
                    SetMetadata();
                }
            }
            catch (Exception ex)
            {
                string tt = ex.Message + " | "; ;
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex), "ExceptionHandling", 1, 1, TraceEventType.Error, "SetMetadataAppDoctoDigital"));
                throw new ExceptionDSL(
                    DSLErrorHandler.DSLErrorConvert("12109").SaciMessage,
                    "12109",
                    ex);
            }
        }
    }
}
