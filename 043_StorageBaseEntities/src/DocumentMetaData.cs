/*
 * Loads, validates, edits and serializes a document's Metadata record. GetMetadata(string) reads a
 * text file under the configured index path, runs it through DesserializeMetadata and
 * ValidateMetadata, then takes the document GUID from the result; a failure at any stage surfaces
 * as an ExceptionDSL with its own code. RemoveMetadataApp and GetDocument work on whatever
 * Metadata is held in _metaDocument at the time, which GetMetadata(string) and SetDocument
 * replace.
 */
using DSLCommon;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TorvoTo.ConfigurationServices;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using TraceEventType = System.Diagnostics.TraceEventType;

namespace StorageBaseEntities
{
    public  class DocumentMetaData : IDocument
    {
        #region Declaracioness

        protected readonly string _indexName;
        private Guid _guidDocument;
        protected Metadata _metaDocument;
        /// <summary>
        /// Root folder for metadata files; only the parameterless constructor fills it from
        /// configuration, and the others leave it null.
        /// </summary>
        protected readonly string _indexPath;

        public Guid GuidDocument
        {
            get { return _guidDocument; }
            set { _guidDocument = value; }
        }

        public ConfigurationClient _config;
        #endregion

        public DocumentMetaData()
        {
            _metaDocument = new Metadata();
            _config = new ConfigurationClient();
            _indexPath =
                    (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
        }
        public DocumentMetaData(Guid guidDocument, string indexName)
        {          
            _indexName = indexName;
            _guidDocument = guidDocument;
            _metaDocument = new Metadata();
            // With no index path, GetMetadata(string) treats its argument as the whole file path.
            _indexPath = null;
        }

        public DocumentMetaData(string session)
        {
           
        }

        /// <summary>
        /// Chains to the (Guid, string) constructor; the time zone argument is not stored.
        /// </summary>
        public DocumentMetaData(string indexName, Guid guidDocument, SaciEntities.Sessions.Etc.TimeZone timeZone)
            : this(guidDocument, indexName)
        {
        }

        #region Métodos

        public Metadata GetMetadata()
        {
            // Two string arguments bind to GetMetadata(string, string), not to the file-reading
            // overload. That overload returns a new empty Metadata, so _metaDocument is left
            // unchanged.
            return GetMetadata("guid", _guidDocument.ToString());
        }

        public Metadata GetMetadata(string fileLocation)
        {
            try
            {
                // A null index path becomes empty, and Path.Combine then returns fileLocation
                // alone; with an index path of idx and a location of a.json, the file read is
                // idx\a.json.
                string str = File.ReadAllText(Path.Combine(_indexPath ?? string.Empty, fileLocation));
                _metaDocument = DesserializeMetadata(str);
                ValidateMetadata();
                // new Guid throws on a malformed GUID string, which also ends up as error 12103.
                GuidDocument = new Guid(_metaDocument.GuidDocument);
            }
            catch (Exception ex)
            {
                // Every failure above, including the 12102 and validation exceptions, is logged
                // and rewrapped as 12103 with the original as inner exception.
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "MetadataDocument", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", ex);
            }
            return _metaDocument;
        }

        

        public object GetMetadata(object file)
        {
            return null;   
        }   

        public void SetMetadata()
        {
            
        }
        #endregion
        public virtual void AddReference(MetadataDocumentRef reference)
        {
            
        }
        public virtual Metadata DesserializeMetadata(string metaDocument)
        {            
            // Invalid characters are stripped first; if nothing remains, deserialization is
            // skipped and an empty Metadata is returned.
            metaDocument = Util.removeInvalidCharacters(metaDocument);
            var metadata = new Metadata();
            if (metaDocument != string.Empty)
            {
                try
                {
                    metadata = Serializer.DeserializeObject<Metadata>(metaDocument);
                }
                catch (Exception ex)
                {
                    Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "MetadataDocument", null));
                    // The parser's own message is only logged; the thrown inner exception carries
                    // the converted 12102 message instead.
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12102").SaciMessage, "12102", new Exception(DSLErrorHandler.DSLErrorConvert("12102").SaciMessage));
                }
            }
            return metadata;
        }

        public Metadata GetMetadata(string Term, string Guid)
        {                     
            return new Metadata();
        }

        public void SetMetadataApp(MetadataAppParam metadataApp)
        {
            
        }

