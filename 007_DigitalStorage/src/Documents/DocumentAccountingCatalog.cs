/*
 * Keeps an accounting catalog (Catalogo_1_1) in step with the metadata record inherited from
 * MetadataDocument, and stores it through the index service. Loading goes from GetMetadata to the
 * public SetDocument, which unpacks Metadata.Document into a Document and then unpacks its Body
 * into the catalog. Saving goes the other way: SetMetadata calls SetDocumentBody to pack the
 * catalog back into _metaDocument.Document, stamps the hash, time, type and guid, and then updates
 * or creates the index entry. _document and _metaDocument are shared state, and the two only match
 * after one of these paths has run.
 */
using System;
using System.Linq;
using DigitalStorage.Interface;
using DigitalStorage;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Diagnostics;
using SaciEntities.Indexer;
using MongoStorage;
namespace DigitalStorage.Documents
{
    /// <summary>
    /// Methods with a catch block log the error to the ExceptionHandling category and rethrow it as
    /// an ExceptionDSL with a numeric code, keeping the original as the inner exception.
    /// </summary>
    public class DocumentAccountingCatalog : MetadataDocument, IDocument
    {
        /// <summary>
        /// Catalog held in memory. Either SetDocument overload replaces it whole, and
        /// serialization, validation and GetComprobante read it.
        /// </summary>
        protected DSLCommon.CFDI.Catalogo_1_1 _document;
        /// <summary>
        /// XSD path read from configuration by both constructors and handed to the validator. The
        /// cast throws if the setting is not a string.
        /// </summary>
        protected readonly string _pathXSD;
        /// <summary>
        /// Used by SerializeDocument and so by SetDocumentBody. ValidateDocument takes its own time
        /// zone argument instead.
        /// </summary>
        protected readonly SaciEntities.Sessions.Etc.TimeZone _timeZone;
        /// <summary>
        /// Scope name passed to getActualStorageName when SetMetadataAppAccounting chooses how to
        /// persist.
        /// </summary>
        private const string STR_COMPANY = "company";
        private const string STR_SESSION = "session";

        /// <summary>
        /// Starts from an empty catalog and never queries the index. The loading constructor builds
        /// one of these to read a stored document.
        /// </summary>
        public DocumentAccountingCatalog(string indexName, Guid guidDocument,SaciEntities.Sessions.Etc.TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            this._document = new DSLCommon.CFDI.Catalogo_1_1();
            this._pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
            this._timeZone = timeZone;
        }

        /// <summary>
        /// Constructor que obtiene un documento de accounting si este existe
        /// </summary>
        /// <param name="indexName"></param>
        /// <param name="guidDocument"></param>
        /// <param name="timeZone"></param>
        public DocumentAccountingCatalog(string indexName, Guid guidDocument, DSLCommon.CFDI.Catalogo_1_1 document, SaciEntities.Sessions.Etc.TimeZone timeZone)
            : base(guidDocument, indexName)
        {
            this._document = new DSLCommon.CFDI.Catalogo_1_1();
            this._pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");

            // Looks the document up with a quoted guid query. For example, guid 6b1f2c3e-...
            // becomes "guid:6b1f2c3e-..." with the double quotes included. Any returned row counts
            // as existing.
            QueryViewerRows index = _serviceIndex.SearchDocument(indexName, "\"guid:" + guidDocument.ToString() + "\"");
            // If the guid is already indexed, the passed document is ignored and the stored
            // version is loaded. The caller's catalog is used only when nothing matches.
            if (index.rows.Count() > 0)
            {
                // A separate instance built with the short constructor reads the stored catalog
                // through GetDocument and hands it over.
                DocumentAccountingCatalog doc = new DocumentAccountingCatalog(indexName, guidDocument, timeZone);
                this.SetDocument((DSLCommon.CFDI.Catalogo_1_1)doc.GetDocument());
                // Loads this instance's own metadata. This sets _metaDocument and replaces
                // _document again, so a later SetMetadata repacks into the loaded wrapper.
                this.GetMetadata();
            }
            else
            {
                this.SetDocument(document);
            }
            this._timeZone = timeZone;
        }

        public DSLCommon.Interface.IDocumentBase GetComprobante()
        {
            return _document;
        }

