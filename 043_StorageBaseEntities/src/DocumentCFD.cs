/*
 * Holds one CFD invoice (Comprobante) for a stored metadata record and moves it between its object
 * form, its serialized XML and the metadata envelope kept by the base MetadataDocument. Loading
 * runs GetDocument or GetMetadata, which read the record and deserialize its Document body into
 * _document. Saving runs a SetMetadata overload, which first rebuilds the envelope body from
 * _document through SetDocumentBody and then sets status, hash, timestamp, type and GUID.
 * Validation serializes _document and checks it against the XSD at the configured path, optionally
 * with the addenda taken off for the check. IsDuplicated finds an earlier document with the same
 * hash in a caller's dictionary or in the search index.
 */
using DSLCommon;
using DSLCommon.CFD;
using DSLCommon.Interface;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using SaciEntities.Sessions.Etc;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Xml.Serialization;
using Validator;
using TimeZone = SaciEntities.Sessions.Etc.TimeZone;


namespace StorageBaseEntities
{
    /// <summary>
    /// Most failure paths log and rethrow as ExceptionDSL with a numeric code, so callers get a
    /// coded error instead of the raw exception; validation failures use 12023 and are not logged
    /// here.
    /// </summary>
    public class DocumentCFD : MetadataDocument, IDocument
    {
        /// <summary>
        /// Current invoice in object form; SetDocument replaces it, and serialization, validation
        /// and GetVersionComprobante read it.
        /// </summary>
        protected Comprobante _document;
        /// <summary>
        /// XSD location, read once from the DigitalStorage AppSettings configuration and handed to
        /// the validator on each check.
        /// </summary>
        protected readonly string _pathXSD;
        /// <summary>
        /// Time zone used when SerializeDocument writes the XML, and so by SetDocumentBody; the
        /// validate methods take their own time zone instead.
        /// </summary>
        protected readonly TimeZone _timeZone;


        public DocumentCFD(string indexName, Guid guidDocument, TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new Comprobante();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
        }

        public DocumentCFD(string indexName, Guid guidDocument, Comprobante document, TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new Comprobante();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
            // The passed document replaces the empty one set just above.
            SetDocument(document);
        }

        /// <summary>
        /// Returns the in-memory invoice as is, without reading storage; GetDocument loads the
        /// stored version first.
        /// </summary>
        public IDocumentBase GetComprobante()
        {
            return _document;
        }

        /// <summary>
        /// GetMetadata reloads the record and, through SetDocument, replaces _document, which is
        /// then returned; any failure, including a 12103 raised there, is logged and rewrapped with
        /// code 12201.
        /// </summary>
        public IDocumentBase GetDocument()
        {
            var doc = new Comprobante();
            try
            {
                GetMetadata();
                doc = _document;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "CFDGetDocument"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", ex);
            }
            return doc;
        }

        /// <summary>
        /// Both steps round-trip through XML: the envelope's Document is serialized and read back
        /// as a DSLCommon.Document, then its Body is read back as a Comprobante. _metaDocument is
        /// replaced before either step, so if deserialization fails the instance holds the new
        /// record but the old _document.
        /// </summary>
        public void SetDocument(Metadata document)
        {
            try
            {
                _metaDocument = document;
                var doc = Serializer.DeserializeObject<DSLCommon.Document>(Serializer.SerializeObject(_metaDocument.Document));
                _document = Serializer.DeserializeObject<Comprobante>(Serializer.SerializeObject(doc.Body));
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "CFDGetDocument"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", ex);
            }
        }

