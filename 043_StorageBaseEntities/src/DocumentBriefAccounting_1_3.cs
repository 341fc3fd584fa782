/*
 * Carries one BalanzaSACI_1_3 trial balance between memory and storage. GetDocument and
 * GetMetadata load the metadata record through the MetadataDocument base and unpack its envelope
 * into _document via SetDocument(Metadata). SetMetadata goes the other way: SetDocumentBody
 * repacks _document into _metaDocument, then status, hash, time and GUID are stamped and the
 * Base64 XML is updated or added in the index keyed by the GUID. Neither constructor touches
 * storage, and ValidateDocument checks the current report against the XSD path read from
 * configuration.
 */
using DSLCommon;
using System;
using System.Linq;
using System.Text;

namespace StorageBaseEntities
{ 
    /// <summary>
    /// Storage entity for the trial balance, version 1.3, stored under
    /// MetadataType.Balanza13. It keeps the typed BalanzaSACI_1_3 report in step with the
    /// metadata held by the base class.
    /// </summary>
    public class DocumentBriefAccounting_1_3 : MetadataDocument, IDocument
    {
        //Variables
        #region Properties

        protected DSLCommon.CFDI.BalanzaSACI_1_3 _document;
        /// <summary>
        /// XSD path for the validator, read by both constructors from configuration section
        /// DigitalStorage, AppSettings, key PathXSD; a non-string value makes the cast throw.
        /// </summary>
        protected readonly string _pathXSD;
        /// <summary>
        /// Time zone applied by SerializeDocument, and so by the body SetMetadata stores;
        /// ValidateDocument takes a separate argument.
        /// </summary>
        protected readonly SaciEntities.Sessions.Etc.TimeZone _timeZone;

        #endregion

        #region Constructor 
        /// <summary>
        /// No storage read: _document starts empty until GetDocument or GetMetadata loads the
        /// stored record.
        /// </summary>
        public DocumentBriefAccounting_1_3(string indexName, Guid guidDocument, SaciEntities.Sessions.Etc.TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            _document = new DSLCommon.CFDI.BalanzaSACI_1_3(); ;
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;
        }

        /// <summary>
        /// Takes the caller's report without loading stored metadata; call GetMetadata before
        /// SetMetadata when the stored record should be kept, since GetMetadata also replaces
        /// _document with the stored body.
        /// </summary>
        public DocumentBriefAccounting_1_3(string indexName, Guid guidDocument, DSLCommon.CFDI.BalanzaSACI_1_3 document, SaciEntities.Sessions.Etc.TimeZone timeZone)
                : base(guidDocument, indexName)
        {
            _document = document;
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            _timeZone = timeZone;

        }

        #endregion

        #region PrivateMethods
        /// <summary>
        /// UTF-8 bytes, then Base64, as the index service expects; "ab" becomes 0x61 0x62 and then
        /// "YWI=".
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
        /// <returns>BalanzaSACI_1_3 in XML object</returns>
        public DSLCommon.Interface.IDocumentBase GetComprobante()
        {
            // No storage access: returns whatever _document holds now, the caller's report or the
            // last loaded one.
            return _document;
        }

        /// <summary> WS method to get the complete document.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>
        /// <returns>BalanzaSACI_1_3 in XML object</returns>
        public DSLCommon.Interface.IDocumentBase GetDocument()
        {
            DSLCommon.CFDI.BalanzaSACI_1_3 document = new DSLCommon.CFDI.BalanzaSACI_1_3();
            // GetMetadata already ends in SetDocument on the loaded record; the second SetDocument
            // parses _metaDocument again, so _document equals the stored body and unsaved changes
            // are dropped.
            try
            {
                //Obtenemos metadata del documento
                GetMetadata();
                //Seteamos Document desde metadata
                SetDocument(_metaDocument);
                // Only reached when loading succeeds; on failure the catch throws, so the empty
                // report created above is never returned.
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
                // Any load failure, including 12103 from GetMetadata, is logged with stack trace
                // and rewrapped as code 12201.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").SaciMessage, "12201", fault);
            }
            return document;
        }

        /// <summary> WS method asign the metadata document.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        public void SetDocument(DSLCommon.Metadata document)
        {
            // _metaDocument is replaced first, then the report is parsed in two passes: Document
            // is serialized and read as the DSLCommon.Document envelope, and its Body is
            // serialized and read as BalanzaSACI_1_3. A failed parse leaves the new metadata in
            // place and the old report in _document.
            try
            {
                //Asignamos Metadata al documento
                _metaDocument = document;
                //Obtemeos Documento
                var xmlDoc = DSLCommon.Serializer.SerializeObject(_metaDocument.Document);
                var myDocument = DSLCommon.Serializer.DeserializeObject<DSLCommon.Document>(xmlDoc);
                _document = DSLCommon.Serializer.DeserializeObject<DSLCommon.CFDI.BalanzaSACI_1_3>(DSLCommon.Serializer.SerializeObject(myDocument.Body));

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
                // Parsing failures are logged and surface as code 12202.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").SaciMessage, "12202", fault);
            }
        }