        /// <summary>
        /// Obtiene la coleccion de comprobantes
        /// </summary>
        /// <returns></returns>
        public DSLCommon.Interface.IDocumentBase GetDocument()
        {
            DSLCommon.CFDI.Catalogo_1_1 cDocumentoDSL = new DSLCommon.CFDI.Catalogo_1_1();
            try
            {
                // Reloads and unpacks the metadata, so the returned catalog reflects stored state
                // and discards unsaved changes to _document.
                this.GetMetadata();
                this.SetDocument(_metaDocument);
                cDocumentoDSL = this._document;
            }
            catch (Exception ex)
            {
                // Any failure, including an ExceptionDSL raised inside, is logged with its stack
                // trace and rewrapped under code 12201.
                Logger.Write(new LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAccountingCatalog.GetDocument"));
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12201").DalrirenMessage, "12201", ex);
            }

            return cDocumentoDSL;
        }

        /// <summary>
        /// Metodo que define los comprobantes a obtener los comprobantes a obtener en la consulta
        /// </summary>
        /// <param name="document"></param>
        public void SetDocument(DSLCommon.Metadata document)
        {
            try
            {
                // The metadata is kept before unpacking. If deserialization fails, _metaDocument
                // already holds the new record while _document keeps its previous catalog.
                this._metaDocument = document;
                // Serializing and then deserializing turns the stored XML element into a typed
                // Document. Its Body goes through the same round trip into the catalog on the next
                // line.
                DSLCommon.Document metaDocumentTmp = DSLCommon.Serializer.DeserializeObject<DSLCommon.Document>(DSLCommon.Serializer.SerializeObject(this._metaDocument.Document));
                this._document = DSLCommon.Serializer.DeserializeObject<DSLCommon.CFDI.Catalogo_1_1>(DSLCommon.Serializer.SerializeObject(metaDocumentTmp.Body));
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAccountingCatalog.SetDocument"));
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12202").DalrirenMessage, "12202", ex);
            }
        }

        /// <summary>
        /// Metodo que inserta un comprobante a la coleccion de comprobantes
        /// </summary>
        /// <param name="document"></param>
        private void SetDocument(DSLCommon.CFDI.Catalogo_1_1 document)
        {
            try
            {
                // Only swaps the catalog. _metaDocument is left as it was until SetDocumentBody
                // packs the new catalog into it.
                this._document = document;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAccountingCatalog.SetDocument"));
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12203").DalrirenMessage, "12203", ex);
            }
        }

        public void SetDocumentBody()
        {
            try
            {
                // Builds the inverse of what SetDocument(Metadata) reads: the serialized catalog
                // as Body, uncompressed, typed Metadata. The whole wrapper is then stored in
                // _metaDocument.Document, so _metaDocument must already hold an object.
                DSLCommon.Document document = new DSLCommon.Document();
                document.Body = DSLCommon.Serializer.GetXMLElement(this.SerializeDocument());
                document.Compressed = false;
                document.Type = DSLCommon.DocumentType.Metadata;
                _metaDocument.Document = DSLCommon.Serializer.GetXMLElement(DSLCommon.Serializer.SerializeObject(document));
            }
            catch (Exception ex)
            {
                string json = ex.Message + " | ";
                // Logged without the stack trace, under code 12203, the same code the private
                // SetDocument uses.
                Logger.Write(new LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex), "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAccountingCatalog.SetDocumentBody"));
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12203").DalrirenMessage, "12203", ex);
            }
        }

        /// <summary>
        /// Metodo que valida el documento cfdi
        /// </summary>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public DSLCommon.ValidateXMLResponse ValidateDocument(SaciEntities.Sessions.Etc.TimeZone timeZone)
        {
            string xmlCFDI = string.Empty;
            // Serializes with the time zone passed in, which can differ from the _timeZone used
            // when saving.
            xmlCFDI = DSLCommon.FiscalDocumentSerializer.SerializeAccountingCatalog(this._document, timeZone);

            Validator.ValidateAccountingCatalog validator = new Validator.ValidateAccountingCatalog();
            DSLCommon.ValidateXMLResponse result = validator.ValidaComprobante(this._document, xmlCFDI, this._pathXSD);

            if (result.HasError)
            {
                // All error messages are joined into both the exception text and its inner
                // exception under code 12023. Nothing is logged here.
                throw new DSLCommon.ExceptionDSL(result.GetErrorMessageFromArray(result.ErrorMessage), "12023", new Exception(result.GetErrorMessageFromArray(result.ErrorMessage)));
            }

            result.xmlValid = xmlCFDI;
            return result;
        }

