/*
 * Keeps a fiscal XML document as text and moves it between that text, a Metadata wrapper and the
 * index service. The constructors look the GUID up in the index with a quoted "guid:" query. When
 * a row exists, the stored XML replaces the passed document; otherwise the passed string is kept
 * and its root element decides the MetadataType. GetMetadata reads the XML by session or by index
 * name, wraps it in an uncompressed Document and caches it in _metaDocument; the SetMetadata
 * variants stamp hash, time, type and GUID and upload the serialized metadata as Base64. Most
 * failures are logged and rethrown as ExceptionDSL with a numeric code.
 */
using DSLCommon;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using SaciEntities.Sessions.Etc;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Validator;

namespace StorageBaseEntities
{
    public class DocumentComprobante : MetadataDocument
    {
        /// <summary>
        /// _document holds the comprobante as XML text. setType, the attribute readers and
        /// ValidateDocument each parse it again on every call, so it must be well-formed XML before
        /// any of them run.
        /// </summary>
        protected string _document;
        protected string _guidDoc;
        /// <summary>
        /// _guidSession chooses where stored XML is read from. A value that parses as a GUID means
        /// GetXMLDocument per session; anything else, null included, means GetXMLString by index
        /// name.
        /// </summary>
        protected string _guidSession;
        /// <summary>
        /// Only setType assigns _type, and it keeps its default until the root element matches one
        /// of the known names. GetMetadata and the SetMetadata variants copy it into the metadata.
        /// </summary>
        private MetadataType _type;
        /// <summary>
        /// The validator is kept after ValidateDocument so that getErrors can read that same
        /// validator's errors afterwards.
        /// </summary>
        private ValidateComprobanteSchema validate;

        /// <summary>
        /// Builds an empty instance without any index lookup. _guidSession stays null and _type
        /// stays at its default, so a later GetMetadata fetches by index name.
        /// </summary>
        public DocumentComprobante(string indexName, Guid guidDocument)
            : base(guidDocument, indexName)
        {
            _document = string.Empty;
            _guidDoc = guidDocument.ToString();
        }

        public DocumentComprobante(string indexName, Guid guidDocument, string document)
            : base(guidDocument, indexName)
        {
            // Any row returned for the quoted guid query means the index copy is used and the
            // document argument is ignored.
            if (_serviceIndex.SearchDocument(_indexName, "\"guid:" + this.GuidDocument.ToString() + "\"").rows.Count() > 0)
            {
                var doc = this._serviceIndex.GetXMLString(indexName, guidDocument.ToString());
                // SetDocument(string) also runs setType, so _type follows the stored XML.
                // GetMetadata then rebuilds _metaDocument from the index.
                SetDocument(doc);
                _guidDoc = guidDocument.ToString();
                GetMetadata();
            }
            else
            {
                // With no stored entry the caller's XML is kept. setType throws XmlException here
                // if that XML is not well-formed.
                this._document = document;
                this.setType();

            }
        }

        private bool isGuid(string toTest)
        {
            Guid t;
            return Guid.TryParse(toTest, out t);
        }

        /// <summary>
        /// Works like the three-argument constructor, but the session value decides where stored
        /// XML is read from and is kept for later GetMetadata calls.
        /// </summary>
        public DocumentComprobante(string indexName, Guid guidDocument, string guidSession, string document)
            : base(guidDocument, indexName)
        {
            if (_serviceIndex.SearchDocument(_indexName, "\"guid:" + this.GuidDocument.ToString() + "\"").rows.Count() > 0)
            {
                _guidDoc = guidDocument.ToString();
                _guidSession = guidSession;
                var doc = string.Empty;

                // A GUID-shaped session reads the XML per session; otherwise it is read from the
                // index by name.
                if (this.isGuid(guidSession))
                {
                    doc = _serviceIndex.GetXMLDocument(guidSession, guidDocument.ToString());
                }
                else
                {
                    doc = this._serviceIndex.GetXMLString(indexName, guidDocument.ToString());
                }
                SetDocument(doc);
                GetMetadata();
            }
            else
            {

                this._document = document;
                this._guidSession = guidSession;
                this.setType();
            }
        }

