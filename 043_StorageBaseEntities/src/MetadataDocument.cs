/*
 * Loads, validates, edits and reserializes a document's XML metadata held in _metaDocument, and
 * checks an index service for documents with the same body hash. Each constructor reads the index
 * root folder from configuration. GetMetadata(fileLocation) reads a file under that folder,
 * deserializes it, validates it and takes the document guid from it. The reference and
 * application-block editors copy the current array, change the copy and write it back, so a later
 * SerializeMetadata call emits the edited XML. The duplicate checks hash the Body of the
 * metadata's Document through GetHash and query the index with a quoted hash term. Most failures
 * are logged and rethrown as ExceptionDSL with a numeric code, but some lookups log the error and
 * return an empty default instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

using System.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Logging;

using DSLCommon;
using Metadata = DSLCommon.Metadata;
using MetadataDocumentRef = DSLCommon.MetadataDocumentRef;
using MetadataAppType = DSLCommon.MetadataAppType;
using Validator;
using Newtonsoft.Json;
using TorvoTo.DigitalStorageServices;

namespace StorageBaseEntities
{
	public class MetadataDocument
	{
        /// <summary>
        /// Index search client used by the duplicate checks. Each constructor creates a new one.
        /// </summary>
        public TorvoTo.DigitalStorageServices.DigitalStorageClient _serviceIndex;
		/// <summary>
		/// Index that every search runs against. It is fixed at construction.
		/// </summary>
		protected readonly string _indexName;
		/// <summary>
		/// Starts as Guid.Empty under the name-only constructor. GetMetadata(fileLocation)
		/// overwrites it from the loaded file.
		/// </summary>
		private Guid _guidDocument;
        public TorvoTo.ConfigurationServices.ConfigurationClient _config;

        private string _documentPath;
        public System.Guid GuidDocument 
        {
            get { return _guidDocument; }
            set { _guidDocument = value; }
        }
        public string DocumentPath{
            get { return _documentPath; }
        }
        /// <summary>
        /// Working metadata that every getter, editor and hash method reads or replaces. It starts
        /// as a new, empty Metadata.
        /// </summary>
        protected DSLCommon.Metadata _metaDocument;
		/// <summary>
		/// Read from configuration section DigitalStorage, group AppSettings, key
		/// indexLocationPath. Both caller paths and file names returned by searches are combined
		/// with it.
		/// </summary>
		protected readonly string _indexPath;
		/// <summary>
		/// Construction itself makes a configuration call and creates two service clients, so even
		/// a bare instance depends on configuration being readable.
		/// </summary>
		public MetadataDocument(Guid guidDocument, string indexName)
		{
            _config = new TorvoTo.ConfigurationServices.ConfigurationClient();

            _indexName = indexName;
            _guidDocument = guidDocument;
			_metaDocument = new DSLCommon.Metadata();
            _indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
			_documentPath = "";
            _serviceIndex = new TorvoTo.DigitalStorageServices.DigitalStorageClient();
		}
        /// <summary>
        /// Same setup as the constructor above, but the document guid stays empty until metadata is
        /// loaded.
        /// </summary>
        public MetadataDocument(string indexName)
        {
            _config = new TorvoTo.ConfigurationServices.ConfigurationClient();

            _indexName = indexName;
            _metaDocument = new DSLCommon.Metadata();
            _indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            _documentPath = "";
            _serviceIndex = new TorvoTo.DigitalStorageServices.DigitalStorageClient();
        }
        /// <summary>
        /// The order is deserialize, then validate, then parse the guid. _metaDocument is replaced
        /// before validation, so when validation fails the rejected content stays loaded. Every
        /// failure, including a validation ExceptionDSL with its own code, is caught below and
        /// rethrown as code 12103 wrapping the original.
        /// </summary>
        public virtual DSLCommon.Metadata GetMetadata(string fileLocation) 
        { 
            try
            {
                string sMetadata = System.IO.File.ReadAllText(Path.Combine(_indexPath, fileLocation));
                _metaDocument = this.DesserializeMetadata(sMetadata);
                this.ValidateMetadata();
                // new Guid throws FormatException on an empty or malformed string, and that
                // exception also becomes error 12103.
                _guidDocument = new Guid(_metaDocument.GuidDocument);

            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "MetadataDocument", null));
                throw new DSLCommon.ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", ex);
            }
            return _metaDocument;
        }
        /// <summary>
        /// In this class the term/value overload ignores both arguments and returns the current
        /// _metaDocument, so this call loads nothing.
        /// </summary>
        public virtual Metadata GetMetadata()
        {
            return this.GetMetadata("guid",_guidDocument.ToString());
        }
		public virtual DSLCommon.Metadata GetMetadata(string term,string value)
		{
            return _metaDocument;
		}
        /// <summary>
        /// This and the next two virtual methods do nothing here.
        /// </summary>
        public virtual void SetMetadata() {  
        }

        public virtual void WorkerUpdateFile(string doctoSer)
        {
        }
        public virtual void SetMetadata(object luceneWriterLock, string indexLocationPath, string indexName) { }

        /// <summary>
        /// Returns true or throws. It never returns false. On error it logs the validator's
        /// messages and throws ExceptionDSL carrying the validator's code.
        /// </summary>
        public virtual bool ValidateMetadata()
        {
            bool result = false;

            ValidateMetadata valMetadata = new ValidateMetadata();
            BLBaseClass blBase = valMetadata.ValidateMetadataDocument(_metaDocument);

            if (blBase.HasError)
            {
                Logger.Write(new LogEntry(blBase.GetErrorMessageFromArray(blBase.ErrorMessage), "ExceptionHandling", 1, 1, TraceEventType.Error, "MetadataDocument", null));
                throw new DSLCommon.ExceptionDSL(DSLErrorHandler.DSLErrorConvert(blBase.CodError).SaciMessage, blBase.CodError, new Exception(DSLErrorHandler.DSLErrorConvert(blBase.CodError).SaciMessage));
            }
            else
            {
                result = true;
            }
           
            return result;
        }
        /// <summary>
        /// Serializes the current _metaDocument. A failure is logged and becomes code 12101.
        /// </summary>
        public virtual string SerializeMetadata() 
        {
            string xmlMetadata;
            try
            {
                xmlMetadata = Serializer.SerializeObject<DSLCommon.Metadata>(_metaDocument);
            }
            catch (Exception serializeException)
            {
                Logger.Write(new LogEntry(serializeException.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "MetadataDocument", null));
                throw new DSLCommon.ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12101").SaciMessage, "12101", serializeException);
            }
            
            return xmlMetadata;
        }

        /// <summary>
        /// Invalid characters are stripped first. If that leaves an empty string, a new empty
        /// Metadata is returned and no error is raised. A parse failure is logged and throws code
        /// 12102, whose inner exception carries only the code's message.
        /// </summary>
        public virtual DSLCommon.Metadata DesserializeMetadata(string metaDocument) 
        {
            metaDocument = Util.removeInvalidCharacters(metaDocument);
            DSLCommon.Metadata metadata = new DSLCommon.Metadata();
            if (metaDocument != string.Empty)
            {
                try
                {
                    metadata = DSLCommon.Serializer.DeserializeObject<DSLCommon.Metadata>(metaDocument);
                }
                catch (Exception deserializeException)
                {
                    Logger.Write(new LogEntry(deserializeException.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "MetadataDocument", null));
                    throw new DSLCommon.ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12102").SaciMessage, "12102", new Exception(DSLErrorHandler.DSLErrorConvert("12102").SaciMessage));
                }
            }
            return metadata;
        }

        /// <summary>
        /// Returns the guid of the first indexed document whose body hash equals this one's, or
        /// Guid.Empty when there is none. ExceptionDSL propagates; other errors are logged and
        /// rethrown.
        /// </summary>
        public virtual Guid IsDuplicated() 
        {
            Guid guidRef;
            guidRef = new Guid();
            try
            {
                string hash = this.GetHash();
                
                // Each returned row is treated as a file path relative to _indexPath. The file is
                // read and deserialized so that its body can be hashed again.
                foreach (string file in _serviceIndex.SearchDocument(_indexName, "\"" + IndexDataConstants.METADATA_HASH + ":" + hash + "\"").rows)
                {
                    string metaDocument = System.IO.File.ReadAllText(Path.Combine(_indexPath, file));
                    Metadata metaContent = this.DesserializeMetadata(metaDocument);

                    // This hashes the stored Body the same way GetHash does, so only a search hit
                    // whose recomputed hash equals this document's hash counts.
                    if (
                        Util.GetHashCodeFromString(Serializer.SerializeObject<XmlElement>(
                            Serializer.DeserializeObject<Document>(
                                Serializer.SerializeObject<XmlElement>(metaContent.Document)).Body)).Equals(hash))
                    {
                        // If the stored metadata has an empty guid, this document's own guid is
                        // returned instead.
                        guidRef = metaContent.GuidDocument != string.Empty ? new Guid(metaContent.GuidDocument) : _guidDocument;
                        break;

                    }
                }
            }
            catch (ExceptionDSL dslException)
            {
                throw new ExceptionDSL(dslException.Message, dslException.CodeError, dslException);
            }
            catch (Exception serializeException)
            {
                Logger.Write(new LogEntry(serializeException.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "IsDuplicated", null));
                throw;
            }
            return guidRef;
        }
        /// <summary>
        /// The dictionary caches hashes seen in a batch. A repeated hash returns its cached guid
        /// without querying the index, and a new hash is added with this document's guid before the
        /// search. If the index holds an earlier document, its guid replaces the cached one, so later
        /// documents in the batch with the same hash get that guid.
        /// </summary>
        public virtual Guid IsDuplicated(ref Dictionary<string,Guid> aHashGuidList)
        {
            Guid guidRef;
            guidRef = new Guid();
            try
            {
                string hash = this.GetHash();
                // A hit returns without any index query. If the index found nothing for the first
                // document with this hash, the cached value is that document's own guid.
                if (aHashGuidList.ContainsKey(hash))
                {
                    aHashGuidList.TryGetValue(hash, out guidRef);
                    return guidRef;
                }
                // The hash is cached before the search. For example, if documents A and B in one
                // batch share hash H and the index has no match, A caches H→A and returns
                // Guid.Empty, and B then finds H and returns A's guid.
                aHashGuidList.Add(hash, GuidDocument);

                TorvoTo.DigitalStorageServices.QueryViewerRows rows = _serviceIndex.SearchDocument(_indexName, "\"" + IndexDataConstants.METADATA_HASH + ":" + hash + "\"");

                // Only the first row is used. It is parsed as a JSON list of name/value terms, not
                // as a file path as in the overload above.
                if (rows.rows.Count() > 0)
                {
                    List<IndexTerm> terms = JsonConvert.DeserializeObject<List<IndexTerm>>(rows.rows[0]);

                    if (terms != null)
                    {
                        foreach (IndexTerm term in terms)
                        {
                            // There is no break, so if several terms carry this name the last one
                            // wins.
                            if (term.Name == IndexDataConstants.GUID_DOCUMENT_DOC)
                            {
                                // An empty value falls back to this document's guid.
                                guidRef = term.Value != string.Empty ? new Guid(term.Value) : _guidDocument;
                            }

                        }
                    }
                }
                // This writes the index's guid over the cached one. When guidRef is empty, the
                // cache keeps this document's guid added above.
                if (guidRef != Guid.Empty)
                {
                    aHashGuidList[hash] = guidRef;
                }
            }
            catch (ExceptionDSL dslException)
            {
                throw new ExceptionDSL(dslException.Message, dslException.CodeError, dslException);
            }
            catch (Exception serializeException)
            {
                Logger.Write(new LogEntry(serializeException.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "IsDuplicated", null));
            }
            return guidRef;
        }

        /// <summary>
        /// Same first-row JSON lookup as the dictionary overload, but for any quoted term:value
        /// pair and through SearchDocumentMultiReturn, with no cache.
        /// </summary>
        public virtual Guid IsDuplicatedByTerm(string term, string value)
        {
            Guid guidRef;
            guidRef = new Guid();
            try
            {
                TorvoTo.DigitalStorageServices.QueryViewerRows rows = _serviceIndex.SearchDocumentMultiReturn(_indexName, "\"" + term + ":" + value + "\"", "",false);


                if (rows.rows.Count() > 0)
                {
                    List<IndexTerm> terms = JsonConvert.DeserializeObject<List<IndexTerm>>(rows.rows[0]);

                    if (terms != null)
                    {
                        foreach (IndexTerm termAux in terms)
                        {
                            if (termAux.Name == IndexDataConstants.GUID_DOCUMENT_DOC)
                            {
                                // There is no empty-value fallback here. new Guid("") throws
                                // FormatException, which the general catch logs, and the method
                                // returns the guid held so far.
                                guidRef = new Guid(termAux.Value);
                            }
                        }
                    }
                }
            }
            catch (ExceptionDSL dslException)
            {
                throw new ExceptionDSL(dslException.Message, dslException.CodeError, dslException);
            }
            catch (Exception exception)
            {
                Logger.Write(new LogEntry(exception.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "IsDuplicated", null));
            }
            return guidRef;
        }

        /// <summary>
        /// Round-trips the Document: it serializes it to XML, deserializes that as Document to
        /// reach Body, reserializes Body and hashes the string. Only Body affects the hash, so
        /// documents that differ outside Body get equal hashes, and any difference in the
        /// serialized Body text changes the hash.
        /// </summary>
        public virtual string GetHash()
        {
            string hash = string.Empty;
            hash = Util.GetHashCodeFromString(
                     Serializer.SerializeObject<XmlElement>(
                        Serializer.DeserializeObject<Document>(
                            Serializer.SerializeObject<XmlElement>(_metaDocument.Document)).Body));

            return hash;
        }

        /// <summary>
        /// Guids are compared after trimming, so " abc" matches "abc". A match has Comment,
        /// AggregationType and ApplicationType overwritten and keeps its stored Guid text.
        /// Otherwise the reference is appended. A null Reference array is treated as empty.
        /// </summary>
        public virtual void AddReference(MetadataDocumentRef reference)
        {
            List<MetadataDocumentRef> actualRefs = new List<MetadataDocumentRef>();

            if (_metaDocument.Reference != null)
            {
                _metaDocument.Reference.ToList().ForEach(e =>
                {
                    actualRefs.Add(e);
                });
            }

            var repeatedReference = actualRefs.Where(w => w.Guid.Trim() == reference.Guid.Trim());

            if (repeatedReference.Count() > 0)
            {
                repeatedReference.First().Comment = reference.Comment;
                repeatedReference.First().AggregationType = reference.AggregationType;
                repeatedReference.First().ApplicationType = reference.ApplicationType;
            }
            else
            {
                actualRefs.Add(reference);
            }

            _metaDocument.Reference = actualRefs.ToArray();
        }
        /// <summary>
        /// Removes only the first reference whose trimmed Guid matches. Later duplicates stay.
        /// Reference is rewritten even when nothing matched, which turns a null array into an empty
        /// one.
        /// </summary>
        public virtual void RemoveReference(MetadataDocumentRef reference)
        {
            List<MetadataDocumentRef> actualRefs = new List<MetadataDocumentRef>();

            if (_metaDocument.Reference != null)
            {
                _metaDocument.Reference.ToList().ForEach(e =>
                {
                    actualRefs.Add(e);
                });
            }

            var repeatedReference = actualRefs.Where(w => w.Guid.Trim() == reference.Guid.Trim());

            if (repeatedReference.Count() > 0)
            {
                actualRefs.Remove(repeatedReference.First());
            }

            _metaDocument.Reference = actualRefs.ToArray();
        }

        /// <summary>
        /// Removes every reference with the same ApplicationType, and ignores the Guid.
        /// </summary>
        public virtual void RemoveReferenceByAppType(MetadataDocumentRef reference)
        {
            List<MetadataDocumentRef> actualRefs = new List<MetadataDocumentRef>();

            if (_metaDocument.Reference != null)
            {
                _metaDocument.Reference.ToList().ForEach(e =>
                {
                    actualRefs.Add(e);
                });
            }

            var repeatedReference = actualRefs.Where(w => w.ApplicationType == reference.ApplicationType);

            if (repeatedReference.Count() > 0)
            {
                // ToList takes a snapshot of the lazy Where query, so removing from actualRefs
                // does not change the sequence being looped over.
                foreach (var itemRepeatedReference in repeatedReference.ToList())
                {
                    actualRefs.Remove(itemRepeatedReference);
                }
            }

            _metaDocument.Reference = actualRefs.ToArray();
        }

        /// <summary>
        /// Rebuilds the whole application block: existing elements are decoded, one entry per
        /// AppType is added or replaced, and all are reserialized. Elements GetAppFromXmlElement
        /// cannot map are kept as they are.
        /// </summary>
        public virtual void SetMetadataApp(MetadataAppParam metadataApp)
        {
            List<MetadataAppParam> sourceMetadataApp = new List<MetadataAppParam>();
            List<XmlElement> xmlElementCollection = new List<XmlElement>();

            //Se leen las apps del documento
            if (_metaDocument.MetadataApp != null && _metaDocument.MetadataApp.Any != null)
            {
                foreach (XmlElement appElement in _metaDocument.MetadataApp.Any)
                {
                    MetadataAppParam actualApp = GetAppFromXmlElement(appElement);
                    if (actualApp != null)
                    {
                        sourceMetadataApp.Add(actualApp);
                    }
                    else if (appElement != null)
                    {
                        // Unmapped elements go into the output list before any app is
                        // reserialized, so after a rebuild they come first and the original
                        // element order is lost.
                        xmlElementCollection.Add(appElement);
                    }
                }
            }

            //Se agrega o actualiza la que viene en el parametro
            if (metadataApp != null)
            {
                // Only the first existing entry of this type has its Value replaced. The parameter
                // object itself is added only when its type is new. A null parameter just rebuilds
                // the block.
                var repeatedApp = sourceMetadataApp.Where(w => w.AppType == metadataApp.AppType);
                if (repeatedApp.Count() > 0)
                {
                    repeatedApp.First().Value = metadataApp.Value;
                }
                else
                {
                    sourceMetadataApp.Add(metadataApp);
                }
            }

            //Se convierten los objetos a elementos xml de nuevo
            foreach (var app in sourceMetadataApp)
            {
                xmlElementCollection.Add(Serializer.GetXMLElement(Serializer.SerializeObject(app.Value, app.TypeValue)));
            }

            // Creates the container when it is missing, so a first app can be added to metadata
            // that had none.
            if (_metaDocument.MetadataApp == null)
            {
                _metaDocument.MetadataApp = new MetadataMetadataApp();

            }
            _metaDocument.MetadataApp.Any = xmlElementCollection.ToArray();
        }

        /// <summary>
        /// Removes only the first entry of the given type. Unrecognized elements are kept, as in
        /// SetMetadataApp.
        /// </summary>
        public virtual void RemoveMetadataApp(MetadataAppType type)
        {
            List<MetadataAppParam> sourceMetadataApp = new List<MetadataAppParam>();
            List<XmlElement> xmlElementCollection = new List<XmlElement>();

            //Se leen las apps del documento
            if (_metaDocument.MetadataApp != null && _metaDocument.MetadataApp.Any != null)
            {
                foreach (XmlElement appElement in _metaDocument.MetadataApp.Any)
                {
                    MetadataAppParam actualApp = GetAppFromXmlElement(appElement);
                    if (actualApp != null)
                    {
                        sourceMetadataApp.Add(actualApp);
                    }
                    else if (appElement != null)
                    {
                        xmlElementCollection.Add(appElement);
                    }
                }
            }

            // Only the first decoded entry of this type is dropped, and a missing type is not an
            // error.
            var repeatedApp = sourceMetadataApp.Where(w => w.AppType == type);
            if (repeatedApp.Count() > 0)
            {
                sourceMetadataApp.Remove(repeatedApp.First());
            }
            //Se convierten los objetos a elementos xml de nuevo
            foreach (var app in sourceMetadataApp)
            {
                xmlElementCollection.Add(Serializer.GetXMLElement(Serializer.SerializeObject(app.Value, app.TypeValue)));
            }

            // The block is rebuilt even when nothing was removed, so unmapped elements move to the
            // front here as well.
            if (_metaDocument.MetadataApp == null)
            {
                _metaDocument.MetadataApp = new MetadataMetadataApp();

            }
            _metaDocument.MetadataApp.Any = xmlElementCollection.ToArray();
        }
        
        /// <summary>
        /// Returns the Value of the first decoded entry of the given type. With no match, null cast
        /// to T gives null for a reference type and throws NullReferenceException for a value type.
        /// A mismatched T throws InvalidCastException. Both happen outside the try.
        /// </summary>
        public virtual T GetMetadataApp<T>(MetadataAppType type)
        {
            object appObject = null;
            try
            {
                //Se leen las apps del documento
                if (_metaDocument.MetadataApp != null)
                {
                    // Any is not null-checked here. A null Any makes the foreach throw, and the
                    // general catch logs it and returns null.
                    foreach (XmlElement appElement in _metaDocument.MetadataApp.Any)
                    {
                        MetadataAppParam actualApp = GetAppFromXmlElement(appElement);
                        if (actualApp != null)
                        {
                            if (actualApp.AppType == type)
                            {
                                appObject = actualApp.Value;
                                break;
                            }
                        }
                    }
                }
            }
            catch (ExceptionDSL dslException)
            {
                throw new ExceptionDSL(dslException.Message, dslException.CodeError, dslException);
            }
            catch (Exception serializeException)
            {
                Logger.Write(new LogEntry(serializeException.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "GetMetadataApp", null));
            }
            return (T)appObject;
        }

        /// <summary>
        /// Matches the element's local name to a MetadataAppType name. Returns null when no name
        /// matches, and Value is left null when TypeValue is null. Errors are logged, do not
        /// propagate and give null.
        /// </summary>
        private MetadataAppParam GetAppFromXmlElement(XmlElement xmlEl)
        {
            MetadataAppParam appParam = null;
            try
            {
                if (xmlEl != null)
                {
                    foreach (DSLCommon.MetadataAppType appType in
                        Enum.GetValues(typeof(MetadataAppType)))
                    {
                        // Matches the local name against each enum name, case-sensitively and
                        // ignoring the namespace. The first match ends the loop.
                        if (xmlEl.LocalName == appType.ToString())
                        {
                            appParam = new MetadataAppParam();
                            appParam.AppType = appType;
                            // TypeValue is read only after AppType is assigned.
                            var t = appParam.TypeValue;
                            if (t != null)
                            {
                                appParam.Value = Serializer.DeserializeObject(xmlEl.OuterXml, t);
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("NoCatched: " + ex.Message);
                appParam = null;
            }
            return appParam;
        }
	}
}