        /// <summary>
        /// Saves in a fixed order: the body, then the optional status entry, then the hash and
        /// stamps, then the index upsert. Passing false for setStatusFromDb skips writing a status
        /// entry.
        /// </summary>
        public void SetMetadata(DSLCommon.MetadataEstatus status, bool setStatusFromDb = true)
        {

            SetDocumentBody();

            if (setStatusFromDb)
            {
                //Metadata app que contiene el estatus del documento
                DSLCommon.MetadataEstatus value = DSLCommon.MetadataEstatus.New;
                value = status;
                // The status is stored by its enum name; for example, New becomes "New".
                DSLCommon.MetadataAppParam appValue = new DSLCommon.MetadataAppParam()
                {
                    AppType = DSLCommon.MetadataAppType.MetaAppStatus,
                    ValueProperty = value.ToString()
                };
                base.SetMetadataApp(appValue);
            }

            //Se setea el hash y fecha de ingreso al documento
            _metaDocument.Hash = this.GetHash();
            // The hash is taken only after the body and status are written. TimeStamp uses local
            // server time, not the document's time zone.
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = DSLCommon.MetadataType.CatalogAccounting;
            _metaDocument.GuidDocument = GuidDocument.ToString();

            //Se serializa el documento metadata para insertarlo al xml
            string documentMetadata = DSLCommon.Serializer.SerializeObject(_metaDocument);

            // If the guid is found, the entry is updated; otherwise a file named guid plus ".xml"
            // is indexed. Both paths send the serialized metadata base64-encoded.
            QueryViewerRows index = _serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument.ToString() + "\"");
            if (index.rows.Count() > 0)
            {
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument.ToString() + "\"", GuidDocument.ToString() + ".xml", Indexer.Implement.Index.etc.Utils.EncodeTo64(documentMetadata));
            }
            else
            {
                _serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml", Indexer.Implement.Index.etc.Utils.EncodeTo64(documentMetadata));
            }
        }

        /// <summary>
        /// Metodo que obtiene el string en formato xml que contiene el documento de contabilidad electronica
        /// </summary>
        /// <returns></returns>
        public override DSLCommon.Metadata GetMetadata()
        {
            // The base read sits outside the try, so its failures reach the caller unwrapped.
            // Unpack failures arrive as 12202 and are rewrapped as 12103.
            DSLCommon.Metadata metadata = base.GetMetadata();
            try { this.SetDocument(metadata); }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "DocumentAccountingCatalog.GetMetadata"));
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12103").DalrirenMessage, "12103", ex);
            }
            return metadata;
        }

        /// <summary>
        /// Metodo que vuelve a serializar el documento de accounting para ser ingresado al backup
        /// </summary>
        public string SerializeDocument()
        {
            return DSLCommon.FiscalDocumentSerializer.SerializeAccountingCatalog(this._document, this._timeZone);
        }

        /// <summary>
        ///Guarda información de la recepción de la factura que se creará conciliacion electronica
        /// </summary>
        public void SetMetadataAppAccounting(DSLCommon.AdditionalAccounting value)
        {
            try
            {
                // A null value is ignored and nothing is saved.
                if (value != null)
                {
                    DSLCommon.MetadataAppParam appValue = new DSLCommon.MetadataAppParam()
                    {
                        AppType = DSLCommon.MetadataAppType.MetaAppAccount,
                        ValueProperty = value
                    };
                    this.SetMetadataApp(appValue);

                    // If the company storage is named exactly "Lucene", the whole metadata is
                    // saved through the base class. Any other name writes only the account app
                    // entry, keyed by index name and guid.
                    string Storage = StorageTypeList.getActualStorageName(_indexName, STR_COMPANY, false);
                    if (Storage.Equals("Lucene"))
                    {
                        base.SetMetadata();
                    }
                    else
                    {
                        DigitalStorage storage = new DigitalStorage();
                        storage.SetMetadataAppWOSession(_indexName, GuidDocument.ToString(), appValue.AppType, appValue.Value.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                string json = ex.Message + " | ";
                Logger.Write(new LogEntry(DSLCommon.DSLErrorHandler.GetDetailErrorMessageExeption(ex), "ExceptionHandling", 1, 1, TraceEventType.Error, "SetMetadataAppAccounting"));
                // A failure in the app entry or in either save path comes out as code 12109.
                throw new DSLCommon.ExceptionDSL(DSLCommon.DSLErrorHandler.DSLErrorConvert("12109").DalrirenMessage, "12109", ex);
            }
        }

    }
}