        /// <summary>
        /// Maps the root element name to a MetadataType by substring match. Prefixed names work:
        /// "cfdi:Comprobante" gives CFDI and "retenciones:Retenciones" gives Retenciones. The match
        /// is case-sensitive. If no key occurs in the name, _type keeps its previous value; if
        /// several occur, each later TryParse overwrites the earlier one. LoadXml throws on empty
        /// or malformed text.
        /// </summary>
        private void setType()
        {
            var doc = new XmlDocument();
            doc.LoadXml(this._document);
            var lisType = new Dictionary<string, string>();
            lisType.Add("Retenciones", "Retenciones");
            lisType.Add("Comprobante", "CFDI");
            lisType.Add("Acuse", "Acuse");

            foreach (var item in lisType)
            {
                if (doc.DocumentElement.Name.Contains(item.Key))
                {
                    Enum.TryParse(item.Value, out _type);
                }
            }
        }

        /// <summary>
        /// Caches the given metadata and takes the inner XML of its Document element as _document.
        /// setType does not run, so _type is left as it was. A null argument or a missing Document
        /// element is logged and surfaces as ExceptionDSL 12202.
        /// </summary>
        public void SetDocument(Metadata document)
        {
            try
            {
                _metaDocument = document;
                _document = _metaDocument.Document.InnerXml;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "CFDISetDocument"));
                throw new ExceptionDSL(
                    DSLErrorHandler.DSLErrorConvert("12202").SaciMessage,
                    "12202",
                    ex);
            }
        }

        /// <summary>
        /// Replaces the XML, pushes it into _metaDocument.Document, then retypes it, so
        /// _metaDocument must already exist. Any error, including a 12203 ExceptionDSL thrown by
        /// SetDocumentBody itself, is logged and wrapped again as 12203.
        /// </summary>
        public void SetDocumentToMetadata(string document)
        {
            try
            {
                _document = document;
                SetDocumentBody();
                setType();
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "CFDISetDocument"));
                throw new ExceptionDSL(
                    DSLErrorHandler.DSLErrorConvert("12203").SaciMessage,
                    "12203",
                    ex);
            }
        }

        /// <summary>
        /// Replaces the XML and retypes it without touching _metaDocument. Parse failures become
        /// ExceptionDSL 12203.
        /// </summary>
        public void SetDocument(string document)
        {
            try
            {
                _document = document;
                setType();
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "CFDISetDocument"));
                throw new ExceptionDSL(
                    DSLErrorHandler.DSLErrorConvert("12203").SaciMessage,
                    "12203",
                    ex);
            }
        }

        /// <summary>
        /// Reloads from the store before answering. GetMetadata fetches and caches _metaDocument,
        /// then SetDocument(Metadata) sets _document to the inner XML of its Document element, and
        /// that text is returned. Any failure in the chain comes back as ExceptionDSL 12201 with
        /// the original as inner exception.
        /// </summary>
        public string GetDocument()
        {
            var document = string.Empty;
            try
            {
                GetMetadata();
                SetDocument(_metaDocument);
                document = this._document;
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "CFDIGetDocument"));
                throw new ExceptionDSL(
                    DSLErrorHandler.DSLErrorConvert("12201").SaciMessage,
                    "12201",
                    ex);
            }

            return document;
        }

        /// <summary>
        /// Wraps the current XML as the Body of an uncompressed XML Document and stores its
        /// serialized form in _metaDocument.Document. If _metaDocument is null, the call ends in
        /// ExceptionDSL 12203.
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
                Document documentFile = new Document
                {
                    Body = Serializer.GetXMLElement(_document),
                    Compressed = false,
                    Type = DocumentType.XML,
                };
                _metaDocument.Document = Serializer.GetXMLElement(Serializer.SerializeObject(documentFile));
            }
            catch (Exception ex)
            {
                string tt = ex.Message + " | "; ;
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex), "ExceptionHandling", 1, 1, TraceEventType.Error, "CFDISetDocumentBody"));
                throw new ExceptionDSL(
                    DSLErrorHandler.DSLErrorConvert("12203").SaciMessage,
                    "12203",
                    ex);
            }
        }

        /// <summary>
        /// Validates _document against the comprobante schema. Errors are joined into one message
        /// and thrown as ExceptionDSL 12023; on success, xmlValid carries the exact string that
        /// passed.
        /// </summary>
        public ValidateXMLResponse ValidateDocument()
        {
            // The validator is stored before validation runs, so getErrors still works after the
            // 12023 exception.
            validate = new ValidateComprobanteSchema();
            var response = validate.ValidaComprobante(_document);
            if (response.HasError)
            {
                throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage),
                                                           "12023",
                                                           new Exception(response.GetErrorMessageFromArray(response.ErrorMessage)));
            }
            response.xmlValid = this._document;
            return response;
        }

        /// <summary>
        /// Usable only after ValidateDocument has run at least once, because until then validate is
        /// null.
        /// </summary>
        public List<string> getErrors()
        {
            return validate.getErrors();
        }

        /// <summary>
        /// Evaluates the XPath against a fresh parse of _document and returns the selected node's
        /// Value, or "" when nothing matches. Attribute and text nodes return their text, but an
        /// element node's Value is null, so paths should end in an attribute or text().
        /// </summary>
        public string GetattributeComprobante(string path = "")
        {
            var doc = new XmlDocument();
            doc.LoadXml(_document);
            if (doc.SelectSingleNode(path) != null)
            {
                return doc.SelectSingleNode(path).Value;
            }
            return "";
        }

        /// <summary>
        /// Rebuilds the metadata from the stored XML rather than from _document.
        /// </summary>
        public override Metadata GetMetadata()
        {
            var metadata = new Metadata();
            string stringType = _type.ToString();

            Regex regex = new Regex("([a-zA-Z]*)");
            Match match = regex.Match(stringType.ToUpper());

            var doc = string.Empty;
            // Uses the same source choice as the constructors: by session when _guidSession parses
            // as a GUID, otherwise by index name.
            if (this.isGuid(this._guidSession))
            {
                doc = _serviceIndex.GetXMLDocument(_guidSession, _guidDoc);
            }
            else
            {
                doc = this._serviceIndex.GetXMLString(this._indexName, this._guidDoc);
            }

            // An empty string means nothing is stored. The caller gets null and _metaDocument
            // keeps its old value.
            if (doc.Equals(string.Empty))
            {
                return null;
            }

            var timeZone = new SaciEntities.Sessions.Etc.TimeZone();
            // removeInvalidCharacters cleans the fetched text before it becomes the Body element.
            // The wrapper is then serialized into the element stored in metadata.Document.
            Document documentFile = new Document
            {
                Body = Serializer.GetXMLElement(Util.removeInvalidCharacters(doc)),
                Compressed = false,
                Type = DocumentType.XML,
            };

            metadata.Document = Serializer.GetXMLElement(Serializer.SerializeObject(documentFile));

            var hash = string.Empty;
            // Reads the element back into a Document, so the hash covers the serialized Body alone
            // and not the wrapper's Compressed and Type fields.
            var document = Serializer.DeserializeObject<Document>(Serializer.SerializeObject(metadata.Document));
            hash = Util.GetHashCodeFromString(Serializer.SerializeObject(document.Body));

            metadata.Hash = hash;
            metadata.TimeStamp = System.DateTime.Now;
            // The type comes from _type as it stood before this call's SetDocument. An instance
            // built with the two-argument constructor therefore reports the enum's default value.
            // Enum.Parse of the value's own name gives back that same value.
            metadata.Type = ((MetadataType)Enum.Parse(typeof(MetadataType), this._type.ToString()));
            metadata.GuidDocument = this._guidDoc;
            // Only a successful deserialization caches the metadata and swaps doc for the
            // wrapper's inner XML; otherwise doc stays the fetched text.
            if (document != null)
            {
                doc = (metadata.Document.InnerXml);
                _metaDocument = metadata;
            }

            try
            {
                // SetDocument(string) parses doc and runs setType again. Its own 12203 exception
                // is logged and wrapped once more as 12103.
                SetDocument(doc);
            }
            catch (System.Exception ex)
            {
                Logger.Write(new LogEntry(DSLErrorHandler.GetDetailErrorMessageExeption(ex) + " || " + ex.StackTrace, "ExceptionHandling", 1, 1, TraceEventType.Error, "CFDIGetMetadata"));
                throw new ExceptionDSL(
                        DSLErrorHandler.DSLErrorConvert("12103").SaciMessage,
                        "12103",
                        ex);
            }

            return metadata;
        }

        /// <summary>
        /// Writes the metadata to a file named after the GUID with an .xml extension under
        /// tempPath, replacing any existing file, instead of sending it to the index. Here the hash
        /// comes from the _document text captured before SetDocumentBody, computed with
        /// Util.GetHashCodeFromString.
        /// </summary>
        public void SetMetadata(string tempPath, bool setStatusFromDb = true)
        {
            var doc = _document;
            SetDocumentBody();
            _metaDocument.Hash = Util.GetHashCodeFromString(doc);
            _metaDocument.TimeStamp = System.DateTime.Now;
            _metaDocument.Type = _type;
            _metaDocument.GuidDocument = this.GuidDocument.ToString();



            var XMLMetadata = Serializer.SerializeObject(_metaDocument);
            File.WriteAllText(Path.Combine(tempPath, _metaDocument.GuidDocument + ".xml"), XMLMetadata);
        }

        /// <summary>
        /// Stamps and uploads the metadata as it stands. SetDocumentBody is not called, so
        /// _metaDocument.Document must already hold the current body. The GUID search picks
        /// UpdateFile for an existing entry, where a false result raises ExceptionDSL 12202, or
        /// IndexFile for a new one.
        /// </summary>
        public void SetMetadata()
        {
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = System.DateTime.Now;
            _metaDocument.Type = _type;
            _metaDocument.GuidDocument = this.GuidDocument.ToString();


            string XMLMetadata = Serializer.SerializeObject(_metaDocument);


            if (_serviceIndex.SearchDocument(_indexName, "\"guid:" + this.GuidDocument.ToString() + "\"").rows.Count() > 0)
            {
                if (!_serviceIndex.UpdateFile(_indexName, "\"guid:" + this.GuidDocument.ToString() + "\"", (this.GuidDocument.ToString() + ".xml"), EncodeTo64(XMLMetadata)))
                {
                    throw new ExceptionDSL("Error al Asignar el documento Metadata", "12202");
                }
            }
            else
            {
                _serviceIndex.IndexFile(_indexName, (this.GuidDocument.ToString() + ".xml"), EncodeTo64(XMLMetadata));
            }
        }

        /// <summary>
        /// Performs the same upsert as SetMetadata(), except that an existing entry is replaced
        /// through UpdateFileToStamp.
        /// </summary>
        public void SetMetadataToStamp()
        {
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = System.DateTime.Now;
            _metaDocument.Type = _type;
            _metaDocument.GuidDocument = this.GuidDocument.ToString();


            string XMLMetadata = Serializer.SerializeObject(_metaDocument);


            if (_serviceIndex.SearchDocument(_indexName, "\"guid:" + this.GuidDocument.ToString() + "\"").rows.Count() > 0)
            {
                if (!_serviceIndex.UpdateFileToStamp(_indexName, "\"guid:" + this.GuidDocument.ToString() + "\"", (this.GuidDocument.ToString() + ".xml"), EncodeTo64(XMLMetadata)))
                {
                    throw new ExceptionDSL("Error al Asignar el documento Metadata", "12202");
                }
            }
            else
            {
                _serviceIndex.IndexFile(_indexName, (this.GuidDocument.ToString() + ".xml"), EncodeTo64(XMLMetadata));
            }
        }

        /// <summary>
        /// Refreshes the body from _document first. When setStatusFromDb is true, it records status
        /// as an Estatus entry through SetMetadataApp. It then stamps hash, time, type and GUID and
        /// updates or indexes the entry depending on the GUID search.
        /// </summary>
        public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true)
        {
            SetDocumentBody();

            if (setStatusFromDb)
            {
                var st = status;
                MetadataAppParam stampapp = new MetadataAppParam
                {
                    AppType = MetadataAppType.Estatus,
                    ValueProperty = st.ToString()
                };
                SetMetadataApp(stampapp);
            }

            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = System.DateTime.Now;
            _metaDocument.Type = _type;

            _metaDocument.GuidDocument = this.GuidDocument.ToString();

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
        /// Appends one container element built from the "metadata" parameters to the existing
        /// MetadataApp.Any elements. The "metadatatype" value names the container, and every other
        /// parameter becomes a child element holding its value. For example, metadatatype=Extra
        /// with folio=12 gives an Extra element containing a folio element with text 12. Without
        /// metadata parameters or without "metadatatype", the existing list is written back
        /// unchanged. MetadataApp is created if it was null.
        /// </summary>
        public void SetMetadataApp(DocumentParameters stampDocumentParameters)
        {
            List<XmlElement> anyList = new List<XmlElement>();

            // Existing entries are copied first so earlier containers survive; each call adds a
            // further container rather than merging.
            if (_metaDocument.MetadataApp != null && _metaDocument.MetadataApp.Any != null)
            {
                anyList.AddRange(_metaDocument.MetadataApp.Any);
            }

            string metadataDoc = "<{0} xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />";

            List<Parameter> metadataApp = stampDocumentParameters.GetParameterItems("metadata");

            if (metadataApp.Any())
            {
                Parameter metadatatype = metadataApp.FirstOrDefault(e => e.Key == "metadatatype");
                if (metadatatype != null)
                {
                    // The metadatatype value must be a valid XML element name or LoadXml throws;
                    // the same holds for each parameter key given to CreateElement.
                    metadataDoc = string.Format(metadataDoc, metadatatype.Value);

                    //Si hay parámetros de metadadata a agregar se remueve esa entrada "metadatatype"
                    metadataApp = metadataApp.Where(e => e.Key != "metadatatype").ToList();

                    //Se crea el contenedor con la metadata y se agrega al listado de any
                    XmlDocument xmlMetaData = new XmlDocument();
                    xmlMetaData.LoadXml(metadataDoc);

                    XmlElement xmlContainer = xmlMetaData.DocumentElement;

                    foreach (var parameter in metadataApp)
                    {
                        XmlElement xmlColumn = xmlMetaData.CreateElement(parameter.Key);
                        xmlColumn.InnerText = parameter.Value;
                        xmlContainer.AppendChild(xmlColumn);
                    }

                    anyList.Add(xmlContainer);
                }
            }

            if (_metaDocument.MetadataApp == null)
            {
                _metaDocument.MetadataApp = new MetadataMetadataApp();
            }

            _metaDocument.MetadataApp.Any = anyList.ToArray();
        }

        /// <summary>
        /// Reads the type from _metaDocument, not from _type. The two can differ until GetMetadata
        /// or a SetMetadata variant copies _type across.
        /// </summary>
        public MetadataType getType()
        {
            return _metaDocument.Type;
        }

        /// <summary>
        /// Returns the first version attribute found, in this order: lowercase version on
        /// Comprobante, then Version on Comprobante, then Version on Retenciones. local-name()
        /// ignores namespace prefixes, so cfdi:Comprobante matches. With no match the result is "".
        /// </summary>
        public string getComprobantVersion()
        {
            var possibleValues = new List<string>();
            possibleValues.Add("/*[local-name()='Comprobante']/@version");
            possibleValues.Add("/*[local-name()='Comprobante']/@Version");
            possibleValues.Add("/*[local-name()='Retenciones']/@Version");

            var doc = new XmlDocument();
            doc.LoadXml(_document);
            foreach (var item in possibleValues)
            {
                if (doc.SelectSingleNode(item) != null)
                {
                    return doc.SelectSingleNode(item).Value;
                }
            }
            return "";
        }

        /// <summary>
        /// Returns one entry per requested name, with "" for attributes the node lacks. If tfdPath
        /// selects nothing, node is null and a non-empty list throws NullReferenceException. A name
        /// repeated in the list makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public Dictionary<string, string> getNodeAttributes(string tfdPath, List<string> attributesNames)
        {
            var dictionary = new Dictionary<string, string>();
            var doc = new XmlDocument();
            doc.LoadXml(_document);
            var node = doc.SelectSingleNode(tfdPath);
            foreach (var field in attributesNames)
            {
                dictionary.Add(field, (node.Attributes[field] != null ? node.Attributes[field].Value : ""));
            }
            return dictionary;
        }

        /// <summary>
        /// Converts the text to UTF-8 bytes and then Base64; the index service calls receive the
        /// metadata XML in this form.
        /// </summary>
        private string EncodeTo64(string toEncode)
        {
            byte[] toEncodeAsBytes = new UTF8Encoding().GetBytes(toEncode);
            string returnValue = Convert.ToBase64String(toEncodeAsBytes);
            return returnValue;
        }
    }
}
