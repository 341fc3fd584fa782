/*
 * Holds one auxiliary-folios report (RepAuxFolSACI_1_3) in memory and moves it to and from the
 * metadata record of the MetadataDocument base and a search index. Loading runs GetMetadata or
 * GetDocument, which ends in SetDocument(Metadata) and unpacks the stored envelope into _document.
 * Saving runs SetMetadata: SetDocumentBody first packs _document back into _metaDocument, then
 * status, hash, time, type and GUID are stamped and the Base64 XML is updated or added in the
 * index under the document GUID. ValidateDocument checks _document against an XSD path read from
 * configuration when the object is built.
 */
using DSLCommon;
using System;
using System.Linq;
using System.Text;

namespace StorageBaseEntities
{
    /// <summary>
    /// State is split between _document, the typed report, and _metaDocument from the base: loading
    /// copies metadata into _document and saving copies _document into metadata, so whichever side
    /// was written last is what the next step sees.
    /// </summary>
    public class DocumentAuxiliarFolios_1_3 : MetadataDocument, IDocument
    {
        //Variables
        #region Properties

        protected DSLCommon.CFDI.RepAuxFolSACI_1_3 _document;
        /// <summary>
        /// XSD location handed to the validator; both constructors read it once from configuration
        /// section DigitalStorage, AppSettings, key PathXSD.
        /// </summary>
        protected readonly string _pathXSD;
        /// <summary>
        /// Time zone used by SerializeDocument, and through it by SetDocumentBody and SetMetadata;
        /// ValidateDocument takes its own time zone argument instead.
        /// </summary>
        protected readonly SaciEntities.Sessions.Etc.TimeZone _timeZone;

        #endregion

        #region Constructor 
        /// <summary>
        /// Needs no storage access: the report stays empty until GetDocument or GetMetadata loads
        /// the record for guidDocument.
        /// </summary>
        public DocumentAuxiliarFolios_1_3(string indexName, Guid guidDocument, SaciEntities.Sessions.Etc.TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new DSLCommon.CFDI.RepAuxFolSACI_1_3();
            // The cast requires the configuration value to be a string; any other type throws
            // InvalidCastException out of the constructor.
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
        }

        /// <summary>
        /// Takes the caller's report without reading stored metadata, so nothing in _metaDocument
        /// comes from storage until GetMetadata is called.
        /// </summary>
        public DocumentAuxiliarFolios_1_3(string indexName, Guid guidDocument, DSLCommon.CFDI.RepAuxFolSACI_1_3 document, SaciEntities.Sessions.Etc.TimeZone timeZone)
                : base(guidDocument, indexName)
        {
            _document = document;
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");

            _timeZone = timeZone;
        }

        #endregion

        #region PrivateMethods
        /// <summary>
        /// Turns text into UTF-8 bytes and then Base64, the form the index service is given; for
        /// example "ab" becomes bytes 0x61 0x62 and then "YWI=".
        /// </summary>
        private string EncodeTo64(string toEncode)
        {
            byte[] toEncodeAsBytes = new UTF8Encoding().GetBytes(toEncode);
            string returnValue = Convert.ToBase64String(toEncodeAsBytes);
            return returnValue;
        }
        #endregion

        #region IDocument

        /// <summary> WS method to get the comprobante of the invoice.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary> 
        /// <returns>repAuxFolSACI_1_3 in XML object</returns>
        public DSLCommon.Interface.IDocumentBase GetComprobante()
        {
            // Returns the in-memory report without reading storage, so it shows the last load or
            // assignment; GetDocument gives a fresh read.
            return _document;
        }

        /// <summary> WS method to get the complete document.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary> 
        /// <returns>repAuxFolSACI_1_3 in XML object</returns>
        public DSLCommon.Interface.IDocumentBase GetDocument()
        {
            DSLCommon.CFDI.RepAuxFolSACI_1_3 document = new DSLCommon.CFDI.RepAuxFolSACI_1_3();
            // GetMetadata already runs SetDocument on the record it loads; the second SetDocument
            // parses _metaDocument again, so _document ends equal to the stored body.
            try
            {
                //Obtenemos metadata del documento
                GetMetadata();
                //Seteamos Document desde metadata
                SetDocument(_metaDocument);
                // Reached only when both steps succeed; on failure the method throws instead of
                // returning the empty report created above.
                document = _document;
            }
            catch (Exception fault)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(
                        new Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(fault) + " || " + fault.StackTrace, "ExceptionHandling",
                        1,
                        1,
                        System.Diagnostics.TraceEventType.Error,
                        "DocumentAuxiliarFolios.GetDocument",
                        null));
                // Any failure, including the 12103 raised by GetMetadata, is logged with its stack
                // trace and rewrapped as code 12201, keeping the original as inner exception.
                throw new DSLCommon.ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", fault);
            }