        /// <summary>
        /// Stores the reference itself, so the caller and this instance share one Comprobante and
        /// each sees changes made by the other.
        /// </summary>
        private void SetDocument(Comprobante document)
        {
            try
            {
                _document = document;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "CFDSetDocument"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Wraps the current serialized invoice in an uncompressed Document and stores that as XML
        /// in _metaDocument.Document, the form SetDocument reads back.
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
                var document = new Document
                {
                    Body = Serializer.GetXMLElement(SerializeDocument()),
                    Compressed = false,
                    Type = DocumentType.CFDI
                };
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(document));
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "CFDISetDocument"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Serializes with the given time zone, not _timeZone, and validates both the object and
        /// its XML against the XSD. On error the joined messages become an ExceptionDSL with code
        /// 12023; otherwise the validated XML is returned in xmlValid.
        /// </summary>
        public ValidateXMLResponse ValidateDocument(TimeZone timeZone)
        {
            string XMLOutput = string.Empty;
            XMLOutput = FiscalDocumentSerializer.SerializeComprobante(_document, timeZone);

            ValidateXMLResponse response = new ValidateCFD().ValidaComprobante(_document, XMLOutput, _pathXSD);
            if (response.HasError)
            {
                throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage), "12023", new Exception(response.GetErrorMessageFromArray(response.ErrorMessage)));
            }

            response.xmlValid = XMLOutput;
            return response;
        }

