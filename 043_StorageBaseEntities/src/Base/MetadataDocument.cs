/*
 * Loads, validates, edits and serializes an XML metadata document held in _metaDocument, the state
 * every method reads or replaces. GetMetadata(fileLocation) reads a file below the configured
 * index path, deserializes it, validates it and takes the document guid from it. Failures are
 * logged and rethrown as ExceptionDSL with a catalogue code. The reference and MetadataApp methods
 * copy the current arrays into lists, change them and write new arrays back. MetadataApp entries
 * are XML elements whose local names are matched against MetadataAppType to decode typed values.
 * Several virtual members are empty, or just return the in-memory metadata, in this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DSLCommon;
using Metadata = DSLCommon.Metadata;
using MetadataDocumentRef = DSLCommon.MetadataDocumentRef;
using MetadataAppType = DSLCommon.MetadataAppType;
using System.IO;
using TorvoTo.DigitalStorageServices;
using TorvoTo.ConfigurationServices;
using Validator;


namespace StorageBaseEntities.Base
{
    public abstract class MetadataDocument
    {

 

        #region Atributtes

        public IDigitalStorage _serviceIndex;
        protected readonly string _indexName;
        /// <summary>
        /// Stays Guid.Empty under the index-name-only constructor until GetMetadata(fileLocation)
        /// or the GuidDocument setter fills it.
        /// </summary>
        private Guid _guidDocument;
        public ConfigurationClient _config;
        string _documentPath;
        /// <summary>
        /// Starts as an empty Metadata so the reference and MetadataApp editors can run before any
        /// load; GetMetadata(fileLocation) replaces it whole.
        /// </summary>
        protected Metadata _metaDocument;
        /// <summary>
        /// Root folder for GetMetadata(fileLocation), read once in either constructor from
        /// configuration section DigitalStorage/AppSettings, key indexLocationPath.
        /// </summary>
        protected readonly string _indexPath;


        public Guid GuidDocument
        {
            get
            {
                return _guidDocument;
            }
            set
            {
                _guidDocument = value;
            }
        }

        public string DocumentPath
        {
            get
            {
                return _documentPath;
            }

        }

        public MetadataDocument(Guid guidDocument, string indexName)
        {
            _config = new ConfigurationClient();
            _indexName = indexName;
            _guidDocument = guidDocument;
            _metaDocument = new Metadata();
            _indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            _documentPath = "";
        }

        /// <summary>
        /// Leaves the document guid empty; GetMetadata(fileLocation) later takes it from the loaded
        /// file.
        /// </summary>
        public MetadataDocument(string indexName)
        {
            _config = new ConfigurationClient();
            _indexName = indexName;
            _metaDocument = new Metadata();
            _indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            _documentPath = "";
        }


        #endregion



        #region Metodos


        public virtual Metadata GetMetadata(string fileLocation)
        {
            try
            {

                // Path.Combine returns fileLocation unchanged when it is rooted, so an absolute
                // path ignores the index folder; a missing file throws here and ends as error
                // 12103.
                string metaDocument = System.IO.File.ReadAllText(System.IO.Path.Combine(_indexPath, fileLocation));
                // _metaDocument is replaced before validation, so a file that fails
                // ValidateMetadata still leaves its content in this instance.
                _metaDocument = DesserializeMetadata(metaDocument);

                ValidateMetadata();
                // The guid comes from the document's own content and overrides any guid passed to
                // the constructor.
                GuidDocument = new Guid(_metaDocument.GuidDocument);
            }
            catch (Exception ex)
            {
                // Every failure in the block, including an ExceptionDSL raised by validation with
                // its own code, is logged and rethrown with code 12103, keeping the original as
                // inner exception.
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "MetadataDocument", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").SaciMessage, "12103", ex);
            }

            return _metaDocument;
        }

        
        #endregion

        public virtual Metadata GetMetadata()
        {
            // In this class the two-string overload ignores its arguments, so this returns the
            // in-memory metadata without reading anything.
            return GetMetadata("guid", _guidDocument.ToString());
        }

        public virtual Metadata GetMetadata(string term, string value)
        {         

            return _metaDocument;
        }

        public virtual void SetMetadata()
        {
        }

        public void WorkerUpdateFile(string doctoSer)
        {
        }

        public virtual void SetMetadata(object luceneWriterLock, string indexLocationPath, string indexName)
        {
        }

        /// <summary>
        /// Returns true whenever the validator reports no error; any error is logged and thrown as
        /// ExceptionDSL carrying the validator's own code, so the result is never false.
        /// </summary>
        public virtual bool ValidateMetadata()
        {
            bool bLevelHasChanged = false;

            // Validar el contenido del metadocumento.
            BLBaseClass blMsg = new ValidateMetadata().ValidateMetadataDocument(_metaDocument);

            if (blMsg.HasError)
            {
                //Grabar log de Excepcion
                Logger.Write(new LogEntry(blMsg.GetErrorMessageFromArray(blMsg.ErrorMessage), "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "MetadataDocument", null));

                // Excepcion de validacion de metadocumento a lanzar
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(blMsg.CodError).SaciMessage, blMsg.CodError, new Exception(DSLErrorHandler.DSLErrorConvert(blMsg.CodError).SaciMessage));
            }
            bLevelHasChanged = true;
            return bLevelHasChanged;


        }

        public virtual string SerializeMetadata()
        {
            try
            {
                // Serializes the whole in-memory metadata; a failure becomes ExceptionDSL code
                // 12101 with the original as inner exception.
                return Serializer.SerializeObject(_metaDocument);
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "MetadataDocument", null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12101").SaciMessage, "12101", ex);
            }
        }

        public virtual Metadata DesserializeMetadata(string metaDocument)
        {

            // Invalid characters are stripped first, so input that ends up empty yields a new
            // empty Metadata instead of an error.
            metaDocument = Util.removeInvalidCharacters(metaDocument);

            Metadata docObj = new Metadata();
            if (metaDocument != string.Empty)
            {
                try
                {
                    docObj = Serializer.DeserializeObject<Metadata>(metaDocument);
                }
                catch (Exception ex)
                {
                    // The original exception is only logged; the thrown 12102 wraps a fresh
                    // exception holding the catalogue message.
                    Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "MetadataDocument", null));
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12102").SaciMessage, "12102", new Exception(DSLErrorHandler.DSLErrorConvert("12102").SaciMessage));
                }
            }
            return docObj;
        }

        public virtual string GetHash()
        {
            string strContent = string.Empty;

            // Round-trips Document through the serializer to get a DSLCommon.Document, then hashes
            // only the serialized Body, so changes elsewhere in the metadata leave the hash
            // unchanged.
            var documentContent = Serializer.DeserializeObject<DSLCommon.Document>(Serializer.SerializeObject(_metaDocument.Document));
            
            strContent = Serializer.SerializeObject(documentContent.Body);
            return Util.GetHashCodeFromString(strContent);
        }

        public virtual void AddReference(MetadataDocumentRef reference)
        {
            // References are copied into a list because the array has a fixed size; a null array
            // counts as empty, and the finished list replaces the array at the end.
            List<MetadataDocumentRef> actualRefs = new List<MetadataDocumentRef>();

            if (_metaDocument.Reference != null)
            {
                _metaDocument.Reference.ToList().ForEach(w => { actualRefs.Add(w); });
            }

            // Guids match after trimming both sides, so " A1 " and "A1" are the same reference.
            var refs = actualRefs.Where(w => w.Guid.Trim() == reference.Guid.Trim());

            // An existing match is updated in place (Comment, AggregationType, ApplicationType)
            // rather than added again, and only the first match changes.
            if (refs.Count() > 0)
            {
                refs.First().Comment = reference.Comment;
                refs.First().AggregationType = reference.AggregationType;
                refs.First().ApplicationType = reference.ApplicationType;
            }
            else
            {
                actualRefs.Add(reference);
            }

            _metaDocument.Reference = actualRefs.ToArray();

        }

        public virtual void RemoveReference(MetadataDocumentRef reference)
        {
            List<MetadataDocumentRef> actualRefs = new List<MetadataDocumentRef>();

            if (_metaDocument.Reference != null)
            {
                _metaDocument.Reference.ToList().ForEach(w => { actualRefs.Add(w); });
            }

            // Only the first reference with a matching trimmed guid is removed; with guids [x, y,
            // x] and x given, the result is [y, x].
            var refs = actualRefs.Where(w => w.Guid.Trim() == reference.Guid.Trim());

            if (refs.Count() > 0)
            {
                actualRefs.Remove(refs.First());
            }

            _metaDocument.Reference = actualRefs.ToArray();
        }

        public virtual void RemoveReferenceByAppType(MetadataDocumentRef reference)
        {
            List<MetadataDocumentRef> actualRefs = new List<MetadataDocumentRef>();

            if (_metaDocument.Reference != null)
            {
                _metaDocument.Reference.ToList().ForEach(w => { actualRefs.Add(w); });
            }

            // Matches on ApplicationType alone and removes every match, not just the first.
            var refs = actualRefs.Where(w => w.ApplicationType == reference.ApplicationType);

            if (refs.Count() > 0)
            {
                // ToList snapshots the lazy Where query; removing from actualRefs while
                // enumerating that query directly would throw InvalidOperationException.
                foreach (var item in refs.ToList())
                {
                    actualRefs.Remove(item);
                }

            }

            _metaDocument.Reference = actualRefs.ToArray();
        }

        /// <summary>
        /// Rebuilds the whole MetadataApp.Any array from parsed entries. Elements that do not parse
        /// to a known MetadataAppType are kept as they are. A null metadataApp just
        /// rewrites the existing entries.
        /// </summary>
        public virtual void SetMetadataApp(MetadataAppParam metadataApp)
        {
            List<MetadataAppParam> curApps = new List<MetadataAppParam>();
            List<XmlElement> appParams = new List<XmlElement>();

            // Recognized entries are decoded into curApps, unrecognized ones are kept raw in
            // appParams, and null elements are dropped.
            if (_metaDocument.MetadataApp != null && _metaDocument.MetadataApp.Any != null)
            {
                foreach (var xmlEl in _metaDocument.MetadataApp.Any)
                {
                    var appP = GetAppFromXmlElement(xmlEl);
                    if (appP != null)
                    {
                        curApps.Add(appP);
                    }
                    else if (xmlEl != null)
                    {
                        appParams.Add(xmlEl);
                    }
                }
            }

            if (metadataApp != null)
            {
                // When several entries share the type, only the first gets the new Value; the rest
                // are rewritten unchanged.
                var curApp = curApps.Where(w => w.AppType == metadataApp.AppType);

                if (curApp.Count() > 0)
                {
                    curApp.First().Value = metadataApp.Value;
                }
                else
                {
                    curApps.Add(metadataApp);
                }
            }

            // Decoded entries are re-serialized after the raw ones, so order changes: [U1, A, U2]
            // with U1 and U2 unrecognized becomes [U1, U2, A].
            foreach (var appP in curApps)
            {
                appParams.Add(Serializer.GetXMLElement(Serializer.SerializeObject(appP.Value, appP.TypeValue)));
            }


            if (_metaDocument.MetadataApp == null)
            {
                _metaDocument.MetadataApp = new MetadataMetadataApp();
            }

            _metaDocument.MetadataApp.Any = appParams.ToArray();
        }

        /// <summary>
        /// Removes only the first entry of the given type, and like SetMetadataApp keeps
        /// unrecognized elements and creates an empty MetadataApp when none exists.
        /// </summary>
        public virtual void RemoveMetadataApp(MetadataAppType type)
        {
            List<MetadataAppParam> curApps = new List<MetadataAppParam>();
            List<XmlElement> appParams = new List<XmlElement>();

            if (_metaDocument.MetadataApp != null && _metaDocument.MetadataApp.Any != null)
            {
                foreach (var xmlEl in _metaDocument.MetadataApp.Any)
                {
                    var appP = GetAppFromXmlElement(xmlEl);
                    if (appP != null)
                    {
                        curApps.Add(appP);
                    }
                    else if (xmlEl != null)
                    {
                        appParams.Add(xmlEl);
                    }
                }
            }

            // If the type is absent nothing is removed, but the array is still rebuilt with
            // recognized entries placed after unrecognized ones.
            var curApp = curApps.Where(w => w.AppType == type);

            if (curApp.Count() > 0)
            {
                curApps.Remove(curApp.First());
            }

            foreach (var appP in curApps)
            {
                appParams.Add(Serializer.GetXMLElement(Serializer.SerializeObject(appP.Value, appP.TypeValue)));
            }


            if (_metaDocument.MetadataApp == null)
            {
                _metaDocument.MetadataApp = new MetadataMetadataApp();
            }

            _metaDocument.MetadataApp.Any = appParams.ToArray();

        }

        /// <summary>
        /// Returns the Value of the first element that decodes to the requested type; T must fit
        /// the runtime type of that Value or the final cast throws InvalidCastException.
        /// </summary>
        public virtual T GetMetadataApp<T>(MetadataAppType type)
        {
            object result = null;

            try
            {
                if (_metaDocument.MetadataApp != null)
                {
                    // A MetadataApp whose Any is null makes this loop throw
                    // NullReferenceException, which the general catch logs, leaving result null.
                    foreach (var xmlEl in _metaDocument.MetadataApp.Any)
                    {
                        var appP = GetAppFromXmlElement(xmlEl);
                        if (appP != null && appP.AppType == type)
                        {
                            result = appP.Value;
                            break;
                        }
                    }
                }
            }
            catch (ExceptionDSL dslEx)
            {
                // ExceptionDSL is rethrown with the same message and code; every other exception
                // is only logged.
                throw new ExceptionDSL(dslEx.Message, dslEx.CodeError, dslEx);
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, System.Diagnostics.TraceEventType.Error, "GetMetadataApp", null));
            }

            // When nothing matched, null becomes the result for reference and nullable types, but
            // unboxing null to a non-nullable value type throws NullReferenceException.
            return (T)result;

        }

        /// <summary>
        /// Decodes one Any element by comparing its local name, case-sensitively, with
        /// MetadataAppType member names; returns null for a null or unmatched element.
        /// </summary>
        private MetadataAppParam GetAppFromXmlElement(XmlElement xmlEl)
        {
            MetadataAppParam retVal = null;

            try
            {

                if (xmlEl != null)
                {
                    foreach (var item in Enum.GetValues(typeof(MetadataAppType)))
                    {
                        if (xmlEl.LocalName == item.ToString())
                        {
                            retVal = new MetadataAppParam();
                            retVal.AppType = (MetadataAppType)item;
                            // TypeValue is read only after AppType is set; when it is null the
                            // entry comes back with Value unset.
                            Type t = retVal.TypeValue;
                            if (t != null)
                            {
                                retVal.Value = Serializer.DeserializeObject(xmlEl.OuterXml, t);
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any decode error is logged and reported as null, so callers treat a malformed
                // known element as unrecognized, and SetMetadataApp and RemoveMetadataApp keep it
                // raw.
                Logger.Write("NoCatched: " + ex.Message);
                retVal = null;
            }

            return retVal;
        }



    }
}