        /// <summary> WS method asign the comprobate document.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        private void SetDocument(DSLCommon.CFDI.BalanzaSACI_1_3 document)
        {
            // Only an assignment; a BalanzaSACI_1_3 argument picks this private overload and a
            // Metadata argument picks the public parser.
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
                // Reported with code 12203, the same code SetDocumentBody uses.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", fault);
            }
        }

        /// <summary> WS method sets the document body.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        public void SetDocumentBody()
        {
            // Reverse of SetDocument(Metadata): the report is serialized with _timeZone, set
            // uncompressed as Body of a Document envelope, and the envelope becomes the XML
            // element in _metaDocument.Document.
            try
            {
                DSLCommon.Document document = new DSLCommon.Document
                {
                    Body = DSLCommon.Serializer.GetXMLElement(SerializeDocument()),
                    Compressed = false,
                    Type = DocumentType.AuxiliarFolios
                };

                // Replaces any stored body; needs _metaDocument set, or the access fails and
                // becomes code 12203.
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
                // Logged without stack trace and reported as code 12203.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").SaciMessage, "12203", fault);
            }
        }

        /// <summary> WS method to validate a XML Document based in Stampers rules.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        /// <returns> DSLCommon.ValidateXMLResponse</returns>
        public DSLCommon.ValidateXMLResponse ValidateDocument(SaciEntities.Sessions.Etc.TimeZone timeZone)
        {
            // Serializes with the time zone argument, not _timeZone. Nothing here is caught, so
            // serializer or validator exceptions reach the caller unlogged.
            string xmlCFDI = string.Empty;
            xmlCFDI = DSLCommon.FiscalDocumentSerializer.SerializeBriefAccounting_1_3(_document, timeZone);

            Validator.ValidateBriefAccounting_1_3 objValidate = new Validator.ValidateBriefAccounting_1_3();
            // The validator gets the object, its XML and the configured XSD path.
            DSLCommon.ValidateXMLResponse objResp = objValidate.ValidaComprobante(_document, xmlCFDI, _pathXSD);
            if (objResp.HasError)
            {
                // Validation errors are joined into one message and thrown as ExceptionDSL with
                // code 12023; the inner exception carries the same text.
                throw new ExceptionDSL(objResp.GetErrorMessageFromArray(objResp.ErrorMessage), "12023", new Exception(objResp.GetErrorMessageFromArray(objResp.ErrorMessage)));
            }

            // The XML that passed is returned with the response so the caller can keep it without
            // serializing again.
            objResp.xmlValid = xmlCFDI;
            return objResp;
        }

        /// <summary> WS method sets the metadata.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true)
        {
            // Runs first so the record serialized below includes the current _document.
            SetDocumentBody();
            // If setStatusFromDb is false the status argument is ignored and no status entry is
            // written.
            if (setStatusFromDb)
            {
                MetadataEstatus auxStatus = MetadataEstatus.New;
                auxStatus = status;
                // The status is stored as the enum name text, so MetadataEstatus.New is written as
                // New.
                MetadataAppParam objStatus = new MetadataAppParam
                {
                    AppType = MetadataAppType.EstatusSistema,
                    ValueProperty = auxStatus.ToString()
                };
                base.SetMetadataApp(objStatus);
            }

            // Stamped after the body and status are in place; TimeStamp uses the server's local
            // clock, not _timeZone.
            _metaDocument.Hash = this.GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            // Tags the record as a version 1.3 trial balance.
            _metaDocument.Type = MetadataType.Balanza13;
            _metaDocument.GuidDocument = GuidDocument.ToString();
            // The record is serialized, Base64-encoded and sent to the index. The lookup is a
            // quoted phrase, for example "guid:00000000-0000-0000-0000-000000000003", and the file
            // name is 00000000-0000-0000-0000-000000000003.xml. With one or more hits the entry
            // matched by that query is updated; with none a new file is indexed.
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
                // Null is accepted silently: nothing is added or saved.
                if (additionalAccounting != null)
                {
                    MetadataAppParam objAccount = new MetadataAppParam
                    {
                        AppType = MetadataAppType.AccountingDetail,
                        ValueProperty = additionalAccounting
                    };
                    base.SetMetadataApp(objAccount);
                    // Calls the base class's parameterless SetMetadata, not this class's
                    // SetMetadata(status), so the body refresh and index update written in this
                    // file do not run here.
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
            // base.GetMetadata is outside the try, so its exceptions reach the caller without this
            // logging or code.
            DSLCommon.Metadata Metadata = base.GetMetadata();

            try
            {
                // Parses the loaded record into _metaDocument and _document; a 12202 failure,
                // already logged by SetDocument, is logged again and rewrapped as 12103.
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
            // Returns the same instance that SetDocument stored in _metaDocument.
            return Metadata;
        }

        /// <summary> Serializes the document to XML.
        /// <para> WMethod Version: 1.0 </para>
        /// </summary>  
        /// <returns>string</returns>
        public string SerializeDocument()
        {
            // Applies the constructor's time zone; SetDocumentBody stores this XML as the envelope
            // Body.
            return DSLCommon.FiscalDocumentSerializer.SerializeBriefAccounting_1_3(_document, _timeZone);
        }


        #endregion
    }
}