        /// <summary>
        /// Validates the invoice without its addenda, then puts the addenda back, so callers see
        /// the same document before and after the call.
        /// </summary>
        public ValidateXMLResponse ValidateDocumentRemoveAddenda(TimeZone timeZone)
        {
            string XMLOutput = string.Empty;
            // Holds a copy of only the original addenda's Any content, so a restored addenda is
            // this new object, not the original instance.
            ComprobanteAddenda _addenda = new ComprobanteAddenda();

            if (_document.Addenda != null)
            {
                _addenda.Any = _document.Addenda.Any;

                // The addenda is cleared on the shared _document itself and restored once
                // validation finishes, even if it throws.
                _document.Addenda = null;
            }

            ValidateXMLResponse response;
            try
            {
                XMLOutput = FiscalDocumentSerializer.SerializeComprobante(_document, timeZone);
                XMLOutput = FiscalDocumentSerializer.GetComprobanteXML(XMLOutput, timeZone);

                response = new ValidateCFD().ValidaComprobante(_document, XMLOutput, _pathXSD);
                if (response.HasError)
                {
                    throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage), "12023", new Exception(response.GetErrorMessageFromArray(response.ErrorMessage)));
                }
            }
            finally
            {
                // Restoration depends on Any: an addenda whose Any was null stays removed after
                // the call.
                if (_addenda.Any != null)
                {
                    _document.Addenda = _addenda;
                }
            }

            // The XML is serialized again after the addenda is back, so xmlValid includes the
            // addenda even though the checked XML did not.
            XMLOutput = FiscalDocumentSerializer.SerializeComprobante(_document, timeZone);
            response.xmlValid = XMLOutput;
            return response;
        }
        /// <summary>
        /// When requested, the status comes from DocumentStatusDS. A stored value that is a defined
        /// MetadataEstatus is used, and anything else falls back to Generado, which is then
        /// recorded as a Status app entry.
        /// </summary>
        public void SetMetadata(bool setStatusFromDb = true)
        {
            SetDocumentBody();
            if (setStatusFromDb)
            {
                var docStatus = new DocumentStatusDS(GuidDocument, _indexName).GetDocumentStatus();
                MetadataEstatus estatus = MetadataEstatus.Generado;
                // Example: a stored status of 3 is kept only if 3 is a defined MetadataEstatus
                // value; otherwise estatus stays Generado.
                if (Enum.IsDefined(typeof(MetadataEstatus), docStatus.Status))
                {
                    estatus = (MetadataEstatus)docStatus.Status.Value;
                }
                MetadataAppParam param = new MetadataAppParam
                {
                    AppType = MetadataAppType.Status,
                    ValueProperty = estatus.ToString()
                };
                SetMetadataApp(param);
            }
            _metaDocument.Hash = GetHash();
            // DateTime.Now records local server time, not UTC.
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.CFD;
            _metaDocument.GuidDocument = GuidDocument.ToString();
            var metaSer = Serializer.SerializeObject(_metaDocument);
        }

        /// <summary>
        /// Runs the same steps as the overload above, then writes the serialized envelope to
        /// tempPath as {GuidDocument}.xml; File.WriteAllText replaces any existing file of that
        /// name.
        /// </summary>
        public void SetMetadata(string tempPath, bool setStatusFromDb = true)
        {
            SetDocumentBody();
            if (setStatusFromDb)
            {
                var docStatus = new DocumentStatusDS(GuidDocument, _indexName).GetDocumentStatus();
                MetadataEstatus estatus = MetadataEstatus.Generado;
                if (Enum.IsDefined(typeof(MetadataEstatus), docStatus.Status))
                {
                    estatus = (MetadataEstatus)docStatus.Status.Value;
                }
                MetadataAppParam param = new MetadataAppParam
                {
                    AppType = MetadataAppType.Status,
                    ValueProperty = estatus.ToString()
                };
                SetMetadataApp(param);
            }
            var dataHash = GetHash();
            _metaDocument.Hash = dataHash.ToString();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.CFD;
            _metaDocument.GuidDocument = GuidDocument.ToString();
            var metaSer = Serializer.SerializeObject(_metaDocument);

            File.WriteAllText(Path.Combine(tempPath, _metaDocument.GuidDocument.ToString() + ".xml"), metaSer);
        }
        /// <summary>
        /// Errors from base.GetMetadata pass through unchanged; only a failure turning the record
        /// into _document is logged and rewrapped as 12103.
        /// </summary>
        public override Metadata GetMetadata()
        {
            var meta = base.GetMetadata();
            try
            {
                SetDocument(meta);
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "CFDGetMetadata"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", ex);
            }
            return meta;
        }
        /// <summary>
        /// Uses the time zone fixed at construction, so SetDocumentBody always stores XML in that
        /// zone.
        /// </summary>
        public string SerializeDocument()
        {
            return FiscalDocumentSerializer.SerializeComprobante(_document, _timeZone);
        }

        public string GetVersionComprobante()
        {
            return _document.version;
        }

        /// <summary>
        /// Returns the GUID of an earlier document with the same hash, or Guid.Empty when none is
        /// found. The dictionary is shared across calls: the first document with a hash is recorded
        /// under its own GUID, and a later one with that hash gets the first one's GUID back
        /// without an index search. Example: A with hash H is added as H to A and then searched in
        /// the index; B with hash H then returns A.
        /// </summary>
        public virtual Guid IsDuplicated(ref Dictionary<string, Guid> aHashGuidList)
        {
            string Hash;
            Guid GuidFound;
            GuidFound = new Guid();

            try
            {
                Hash = this.GetHash();

                if (aHashGuidList.ContainsKey(Hash))
                {
                    if (aHashGuidList.TryGetValue(Hash, out GuidFound))
                    { return GuidFound; }
                }
                else
                {
                    aHashGuidList.Add(Hash, this.GuidDocument);
                }

                // The index query only narrows the candidates. Each hit's stored file is read from
                // _indexPath and its body hash is recomputed, and only an exact match is taken.
                foreach (var file in this._serviceIndex.SearchDocument(_indexName, "\"hash:" + Hash + "\"").rows)
                {
                    Metadata meta = this.DesserializeMetadata(File.ReadAllText(Path.Combine(this._indexPath, file)));
                    var docTemp = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(meta.Document));

                    if (Util.GetHashCodeFromString(Serializer.SerializeObject(docTemp.Body)).Equals(Hash))
                    {
                        // A stored record with an empty GUID counts as a match that returns this
                        // document's own GUID.
                        GuidFound = meta.GuidDocument != string.Empty ? new Guid(meta.GuidDocument) : this.GuidDocument;
                        break;
                    }
                }
            }
            catch (ExceptionDSL ex)
            {
                // Coded errors are rewrapped with the same message and code; other exceptions are
                // logged and rethrown unchanged.
                throw new ExceptionDSL(ex.Message, ex.CodeError, ex);
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "IsDuplicated"));
                throw;
            }

            return GuidFound;
        }
    }
}