        /// <summary>
        /// Returns true or throws; it never returns false, and the thrown code comes from the
        /// validator rather than a fixed value.
        /// </summary>
        public virtual bool ValidateMetadata()
        {
            bool isValid = false;
            var validate = new Validator.ValidateMetadata().ValidateMetadataDocument(_metaDocument);
            if (validate.HasError)
            {
                Logger.Write(new LogEntry(validate.GetErrorMessageFromArray(validate.ErrorMessage), "ExceptionHandling", 1, 1, TraceEventType.Error, "MetadataDocument", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(validate.CodError).SaciMessage, validate.CodError, new Exception(DSLErrorHandler.DSLErrorConvert(validate.CodError).SaciMessage));
            }
            isValid = true;
            return isValid;
        }

        public void RemoveMetadataApp(MetadataAppType type)
        {
            // Decoded apps and raw elements are gathered separately, and the raw ones end up first
            // in the rebuilt array, so element order can change.
            List<MetadataAppParam> apps = new List<MetadataAppParam>();
            List<XmlElement> appsSerialized = new List<XmlElement>();
            if (_metaDocument.MetadataApp != null && _metaDocument.MetadataApp.Any != null)
            {
                foreach (XmlElement xmlEl in _metaDocument.MetadataApp.Any)
                {
                    // Elements that do not match a known app type come back null and are kept
                    // as they are in the rewritten list.
                    MetadataAppParam newMetadataApp = GetAppFromXmlElement(xmlEl);
                    if (newMetadataApp != null)
                        apps.Add(newMetadataApp);
                    else if (xmlEl != null)
                        appsSerialized.Add(xmlEl);
                }
            }

            // Only the first app of the given type is dropped, so with two Estatus entries one
            // survives; if none matches, the array is rewritten with only its order changed.
            var metadataApp = apps.Where(w => w.AppType == type);
            if (metadataApp.Count() > 0)
                apps.Remove(metadataApp.First());

            foreach (var app in apps)
            {
                // The remaining apps are serialized back to XML using each one's TypeValue.
                appsSerialized.Add(Serializer.GetXMLElement(Serializer.SerializeObject(app.Value, app.TypeValue)));
            }

            // Creates the container when it is absent, so MetadataApp is non-null afterwards even
            // when no apps remain.
            if (_metaDocument.MetadataApp == null)
            {
                _metaDocument.MetadataApp = new MetadataMetadataApp();
            }
            _metaDocument.MetadataApp.Any = appsSerialized.ToArray();
        }

        /// <summary>
        /// Matches the element's local name against the enum names. Any exception is swallowed,
        /// which yields null.
        /// </summary>
        private MetadataAppParam GetAppFromXmlElement(XmlElement xmlEl)
        {
            MetadataAppParam metadataApp = null;
            try
            {
                if (xmlEl != null)
                {
                    foreach (MetadataAppType metadataAppType in Enum.GetValues(typeof(MetadataAppType)))
                    {
                        if (xmlEl.LocalName == metadataAppType.ToString())
                        {
                            metadataApp = new MetadataAppParam();
                            metadataApp.AppType = metadataAppType;
                            // If the app type has no value type, the param is still returned with
                            // Value left unset.
                            Type type = metadataApp.TypeValue;
                            if (type != null)
                            {
                                metadataApp.Value = Serializer.DeserializeObject(xmlEl.OuterXml, type);
                            }
                            break;
                        }
                    }
                }
            }
            catch
            {
                metadataApp = null;
            }

            return metadataApp;
        }
        
        public virtual string SerializeMetadata()
        {
            try
            {
                return Serializer.SerializeObject(_metaDocument);
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "MetadataDocument", null));
                // Serializer failures are logged and reported as 12101.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12101").SaciMessage, "12101", ex);
            }
        }

        public void RemoveReferenceByAppType(MetadataDocumentRef metadata)
        {
            
        }

        #region IDocument Members

        public DSLCommon.Interface.IDocumentBase GetDocument()
        {
            // Returns null when there is no metadata or no embedded Document element; otherwise
            // the element's outer XML is deserialized into a new Document.
            return _metaDocument == null || _metaDocument.Document == null ? null : Serializer.DeserializeObject<Document>(_metaDocument.Document.OuterXml);
        }

        public void SetDocument(Metadata document)
        {
            // Replaces the held metadata without validating it.
            _metaDocument = document;
        }

        #endregion
        
    }
}
