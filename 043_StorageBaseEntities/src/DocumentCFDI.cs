/*
 * Holds one CFDI invoice (Comprobante) for a metadata record and converts it between object form,
 * serialized XML and the envelope kept by the base MetadataDocument. Loading goes through
 * GetDocument or GetMetadata, which read the stored record and deserialize its Document body into
 * _document. Saving rebuilds the envelope body from _document with SetDocumentBody. Depending on
 * the overload, it then sends the Base64-encoded envelope to the search index or writes it to a
 * temporary folder. Validation checks the serialized invoice against the configured XSD,
 * optionally without its addenda, and payroll complement data can be attached as extra metadata.
 */
using DSLCommon;
using DSLCommon.CFDI;
using DSLCommon.Interface;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;
using SaciEntities.Sessions.Etc;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using Validator;
using TimeZone = SaciEntities.Sessions.Etc.TimeZone;


namespace StorageBaseEntities
{
    public class DocumentCFDI : MetadataDocument, IDocument
    {
        /// <summary>
        /// Current invoice object; the constructor or SetDocument replaces it, and serialization,
        /// validation and GetVersionComprobante read it.
        /// </summary>
        protected Comprobante _document;
        /// <summary>
        /// XSD location from the DigitalStorage AppSettings configuration, passed to ValidateCFDI
        /// on each check.
        /// </summary>
        protected readonly string _pathXSD;
        /// <summary>
        /// Time zone for SerializeDocument, and so for the body that SetDocumentBody stores; the
        /// validation methods take their own.
        /// </summary>
        protected readonly TimeZone _timeZone;

        public DocumentCFDI(string indexName, Guid guidDocument, TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new Comprobante();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
        }

        /// <summary>
        /// The passed document is stored as the instance Comprobante until a record is loaded.
        /// </summary>
        public DocumentCFDI(string indexName, Guid guidDocument, Comprobante document, TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            // Stores the caller's reference, so changes made through either side are shared.
            _document = document;
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
        }

        /// <summary>
        /// Turns the text into UTF-8 bytes and then into Base64, the form sent to the index
        /// service; for example "ab" becomes the bytes 0x61 0x62 and then "YWI=".
        /// </summary>
        private string EncodeTo64(string toEncode)
        {
            var toEncodeAsBytes = new UTF8Encoding().GetBytes(toEncode);
            var returnValue = Convert.ToBase64String(toEncodeAsBytes);
            return returnValue;
        }

        /// <summary>
        /// Returns the in-memory invoice without reading storage.
        /// </summary>
        public IDocumentBase GetComprobante()
        {
            return _document;
        }

        /// <summary>
        /// GetMetadata has already stored the loaded record in _metaDocument and set _document from
        /// it; SetDocument then rebuilds _document from that same record before it is returned. Any
        /// failure is logged with its stack trace and rewrapped as 12201.
        /// </summary>
        public IDocumentBase GetDocument()
        {
            var doc = new Comprobante();
            try
            {
                GetMetadata();
                SetDocument(_metaDocument);
                doc = _document;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "CFDIGetDocument"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", ex);
            }
            return doc;
        }

