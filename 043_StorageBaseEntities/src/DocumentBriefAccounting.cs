/*
 * Keeps one Balanza_1_1 trial balance in _document next to the metadata record held by the
 * MetadataDocument base. Reading runs GetMetadata, whose SetDocument(Metadata) unpacks the stored
 * envelope into the typed report. Writing runs SetMetadata, which repacks _document through
 * SetDocumentBody, stamps status, hash, time and GUID, and indexes the Base64 XML under the
 * document GUID. The constructor that takes a report reads storage before anything else is called,
 * so building one already needs a stored record that loads. ValidateDocument checks the report
 * against the XSD path taken from configuration.
 */
using DSLCommon;
using System;
using System.Linq;
using System.Text;

namespace StorageBaseEntities
{
    /// <summary>
    /// Storage entity for the trial balance, version 1.1. It follows the same load, validate and
    /// index cycle as the other report entities, stored under MetadataType.Balanza.
    /// </summary>
    public class DocumentBriefAccounting : MetadataDocument, IDocument
    {
        //Variables
        #region Properties

        protected DSLCommon.CFDI.Balanza_1_1 _document;
        /// <summary>
        /// XSD location for ValidateDocument, read in both constructors from configuration section
        /// DigitalStorage, AppSettings, key PathXSD; a non-string value makes the cast throw.
        /// </summary>
        protected readonly string _pathXSD;
        /// <summary>
        /// Time zone for SerializeDocument and so for the body written by SetMetadata;
        /// ValidateDocument uses its own argument instead.
        /// </summary>
        protected readonly SaciEntities.Sessions.Etc.TimeZone _timeZone;

        #endregion

        #region Constructor 
        /// <summary>
        /// Reads no storage; _document stays an empty Balanza_1_1 until GetDocument or GetMetadata
        /// fills it.
        /// </summary>
        public DocumentBriefAccounting(string indexName, Guid guidDocument, SaciEntities.Sessions.Etc.TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new DSLCommon.CFDI.Balanza_1_1() ;
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone; 
        }

        /// <summary>
        /// Unlike the first constructor this one reads storage: it loads the stored report and
        /// metadata for guidDocument, then puts the caller's report on top, so a later SetMetadata
        /// rewrites the existing record with the new report.
        /// </summary>
        public DocumentBriefAccounting(string indexName, Guid guidDocument, DSLCommon.CFDI.Balanza_1_1 document, SaciEntities.Sessions.Etc.TimeZone timeZone)
                : base(guidDocument, indexName)
        {
            // Placeholder only; the loads below replace it.
            _document = new DSLCommon.CFDI.Balanza_1_1();
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            // A second instance with the same index name and GUID loads the stored report through
            // GetDocument; a failed load throws code 12201 out of this constructor.
            DocumentBriefAccounting managementAccountingLast = new DocumentBriefAccounting(indexName, guidDocument, timeZone);
            // GetDocument returns a Balanza_1_1 behind the interface, so the cast back succeeds;
            // the private overload copies that stored report into _document.
            this.SetDocument((DSLCommon.CFDI.Balanza_1_1)((DSLCommon.Interface.IDocumentBase) managementAccountingLast.GetDocument()));
            // Loads the stored metadata into _metaDocument and, through SetDocument, parses the
            // stored body into _document once more.
            this.GetMetadata();
            // Must follow GetMetadata: if it came earlier, the reload would overwrite the caller's
            // report with the stored one. The result is stored metadata paired with the caller's
            // report.
            this.SetDocument(document);
            // Assigned last, so _timeZone is still unset while the loads above run; those loads
            // only parse and do not read it.
            _timeZone = timeZone;  

        }

        #endregion

        #region PrivateMethods

        /// <summary>
        /// Encodes text as UTF-8 then Base64 for the index service; "ab" gives bytes 0x61 0x62 and
        /// the string "YWI=".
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
        /// <returns>Balanza_1_1 in XML object</returns>
        public DSLCommon.Interface.IDocumentBase GetComprobante()
        {
            // Returns the report already in memory without touching storage; after the
            // report-taking constructor that is the caller's report, not the stored one.
            return _document;
        }

