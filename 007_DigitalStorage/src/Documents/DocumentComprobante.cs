/*
 * Holds an XML fiscal document as raw text next to the Metadata envelope kept by the base class,
 * and tracks the document's kind from its root element name. Loading runs base GetMetadata and
 * then SetDocument(Metadata), which takes the inner XML of the envelope's Document as the text.
 * Saving rebuilds an uncompressed XML body from the text and may record a status entry. It then
 * stamps hash, time, type and guid and either upserts the envelope into the index by guid or
 * writes it to a temporary file. Helper methods validate the text against the schema and use XPath
 * to read the version, one node value or a set of named attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Xml;
using DigitalStorage.Context;
using DSLCommon;
using Indexer.Implement.Index.etc;
using Indexer.Implement.Index.Persistence;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using SaciEntities.Indexer;
using Validator;

namespace DigitalStorage.Documents
{
    public class DocumentComprobante : MetadataDocument
    {
        #region Variables

        /// <summary>
        /// Created only by ValidateDocument; getErrors reads from it, so getErrors must come after
        /// a ValidateDocument call.
        /// </summary>
        private ValidateComprobanteSchema validate;
        protected string _document;
        protected readonly string _pathXSD;

        /// <summary>
        /// Set by setType from the root element name, and written into the envelope by every
        /// SetMetadata overload; it stays at its default enum value until setType finds a match.
        /// </summary>
        private MetadataType _type;

        #endregion Variables

        #region Constructors

        /// <summary>
        /// Starts with empty text and does no index lookup; the second constructor uses this form
        /// to load a stored document.
        /// </summary>
        public DocumentComprobante(string indexName, Guid guidDocument)
            : base(guidDocument,indexName)
        {
            _document = string.Empty;
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");
        }

        public DocumentComprobante(string indexName, Guid guidDocument, string document)
            : base(guidDocument, indexName)
        {
            _pathXSD = (string)_config.GetValue("DigitalStorage", "AppSettings", "PathXSD");

            // The guid search uses the quoted form "guid:<guid>"; any returned row means the
            // stored text replaces the argument.
            QueryViewerRows dataRes = _serviceIndex.SearchDocument(indexName, "\"guid:" + guidDocument.ToString() + "\"");

            if (dataRes.rows.Count() > 0)
            {
                var documentComprobante = new DocumentComprobante(indexName, guidDocument);
                // The fresh instance's GetDocument yields the stored XML, and SetDocument(string)
                // sets the text and _type from it. GetMetadata then loads this instance's envelope
                // and sets the text again.
                SetDocument(documentComprobante.GetDocument());
                GetMetadata();

            }
            else
            {
                // A new document keeps the argument. setType parses it here outside any try, so
                // malformed XML throws the XmlDocument parse error as it is.
                _document = document;
                setType();
            }
        }

        /// <summary>
        /// Each key is matched as a substring of the root's qualified name, in the dictionary's
        /// enumeration order, and a later match overwrites an earlier one. Example: for a root
        /// named cfdi:Comprobante only "Comprobante" matches, so _type is parsed from "CFDI". If no
        /// key matches, _type is left unchanged. If a match fails Enum.TryParse, _type is set to
        /// the enum default.
        /// </summary>
        private void setType()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(_document);

            var pairName = new Dictionary<string, string>();
            pairName.Add("Retenciones", "Retenciones");
            pairName.Add("Comprobante", "CFDI");
            pairName.Add("Acuse", "Acuse");

            foreach (var tipo in pairName)
            {
                if (doc.DocumentElement.Name.Contains(tipo.Key))
                {
                    Enum.TryParse<MetadataType>(tipo.Value, out _type);
                }
            }
        }

        #endregion Constructors

        /// <summary>
        ///     Set the document
        /// </summary>
        /// <param name="document"></param>
        public void SetDocument(string document)
        {
            try
            {
                _document = document;
                // setType runs inside the try here, so unparsable XML surfaces as ExceptionDSL
                // 12203.
                setType();

            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry() { Message = DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, Severity = System.Diagnostics.TraceEventType.Error, Category = "ExceptionHandling", EventId = 1, Priority = 1, Title = "CFDISetDocument" });

                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").DalrirenMessage, "12203", e);
            }
        }

        /// <summary>
        ///     Set the document
        /// </summary>
        /// <param name="document"></param>
        public void SetDocument(Metadata document)
        {
            try
            {
                _metaDocument = document;
                 
                // Only the text is replaced; _type is not recomputed here and keeps whatever
                // setType last found.
                _document = _metaDocument.Document.InnerXml;
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry() { Message = DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, Severity = System.Diagnostics.TraceEventType.Error, Category = "ExceptionHandling", EventId = 1, Priority = 1, Title = "CFDISetDocument" });

                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12202").DalrirenMessage, "12202", e);
            }
        }

        /// <summary>
        ///     Gets completed document
        /// </summary>
        /// <returns></returns>
        public string GetDocument()
        {
            var document = string.Empty;
            try
            {
                // GetMetadata already leaves _metaDocument set to the base metadata, so the next
                // call reads the same envelope's inner XML again before the text is returned.
                GetMetadata();
                SetDocument(_metaDocument);

                document = _document;
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry() { Message = DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, Severity = System.Diagnostics.TraceEventType.Error, Category = "ExceptionHandling", EventId = 1, Priority = 1, Title = "CFDIGetDocument" });

                // Every failure, including the 12103 or 12202 errors raised inside, is logged and
                // rethrown as 12201.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12201").DalrirenMessage, "12201", e);
            }

            return document;
        }

        /// <summary>
        ///     Sets the document into DocumentBody
        /// </summary>
        public void SetDocumentBody()
        {
            try
            {
                // The raw text is parsed into the Body element, so text that is not well-formed
                // XML fails here as 12203; every SetMetadata overload calls this first.
                var document = new Document
                {
                    Body = Serializer.GetXMLElement(_document),
                    Compressed = false,
                    Type = DocumentType.XML
                };

                _metaDocument.Document = DSLCommon.Serializer.GetXMLElement(DSLCommon.Serializer.SerializeObject(document));
            }
            catch (Exception e)
            {
                string messageException = e.Message + " | ";
                Logger.Write(new LogEntry() { Message = DSLErrorHandler.GetDetailErrorMessageExeption(e), Severity = System.Diagnostics.TraceEventType.Error, Category = "ExceptionHandling", EventId = 1, Priority = 1, Title = "CFDISetDocumentBody" });

                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12203").DalrirenMessage, "12203", e);
            }
        }

        /// <summary>
        ///     Document XSD validation
        /// </summary>
        /// <returns></returns>
        public ValidateXMLResponse ValidateDocument()
        {
            // A new validator is created on each call, replacing the one getErrors reads.
            validate = new ValidateComprobanteSchema();

            var response = validate.ValidaComprobante(_document);

            if (response.HasError)
            {
                // Schema errors become ExceptionDSL 12023 with the joined messages; on success the
                // unchanged text is returned in xmlValid.
                throw new ExceptionDSL(response.GetErrorMessageFromArray(response.ErrorMessage), "12023", new Exception(response.GetErrorMessageFromArray(response.ErrorMessage)));
            }
            response.xmlValid = _document;

            return response;
        }

        /// <summary>
        /// Gets the errors occurred while the validation is processing.
        /// </summary>
        /// <returns></returns>
        public List<string> getErrors()
        {
            return validate.getErrors();
        }

        /// <summary>
        ///     Gets the document root attribute value that matches the given path
        /// </summary>
        /// <param name="path">Xpath</param>
        /// <returns>retorna el valor como texto que contiene el documento en su raiz</returns>
        public string GetattributeComprobante(string path="")
        {
            // The text is parsed again on each call. A path that selects nothing returns an empty
            // string. Otherwise the selected node's Value is returned, which is the text for
            // attribute or text nodes and null for element nodes.
            XmlDocument xml= new XmlDocument();
            xml.LoadXml(_document);
            if(xml.SelectSingleNode(path) !=null)
            {
              return xml.SelectSingleNode(path).Value;
            }
            return "";
        }

        /// <summary>
        ///     Gets the document metadata
        /// </summary>
        /// <returns></returns>
        public override Metadata GetMetadata()
        {
            // Base metadata is fetched outside the try, so its failures propagate as thrown; only
            // copying the text is wrapped as 12103.
            Metadata metadata = base.GetMetadata();

            try
            {
                SetDocument(metadata);
            }
            catch (Exception e)
            {
                Logger.Write(new LogEntry() { Message = DSLErrorHandler.GetDetailErrorMessageExeption(e) + " || " + e.StackTrace, Severity = System.Diagnostics.TraceEventType.Error, Category = "ExceptionHandling", EventId = 1, Priority = 1, Title = "CFDIGetMetadata" });

                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12103").DalrirenMessage, "12103", e);
            }
            return metadata;
        }

        /// <summary>
        ///     Sets the metadata
        /// </summary>
        /// <param name="status"></param>
        /// <param name="setStatusFromDb"></param>
        public void SetMetadata(MetadataEstatus status, bool setStatusFromDb = true )
        {
            // The three SetMetadata overloads share these steps. They differ only in where the
            // status comes from and where the envelope goes; this one takes the status argument
            // and upserts into the index.
            SetDocumentBody();

            if (setStatusFromDb)
            {
                MetadataEstatus itemStatus = MetadataEstatus.NA;

                itemStatus = status;

                var metadataAppStatus = new MetadataAppParam
                {
                    AppType = MetadataAppType.Status,
                    ValueProperty = itemStatus.ToString()
                };

                SetMetadataApp(metadataAppStatus);
            }

            // Type comes from _type, the root-name match, so it is the default value if setType
            // never matched.
            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = _type;
            _metaDocument.GuidDocument = GuidDocument.ToString();

            var xmlMetadata = Serializer.SerializeObject(_metaDocument);
            // The guid search picks UpdateFile for an existing entry or IndexFile for a new one,
            // both named <guid>.xml and given the envelope encoded by Utils.EncodeTo64.
            QueryViewerRows countQuery = _serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument.ToString() + "\"");
            if (countQuery.rows.Count() > 0)
            {
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument.ToString() + "\"", GuidDocument.ToString() + ".xml", Utils.EncodeTo64(xmlMetadata));
            }
            else
            {
                _serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml", Utils.EncodeTo64(xmlMetadata));
            }
        }
        /// <summary>
        /// Same steps, but the status is read from DocumentStatusDS for this guid and index.
        /// </summary>
        public void SetMetadata(bool setStatusFromDb = true)
        {
            SetDocumentBody();

            if (setStatusFromDb)
            {
                var status = new DocumentStatusDS(GuidDocument, _indexName).GetDocumentStatus();
                MetadataEstatus itemStatus = MetadataEstatus.NA;
                // A stored number with no MetadataEstatus member falls back to NA, so the status
                // entry is then written as "NA".
                if (Enum.IsDefined(typeof (MetadataEstatus), status.Status))
                {
                    itemStatus = (MetadataEstatus) status.Status;
                }

                var metadataAppStatus = new MetadataAppParam
                {
                    AppType = MetadataAppType.Status,
                    ValueProperty = itemStatus.ToString()
                };

                SetMetadataApp(metadataAppStatus);
            }

            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = _type;
            _metaDocument.GuidDocument = GuidDocument.ToString();

            var xmlMetadata = Serializer.SerializeObject(_metaDocument);
            QueryViewerRows countQuery = _serviceIndex.SearchDocument(_indexName, "\"guid:" + GuidDocument.ToString() + "\"");
            if (countQuery.rows.Count() > 0)
            {
                _serviceIndex.UpdateFile(_indexName, "\"guid:" + GuidDocument.ToString() + "\"", GuidDocument.ToString() + ".xml", Utils.EncodeTo64(xmlMetadata));
            }
            else
            {
                _serviceIndex.IndexFile(_indexName, GuidDocument.ToString() + ".xml", Utils.EncodeTo64(xmlMetadata));
            }
        }
        /// <summary>
        /// Same steps as the overload above, but the envelope is written through TextFile as
        /// &lt;guid&gt;.xml under tempPath and the index is not touched.
        /// </summary>
        public void SetMetadata(string tempPath, bool setStatusFromDb = true)
        {
            SetDocumentBody();

            if (setStatusFromDb)
            {
                var status = new DocumentStatusDS(GuidDocument, _indexName).GetDocumentStatus();
                MetadataEstatus itemStatus = MetadataEstatus.NA;
                if (Enum.IsDefined(typeof(MetadataEstatus), status.Status))
                {
                    itemStatus = (MetadataEstatus)status.Status;
                }

                var metadataAppStatus = new MetadataAppParam
                {
                    AppType = MetadataAppType.Status,
                    ValueProperty = itemStatus.ToString()
                };

                SetMetadataApp(metadataAppStatus);
            }

            _metaDocument.Hash = GetHash();
            _metaDocument.TimeStamp = DateTime.Now;
            _metaDocument.Type = _type;
            _metaDocument.GuidDocument = GuidDocument.ToString();

            var xmlMetadata = Serializer.SerializeObject(_metaDocument);

            new TextFile(tempPath, _metaDocument.GuidDocument + ".xml").Write(xmlMetadata);
        }

        /// <summary>
        /// Gets the type of the XML Document
        /// </summary>
        /// <returns>It can be: CFDI, Acuse or Retenciones</returns>
        public MetadataType getType()
        {
            // Reads the type from the envelope, not from _type, so it reflects the last loaded or
            // stamped metadata.
            return _metaDocument.Type;
        }

        /// <summary>
        /// Gets the version of the XML document
        /// </summary>
        /// <returns></returns>
        public string getComprobantVersion() {

           
                // Tries three XPaths in order and returns the first match: version, then Version,
                // on a Comprobante root, then Version on a Retenciones root. local-name() ignores
                // namespace prefixes. Example: a cfdi:Comprobante root with only Version="V" fails
                // the first path and returns "V" from the second. No match gives an empty string.
                var versions = new List<string>();
                versions.Add("/*[local-name()='Comprobante']/@version");
                versions.Add("/*[local-name()='Comprobante']/@Version");
                versions.Add("/*[local-name()='Retenciones']/@Version");

                XmlDocument xml = new XmlDocument();
                xml.LoadXml(_document);
                foreach (string item in versions)
                {
                    if (xml.SelectSingleNode(item) != null)
                    {
                        return xml.SelectSingleNode(item).Value;

                    }
                }

                return "";
            
        }

        /// <summary>
        /// Gets the selected Node attributes
        /// </summary>
        /// <param name="tfdPath">the xml dom path to get a single node</param>
        /// <param name="attributesNames">the name of the attributes to get.</param>
        /// <returns>a dictionary that contains the attribute name and its value.</returns>
        public Dictionary<string, string> getNodeAttributes(string tfdPath, List<string> attributesNames ) {
            Dictionary<string, string> attributes = new Dictionary<string, string>();

            XmlDocument xml = new XmlDocument();
            xml.LoadXml(_document);
            // The path must select a node, because node is dereferenced for each requested name;
            // an empty name list reads nothing.
            XmlNode node = xml.SelectSingleNode(tfdPath);

            foreach(var item in attributesNames)
            {
                // A missing attribute maps to an empty string; a name repeated in the list makes
                // Dictionary.Add throw ArgumentException.
                attributes.Add(item, node.Attributes[item]!= null? node.Attributes[item].Value:"");
            }

            return attributes;
        }

    }


}