            return document;
        }

        /// <summary> WS method asign the metadata document.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        public void SetDocument(DSLCommon.Metadata document)
        {
            // Two-stage parse: Metadata.Document is serialized to XML and read as the
            // DSLCommon.Document envelope, then the envelope's Body is serialized again and read
            // as the typed report. _metaDocument is replaced before parsing, so when parsing fails
            // the new metadata stays while _document keeps its earlier report.
            try
            {
                //Asignamos Metadata al documento
                _metaDocument = document;
                //Obtemeos Documento
                var xmlDoc = DSLCommon.Serializer.SerializeObject(_metaDocument.Document);
                var myDocument = DSLCommon.Serializer.DeserializeObject<DSLCommon.Document>(xmlDoc);
                _document = DSLCommon.Serializer.DeserializeObject<DSLCommon.CFDI.RepAuxFolSACI_1_3>(DSLCommon.Serializer.SerializeObject(myDocument.Body));
                   
            }
            catch (Exception fault)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(
                        new Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(fault) + " || " + fault.StackTrace, "ExceptionHandling",
                        1,
                        1,
                        System.Diagnostics.TraceEventType.Error,
                        "DocumentAuxiliarFolios.SetDocument",
                        null));
                // Any serialize or deserialize failure above surfaces as code 12202 after logging.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", fault);

            }
        }

        /// <summary> WS method asign the comprobate document.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        private void SetDocument(DSLCommon.CFDI.RepAuxFolSACI_1_3 document)
        {
            // A plain assignment. Overload resolution decides the path: a RepAuxFolSACI_1_3
            // argument picks this private method, a Metadata argument picks the public parser.
            try
            {
                //Asignamos el comprobante al documento
                _document = document;
            }
            catch (Exception fault)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(
                   new Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(fault) + " || " + fault.StackTrace, "ExceptionHandling",
                   1,
                   1,
                   System.Diagnostics.TraceEventType.Error,
                   "DocumentAuxiliarFolios.SetDocument",
                   null));
                // Reports code 12203, the same code SetDocumentBody uses, so the code alone does
                // not tell the two apart.
                throw new DSLCommon.ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", fault);
            }
        }

        /// <summary> WS method sets the document body.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        public void SetDocumentBody()
        {
            // Inverse of SetDocument(Metadata): the report is serialized with _timeZone, placed
            // uncompressed as the Body of a Document envelope, and the envelope itself becomes the
            // XML element stored in _metaDocument.Document.
            try
            {
                DSLCommon.Document document = new DSLCommon.Document
                {
                    Body = DSLCommon.Serializer.GetXMLElement(this.SerializeDocument()),
                    Compressed = false,
                    Type = DocumentType.AuxiliarFolios
                };

                // Overwrites any body loaded earlier; needs _metaDocument to be set, otherwise the
                // access fails and is reported as code 12203.
                _metaDocument.Document = DSLCommon.Serializer.GetXMLElement(DSLCommon.Serializer.SerializeObject(document));
            }
            catch (Exception fault)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(
                        new Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(fault), "ExceptionHandling",
                        1,
                        1,
                        System.Diagnostics.TraceEventType.Error,
                        "DocumentAuxiliarFlios.SetDocumentBody",
                        null));
                // This handler logs without the stack trace and reports code 12203.
                throw new DSLCommon.ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", fault);
            }
        }

        /// <summary> WS method to validate a XML Document based in Stampers rules.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        /// <returns> DSLCommon.ValidateXMLResponse</returns>
        public DSLCommon.ValidateXMLResponse ValidateDocument(SaciEntities.Sessions.Etc.TimeZone timeZone)
        {
            // Serializes with the time zone passed in, not _timeZone, so the checked XML can
            // differ from what SerializeDocument stores. There is no try block, so serializer or
            // validator exceptions reach the caller without logging or wrapping.
            string xmlCFDI = string.Empty;
            xmlCFDI = DSLCommon.FiscalDocumentSerializer.SerializeAuxiliarFolios_1_3(_document, timeZone);

            Validator.ValidateAuxiliarFolios_1_3 objValidate = new Validator.ValidateAuxiliarFolios_1_3();
            // The validator receives the object, its XML and the configured XSD path together.
            DSLCommon.ValidateXMLResponse objResp = objValidate.ValidaComprobante(_document, xmlCFDI, _pathXSD);
            if (objResp.HasError)
            {
                // All validation messages are joined into one ExceptionDSL with code 12023; the
                // inner exception carries the same joined text.
                throw new ExceptionDSL(objResp.GetErrorMessageFromArray(objResp.ErrorMessage), "12023", new Exception(objResp.GetErrorMessageFromArray(objResp.ErrorMessage)));
            }

            // On success the response carries the exact XML that passed, so a caller can keep it
            // without serializing again.
            objResp.xmlValid = xmlCFDI;
            return objResp;
        }

        /// <summary> WS method sets the metadata.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true)
        {
            // The body is refreshed first so the metadata serialized below contains the current
            // _document.
            SetDocumentBody();
            // When setStatusFromDb is false no status entry is written and the status argument is
            // ignored.
            if (setStatusFromDb)
            {
                MetadataEstatus auxStatus = MetadataEstatus.New;
                auxStatus = status;
                // The status is stored as its enum name, so MetadataEstatus.New is written as the
                // text New.
                MetadataAppParam objStatus = new MetadataAppParam
                {
                    AppType = MetadataAppType.EstatusSistema,
                    ValueProperty = auxStatus.ToString()
                };
                base.SetMetadataApp(objStatus);
            }

            // Stamped after the body and status updates; TimeStamp comes from the server's local
            // clock, not from _timeZone.
            _metaDocument.Hash = this.GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = MetadataType.AuxiliarFolios13;
            _metaDocument.GuidDocument = GuidDocument.ToString();
            // The whole metadata record is serialized, Base64-encoded and sent to the index. The
            // lookup is a quoted phrase; for GUID 00000000-0000-0000-0000-000000000001 the query
            // is "guid:00000000-0000-0000-0000-000000000001" with quotes and the file name is that
            // GUID plus .xml. One or more hits run UpdateFile with that query, zero hits run
            // IndexFile to add a new entry.
            var xmlDoc = DSLCommon.Serializer.SerializeObject(_metaDocument);

            //Revisamos si el archivo ya esta indexado.
            if (_serviceIndex.SearchDocument(_indexName, "\"" + "guid:" + GuidDocument.ToString() + "\"").rows.Count() > 0)
            {
                //Si el archivo se encuentra indexado, se actualiza.
                this._serviceIndex.UpdateFile(_indexName, "\"" + "guid:" + GuidDocument.ToString() + "\"", GuidDocument.ToString() + ".xml", EncodeTo64(xmlDoc));
            }
            else
            {
                //Si no se ha indexado, se guarda el contenido como un nuevo archivo.
                this._serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml", EncodeTo64(xmlDoc));
            }
        }

        /// <summary> WS method to get get the metadata of a particular document.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        /// <returns>Metadata</returns>
        public override DSLCommon.Metadata GetMetadata()
        {
            // base.GetMetadata sits outside the try, so its own failures reach the caller without
            // this method's logging or error code.
            DSLCommon.Metadata Metadata = base.GetMetadata();

            try
            {
                // Refreshes _metaDocument and _document from the loaded record; a parse error,
                // already logged by SetDocument as 12202, is logged again here and rewrapped as
                // 12103.
                SetDocument(Metadata);
            }
            catch (Exception fault)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(
                        new Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(fault) + " || " + fault.StackTrace, "ExceptionHandling",
                        1,
                        1,
                        System.Diagnostics.TraceEventType.Error,
                        "DocumentAuxiliarFolios.GetMetadata",
                        null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", fault);
            }
            // Returns the same object that SetDocument has just stored in _metaDocument.
            return Metadata;
        }

        /// <summary> Serializes the document to XML.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        /// <returns>string</returns>
        public string SerializeDocument()
        {
            // Uses the time zone fixed at construction; SetDocumentBody embeds this output in the
            // metadata.
            return DSLCommon.FiscalDocumentSerializer.SerializeAuxiliarFolios_1_3(_document, _timeZone);
        }

        /// <summary> WS allows to set the metadata values.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        /// <returns>void</returns>
        public void SetMetadataAppAccounting(AdditionalAccounting value)
        {
            try
            {
                // A null value is a no-op: nothing is stored and no exception is thrown.
                if (value != null)
                {
                    MetadataAppParam objAccount = new MetadataAppParam
                    {
                        AppType = MetadataAppType.AccountingDetail,
                        ValueProperty = value
                    };
                    base.SetMetadataApp(objAccount);
                    // Calls the base class's parameterless SetMetadata, not this class's
                    // SetMetadata(status), so the body refresh, hash stamping and index update
                    // written in this file are not run by this call.
                    base.SetMetadata();
                }
            }
            catch (Exception fault)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(
                        new Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(fault), "ExceptionHandling",
                        1,
                        1,
                        System.Diagnostics.TraceEventType.Error,
                        "SetMetadataAppAccounting",
                        null));
                // Failures are logged under the name SetMetadataAppAccounting and reported as code
                // 12109.
                throw new DSLCommon.ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", fault);
            }
        }


        #endregion
    }
}