        /// <summary> WS method to get the complete document.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary> 
        /// <returns>Balanza_1_1 in XML object</returns>
        public DSLCommon.Interface.IDocumentBase GetDocument()
        {
            DSLCommon.CFDI.Balanza_1_1 document = new DSLCommon.CFDI.Balanza_1_1();
            // GetMetadata already parses the stored body via SetDocument; the explicit SetDocument
            // on _metaDocument parses it again, so the returned report matches storage and any
            // unsaved in-memory changes are lost.
            try
            {
                //Obtenemos metadata del documento
                GetMetadata();
                //Seteamos Document desde metadata
                SetDocument(_metaDocument);
                // Only reached when loading works; otherwise the empty report built above is never
                // returned because the catch throws.
                document = _document;
            }
            catch (Exception fault)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(
                        new Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(fault) + " || " + fault.StackTrace, "ExceptionHandling",
                        1,
                        1,
                        System.Diagnostics.TraceEventType.Error,
                        "DocumentBriefAccountingGetDocument",
                        null));
                // Failures from either step, including a 12103 from GetMetadata, are logged with
                // stack trace and rewrapped as code 12201.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", fault);
            }
            return document;
        }

        /// <summary> WS method asign the metadata document.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        public void SetDocument(DSLCommon.Metadata document)
        {
            // Replaces _metaDocument first, then parses in two stages: the Document element is
            // serialized and read as the DSLCommon.Document envelope, and that envelope's Body is
            // serialized and read as Balanza_1_1. If parsing fails, the new metadata stays but
            // _document keeps its previous report.
            try
            {
                //Asignamos Metadata al documento
                _metaDocument = document;
                //Obtemeos Documento
                var xmlDoc = DSLCommon.Serializer.SerializeObject(_metaDocument.Document);
                var myDocument = DSLCommon.Serializer.DeserializeObject<DSLCommon.Document>(xmlDoc);
                _document = DSLCommon.Serializer.DeserializeObject<DSLCommon.CFDI.Balanza_1_1>(DSLCommon.Serializer.SerializeObject(myDocument.Body));
                  
            }
            catch (Exception fault)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(
                        new Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(fault) + " || " + fault.StackTrace, "ExceptionHandling",
                        1,
                        1,
                        System.Diagnostics.TraceEventType.Error,
                        "DocumentBriefAccountingSetDocument",
                        null));
                // Parse failures are logged and surface as code 12202.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", fault);
            }
        }

        /// <summary> WS method asign the comprobate document.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        private void SetDocument(DSLCommon.CFDI.Balanza_1_1 document)
        {
            // Only assigns the reference; the Balanza_1_1 parameter type makes calls with a report
            // pick this private overload, while a Metadata argument picks the public parser.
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
                   "DocumentBriefAccountingSetDocument",
                   null));
                // Reports 12203, the same code as SetDocumentBody.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", fault);
            }
        }
         
        /// <summary> WS method sets the document body.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        public void SetDocumentBody()
        {
            // Packs _document for storage: serialized with _timeZone, wrapped uncompressed as the
            // Body of a Document envelope, and the envelope turned into the XML element kept in
            // _metaDocument.Document.
            try
            {
                DSLCommon.Document document = new DSLCommon.Document
                {
                    Body = DSLCommon.Serializer.GetXMLElement(SerializeDocument()),
                    Compressed = false,
                    Type = DocumentType.AuxiliarFolios
                };
                 
                // Replaces the previously loaded body; if _metaDocument is not set, the access
                // fails and is reported as code 12203.
                _metaDocument.Document = DSLCommon.Serializer.GetXMLElement(DSLCommon.Serializer.SerializeObject(document));
            }
            catch (Exception fault)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(
                        new Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(fault), "ExceptionHandling",
                        1,
                        1,
                        System.Diagnostics.TraceEventType.Error,
                        "DocumentBriefAccountingSetDocumentBody",
                        null));
                // Logged without stack trace, then reported as code 12203.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", fault);
            }
        }

        /// <summary> WS method to validate a XML Document based in Stampers rules.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        /// <returns> DSLCommon.ValidateXMLResponse</returns>
        public DSLCommon.ValidateXMLResponse ValidateDocument(SaciEntities.Sessions.Etc.TimeZone timeZone)
        {
            // Serializes with the time zone given here rather than _timeZone. Nothing is caught in
            // this method, so serializer or validator exceptions reach the caller unlogged and
            // unwrapped.
            string xmlCFDI = string.Empty;
            xmlCFDI = DSLCommon.FiscalDocumentSerializer.SerializeBriefAccounting(_document, timeZone);

            Validator.ValidateBriefAccounting objValidate = new Validator.ValidateBriefAccounting();
            // Validation gets the object, its XML and the configured XSD path.
            DSLCommon.ValidateXMLResponse objResp = objValidate.ValidaComprobante(_document, xmlCFDI, _pathXSD);
            if (objResp.HasError)
            {
                // Any validation error becomes one ExceptionDSL, code 12023, whose message and
                // inner exception text are the joined error list.
                throw new ExceptionDSL(objResp.GetErrorMessageFromArray(objResp.ErrorMessage), "12023", new Exception(objResp.GetErrorMessageFromArray(objResp.ErrorMessage)));
            }

            // The XML that passed is attached to the response so the caller does not need to
            // serialize again.
            objResp.xmlValid = xmlCFDI;
            return objResp;
        }

        /// <summary> WS method sets the metadata.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true)
        {
            // Refreshing the body first makes the serialized metadata below include the current
            // _document.
            SetDocumentBody();
            // With setStatusFromDb false the status argument is ignored and no status entry is
            // added.
            if (setStatusFromDb)
            {
                MetadataEstatus auxStatus = MetadataEstatus.New;
                auxStatus = status;
                // The status entry holds the enum name as text, for example New for
                // MetadataEstatus.New.
                MetadataAppParam objStatus = new MetadataAppParam
                {
                    AppType = MetadataAppType.EstatusSistema,
                    ValueProperty = auxStatus.ToString()
                };
                base.SetMetadataApp(objStatus);
            }

            // Set after body and status; TimeStamp is the server's local time, independent of
            // _timeZone.
            _metaDocument.Hash = this.GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            // Marks the record as a trial balance; this file does not set Type anywhere else.
            _metaDocument.Type = MetadataType.Balanza;
            _metaDocument.GuidDocument = GuidDocument.ToString();
            // The serialized record is Base64-encoded and sent to the index. The lookup is the
            // quoted phrase guid: plus the GUID, for example
            // "guid:00000000-0000-0000-0000-000000000002", and the file name is
            // 00000000-0000-0000-0000-000000000002.xml. Any hit updates the entry found by that
            // query; no hit adds a new file.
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

        /// <summary> WS allows to set the metadata values.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        /// <returns>void</returns>
        public void SetMetadataAppAccounting(AdditionalAccounting additionalAccounting)
        {
            try
            {
                // Null does nothing: no entry is added, nothing is saved and no error is raised.
                if (additionalAccounting != null)
                { 
                    MetadataAppParam objAccount = new MetadataAppParam
                    {
                        AppType = MetadataAppType.AccountingDetail,
                        ValueProperty = additionalAccounting
                    };
                    base.SetMetadataApp(objAccount);
                    // Uses the base class's parameterless SetMetadata; this class's
                    // SetMetadata(status), with its body refresh and index update, is not what
                    // runs here.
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
                // Logged under the name SetMetadataAppAccounting and reported as code 12109.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, "12109", fault);
            }
        }

        /// <summary> WS method to get get the metadata of a particular document.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        /// <returns>Metadata</returns>
        public override DSLCommon.Metadata GetMetadata()
        {
            // base.GetMetadata is outside the try, so its own exceptions pass through without this
            // logging or code.
            DSLCommon.Metadata Metadata = base.GetMetadata();
           
            try
            {
                // Parses the loaded record into _metaDocument and _document; a failure already
                // logged as 12202 is logged again and rewrapped as 12103.
                SetDocument(Metadata);
            }
            catch (Exception fault)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(
                        new Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(fault) + " || " + fault.StackTrace, "ExceptionHandling",
                        1,
                        1,
                        System.Diagnostics.TraceEventType.Error,
                        "DocumentBriefAccountingGetMetadata",
                        null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", fault);
            }
            // The returned object is the same instance now held in _metaDocument.
            return Metadata;
        }
        
        /// <summary> Serializes the document to XML.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        /// <returns>string</returns>
        public string SerializeDocument()
        {
            // Uses the constructor's time zone; the result becomes the Body that SetDocumentBody
            // stores.
            return DSLCommon.FiscalDocumentSerializer.SerializeBriefAccounting(_document, _timeZone);
        }


        #endregion
    }
}