        /// <summary>
        /// Both steps round-trip through XML: the envelope's Document becomes a DSLCommon.Document,
        /// then its Body becomes a Comprobante. _metaDocument is replaced first, so a failed
        /// deserialization leaves the new record alongside the old _document.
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
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "CFDISetDocument"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", ex);
            }
        }

        /// <summary>
        /// Stores the reference itself; nothing is copied or checked.
        /// </summary>
        private void SetDocument(Comprobante document)
        {
            try
            {
                _document = document;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "CFDISetDocument"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Wraps the serialized invoice in an uncompressed Document and stores it as XML in
        /// _metaDocument.Document, the form SetDocument reads back.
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
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex), "ExceptionHandling", 1, 1, TraceEventType.Error, "CFDISetDocumentBody"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Serializes with the passed time zone, not _timeZone, and validates object and XML
        /// against the XSD. Errors become an ExceptionDSL coded 12023 carrying the joined messages;
        /// otherwise the checked XML is returned in xmlValid.
        /// </summary>
        public ValidateXMLResponse ValidateDocument(TimeZone timeZone)
        {
            string XMLOutput = string.Empty;
            XMLOutput = FiscalDocumentSerializer.SerializeComprobante(_document, timeZone);

            ValidateXMLResponse response = new ValidateCFDI().ValidaComprobante(_document, XMLOutput, _pathXSD);
            if (response.HasError)
            {
                throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage), "12023", new Exception(response.GetErrorMessageFromArray(response.ErrorMessage)));
            }
            response.xmlValid = XMLOutput;
            return response;
        }

        /// <summary>
        /// Validates the invoice without its addenda and restores the addenda after the check,
        /// also when it fails.
        /// </summary>
        public ValidateXMLResponse ValidateDocumentRemoveAddenda(TimeZone timeZone)
        {
            string XMLOutput = string.Empty;
            // Keeps only the original addenda's Any content. A restored addenda is this new
            // object, not the original instance, and an addenda whose Any was null is not put
            // back.
            ComprobanteAddenda _addenda = new ComprobanteAddenda();

            if ((_document.Addenda) != null)
            {
                _addenda.Any = _document.Addenda.Any;
                // The addenda is removed from the shared _document and restored once validation
                // finishes, even if it throws.
                _document.Addenda = null;
            }
          
            try
            {
                XMLOutput = FiscalDocumentSerializer.SerializeComprobante(_document, timeZone);
                // The GetComprobanteXML result is both validated and returned in xmlValid, and it
                // is produced while the addenda is off, so the returned XML does not contain the
                // addenda.
                XMLOutput = FiscalDocumentSerializer.GetComprobanteXML(XMLOutput, timeZone);

                ValidateXMLResponse response = new ValidateCFDI().ValidaComprobante(_document, XMLOutput, _pathXSD);

                if (response.HasError)
                {
                    throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage), "12023", new Exception(response.GetErrorMessageFromArray(response.ErrorMessage)));
                }

                response.xmlValid = XMLOutput;

                return response;
            }
            finally
            {
                if (_addenda.Any != null)
                {
                    _document.Addenda = _addenda;
                }
            }
        }



        /// <summary>
        /// When the flag is true, the status recorded is the passed value; no status lookup is made
        /// here. After hash, timestamp, type and GUID are set, the envelope goes to the index as
        /// {GuidDocument}.xml with Base64 content.
        /// </summary>
        public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true)
        {
            this.SetDocumentBody();
            if (setStatusFromDb)
            {
                var docStatus = new MetadataEstatus();
                docStatus = status;

                MetadataAppParam param = new MetadataAppParam
                {
                    AppType = MetadataAppType.Status,
                    ValueProperty = docStatus.ToString()
                };
                this.SetMetadataApp(param);
            }

            this._metaDocument.Hash = this.GetHash();
            this._metaDocument.TimeStamp = DateTime.Now;
            this._metaDocument.Type = MetadataType.CFDI;
            this._metaDocument.GuidDocument = this.GuidDocument.ToString();
            var metaSer = Serializer.SerializeObject(this._metaDocument);

            // A search on the document GUID chooses the call: one or more rows leads to UpdateFile
            // on the existing entry, and zero rows leads to IndexFile for a new one.
            if (_serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument.ToString() + "\"").rows.Count() > 0)
            {
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument.ToString() + "\"", this.GuidDocument.ToString() + ".xml", EncodeTo64(metaSer));
            }
            else
            {
                this._serviceIndex.IndexFile(_indexName, this.GuidDocument.ToString() + ".xml", EncodeTo64(metaSer));
            }          

        }

        /// <summary>
        /// Reads the status from DocumentStatusDS instead of taking it as an argument, using
        /// Generado when the stored value is not a defined MetadataEstatus. It writes the envelope
        /// to tempPath as {GuidDocument}.xml instead of the index, replacing any file of that name.
        /// </summary>
        public void SetMetadata(string tempPath, bool setStatusFromDb = true)
        {
            this.SetDocumentBody();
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
            this._metaDocument.Hash = this.GetHash();
            this._metaDocument.TimeStamp = DateTime.Now;
            this._metaDocument.Type = MetadataType.CFDI;
            this._metaDocument.GuidDocument = this.GuidDocument.ToString();
            var metaSer = Serializer.SerializeObject(this._metaDocument);

            File.WriteAllText(Path.Combine(tempPath, this._metaDocument.GuidDocument.ToString() + ".xml"), metaSer);
        }

        /// <summary>
        /// Errors from base.GetMetadata pass through unchanged; only a failure converting the
        /// record into _document is logged and rewrapped as 12103.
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
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "CFDIGetMetadata"));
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
        /// A null value is ignored. Otherwise the payroll data is added as a NominaComplement app
        /// entry, and then the base class's parameterless SetMetadata runs, not this class's
        /// overloads. Failures are logged and rewrapped as 12109.
        /// </summary>
        public void SetMetadataAppNominas(AdditionalNominas value)
        {
            try
            {
                if (value != null)
                {
                    MetadataAppParam param = new MetadataAppParam
                    {
                        AppType = MetadataAppType.NominaComplement,
                        ValueProperty = value
                    };
                    SetMetadataApp(param);
                    base.SetMetadata();
                }
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex), "ExceptionHandling", 1, 1, TraceEventType.Error, "SetMetadataAppNominas"));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", ex);
            }
        }
    }
}
