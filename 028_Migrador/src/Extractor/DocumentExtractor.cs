/*
 * Migrates one exported document file. It reads attributes from the file's Metadata and SourceFile
 * elements and the inner content of its Document element. It then inserts the file's full text as
 * metadata into the SQL store chosen by document type, and writes the content through a content
 * manager shared by all instances only after that insert reports 2. Before any of this, the
 * constructor makes sure the company's connection strings are cached, building them from the names
 * in a directory database when none exist. CFDI documents have their concepts, and for version 4.0
 * their payments, stripped from the stored metadata and inserted separately. Failures are recorded
 * as migration log rows by setErrorStructure.
 */
using DSLCommon.ErrorHandling;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Migrador.Common;
using Migrador.Database;
using Migrador.Entities;
using Migrador.Helper;
using ContentManager;
using DocumentType = ContentManager.DocumentType;
using System.Xml.Linq;
using System.Xml.XPath;
using DSLCommon;
using DSLCommon.SQLStorage;
using DSLCommon.SQLStorage.Entities;

namespace Migrador.Extractor {
    public class DocumentExtractor {
        #region "Variables"

        private String _guidCompany = String.Empty;
        private String _server = String.Empty;
        private String _user = String.Empty;
        private String _password = String.Empty;
        private String _DBDocumentMetadata = String.Empty;
        private String _DBOtherMetadata = String.Empty;

        /// <summary>
        /// One content manager for the whole process, created once in the static constructor and
        /// used by every instance's parseDocument.
        /// </summary>
        static IContentManager contentStorage = null;
        private static object syncIns = new object();
        /// <summary>
        /// Names of the attributes read from the Metadata element; fieldsSrc and fieldsDoc below
        /// hold those read from SourceFile and from the nested Document element.
        /// </summary>
        private static List<String> fields = new List<String>();
        private static List<String> fieldsSrc = new List<String>();
        private static List<String> fieldsDoc = new List<String>();
        private String msg = String.Empty;

        #endregion

        #region "Constructor"

        /// <summary>
        /// Runs once before first use, so the attribute lists are filled once and are not
        /// duplicated by later instances.
        /// </summary>
        static DocumentExtractor() {
            contentStorage = new ContentManager.ContentManager();

            fields.Add("Type");
            fields.Add("GuidDocument");
            fields.Add("TimeStamp");
            fieldsSrc.Add("Value");
            fieldsDoc.Add("Type");
        }

        /// <summary>Contructor</summary>
        public DocumentExtractor(String guidCompany, String server, String user, String password) {
            // The company GUID is the key for the cached connection strings, storage lookups and
            // content writes in every later call.
            _guidCompany = guidCompany;
            _server = server;
            _user = user;
            _password = password;

            // Runs in the constructor so that the company's connection strings are already cached
            // when parseDocument looks up storage.
            initConnectionString();
        }

        #endregion

        #region "Functions"

        /// <summary>Recupera el contenido de un documento a partir de su ruta</summary>
        public Boolean parseDocument(String pathFile) {
            // Returns true only when insertDocument reports 2 and the content write succeeds.
            // Every other outcome returns false, including an empty document, a status other than
            // 2, or any exception.
            LoggerMessage<DocumentExtractor>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Parseando documento ...", this);

            String guidDoc = String.Empty;
            String docType = String.Empty;
            MemoryStream ms = null;

            try {
                DocumentHelper helper = DocumentHelper.Instance;
                Dictionary<String, String> subResults = new Dictionary<String, String>();

                LoggerMessage<DocumentExtractor>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Recuperando datos del documento ...", this);

                // Each lookup stops at the first element with that name. Attributes that are
                // absent are simply missing from the dictionary, so the lookups below yield null
                // for them.
                Dictionary<String, String> results = helper.getNodeAttributes(pathFile, "Metadata", fields);                
                Dictionary<String, String> resultsSrc = helper.getNodeAttributes(pathFile, "SourceFile", fieldsSrc);

                /* Si el diccionario es 0, significa que el documento se encuentra vacio. */
                if(results.Count == 0) {
                    // With no Metadata attributes there is no GUID or type to use, so the log row
                    // is written with a fixed GUID and the "Other" storage type.
                    setErrorStructure("00000000-0000-0000-0000-000000000000","Other", pathFile);                    
                    return false;
                }

                // FirstOrDefault yields null for a missing attribute. A null docType then throws
                // at the regex or ToLower below, and the catch handles it.
                docType = results.Where(x => x.Key.Equals("Type")).Select(j => j.Value).FirstOrDefault();
                guidDoc = results.Where(x => x.Key.Equals("GuidDocument")).Select(j => j.Value).FirstOrDefault();
                String timeStamp = results.Where(x => x.Key.Equals("TimeStamp")).Select(j => j.Value).FirstOrDefault();
                String extension = resultsSrc.Where(x => x.Key.Equals("Value")).Select(j => j.Value).FirstOrDefault();

                // Returns the inner XML of the nested Document element, or null if reading failed.
                // It also fills subResults with that element's Type attribute, which becomes the
                // file extension below.
                String content = helper.getDocument(pathFile, "Document", docType, fieldsDoc, out subResults);
                String subType = subResults.Where(x => x.Key.Equals("Type")).Select(j => j.Value).FirstOrDefault();

                /* Renombrar el documento .bak por su contenido. */
                String newName = getContentFile(pathFile);
                /* Terminacion del documento (Contenido). */
                String otherName = string.Empty;
                // Keeps only the leading run of letters: for example, "Other2" becomes "Other" and
                // then "OTHER". Enum.Parse is case-sensitive, so a DocumentType member must match
                // those upper-cased letters, or the parse throws into the catch.
                Regex typeReg = new Regex(@"([a-zA-Z]*)");
                Match typerName = typeReg.Match(docType);
                DocumentType documentType = ((DocumentType)Enum.Parse(typeof(DocumentType), typerName.Value.Trim().ToUpper()));

                // For the Other type the content is base-64 text of the original file, and its
                // name comes from the SourceFile Value when that ends in a dotted letter
                // extension, otherwise from GUID plus lower-cased subtype.
                if (docType.ToLower().Equals("other")) {
                    String contentOther = Serializer.DeserializeObject<String>(Serializer.SerializeObject(content));
                    otherName = helper.isNameValid(extension) ? extension : String.Format("{0}.{1}", guidDoc, subType.ToLower());

                    // FromBase64String throws FormatException on text that is not base 64, which
                    // ends in the catch and an error row.
                    var contentStream = Convert.FromBase64String(contentOther);
                    ms = new MemoryStream(contentStream);
                } else {
                    // The search is for this exact string, so only that spelling of the
                    // declaration counts as present.
                    if(content.IndexOf("<?xml version=\"1.0\" encoding=\"utf-8\"?>") == -1) {
                        content = String.Format("{0}{1}", "<?xml version=\"1.0\" encoding=\"utf-8\"?>", content);
                    }

                    // A missing subtype makes ToLower throw, which sends the document to the
                    // catch.
                    otherName = String.Format("{0}.{1}", guidDoc, subType.ToLower());

                    // The content is encoded as UTF-8 to match the declaration just ensured.
                    var contentStream = Encoding.UTF8.GetBytes(content);
                    ms = new MemoryStream(contentStream);
                }

                /*Valida si el documento se inserta de forma correcta. 2 = Inserto, 3 = Exits, Error*/
                int success = insertDocument(guidDoc, docType, newName, pathFile);
                // Content is written only after a successful insert (2); a failed content write is
                // logged and returns false.
                if(success == 2) {
                    // The enum's name, not the raw docType, is passed as the storage type, so
                    // "Other2" is written as "OTHER".
                    bool fileWrite = contentStorage.writeContentDoc(_guidCompany, guidDoc, otherName, ms, documentType.ToString(), timeStamp);
                    if (!fileWrite)
                    {
                        LoggerMessage<DocumentExtractor>.loggerError(MethodBase.GetCurrentMethod().Name, $"Error en la empresa: {_guidCompany} con el contenido del documento: {otherName}", this);
                    }
                    return fileWrite;
                } else if(success == 3) {
                    // Any other status, such as 0 when no connection string exists or the insert
                    // threw, only falls through to false; insertDocument has already logged it.
                    LoggerMessage<DocumentExtractor>.loggerError(MethodBase.GetCurrentMethod().Name, string.Format("Ocurrio un error al insertar el documento {0} del GUIDSL {1}", guidDoc, _guidCompany), this);
                }

                return false;
            } catch(Exception ex) {
                // guidDoc and docType may still be empty here if the exception came before they
                // were read.
                setErrorStructure(guidDoc, docType, pathFile);
                LoggerMessage<DocumentExtractor>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                return false;
            } finally {
                // Disposing in finally releases the stream on every return path, including the
                // early returns above.
                if (ms != null)
                   ms.Dispose();
            }
        }

        /// <summary>Inserta los documentos que su metadatahay sido dañada.</summary>
        private void setErrorStructure(String guidDoc, String docType, String pathFile) {
            // Records a document that could not be migrated as a log row in the store for its
            // type. Exceptions are swallowed so that it can be called safely from the other
            // methods' catch blocks.
            SQLProvider sqlProvider = SQLProvider.Instance;
            StorageTypeUtilities storageUtilities = new StorageTypeUtilities();

            try {
                // The same message is logged for every cause, not only for empty documents.
                LoggerMessage<DocumentExtractor>.loggerError(MethodBase.GetCurrentMethod().Name, "El documento esta vacio ...", this);

                String connectionString = storageUtilities.getStorageByType(docType, _guidCompany);
                if (connectionString == null || connectionString.Equals("")) {
                    LoggerMessage<DocumentExtractor>.loggerError(MethodBase.GetCurrentMethod().Name, "Error no existe una cadena de conexion para la empresa : " + _guidCompany, this);
                    return;
                }

                sqlProvider.insertMigragorLog(guidDoc, pathFile, connectionString);
            } catch (Exception ex) {
                LoggerMessage<DocumentExtractor>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
        }

        /// <summary>Inserta un documento de un documento.</summary>
        private int insertDocument(String guidDoc, String docType, String content, String pathFile) {
            // Stays 0 when no connection string is found or an exception occurs before the insert;
            // parseDocument treats 0 as a silent failure.
            int results = 0;
            String metadata = String.Empty;

            SQLProvider sqlProvider = SQLProvider.Instance;
            ConceptUtilities conceptUtils = new ConceptUtilities();
            StorageTypeUtilities storageUtilities = new StorageTypeUtilities();
            PaymentsUtilities paymentsUtils = new PaymentsUtilities();
            try {
                // The storage is chosen per document type and company, so each type can live in a
                // different database.
                String connectionString = storageUtilities.getStorageByType(docType, _guidCompany);
                if (connectionString == null || connectionString.Equals("")) {
                    LoggerMessage<DocumentExtractor>.loggerError(MethodBase.GetCurrentMethod().Name, "Error no existe una cadena de conexion para la empresa : " + _guidCompany, this);
                    return results;
                }

                if (docType.ToLower() == "cfdi") {

                    // The content parameter is the whole file text read by getContentFile, not
                    // only the inner document.
                    XDocument xDocument = XDocument.Parse(content);
                    // local-name() matching ignores namespace prefixes, so the path finds
                    // Comprobante under Metadata/Document/Document whatever prefixes the file
                    // uses.
                    XElement xElement = xDocument.XPathSelectElement("/*[local-name()='Metadata']/*[local-name()='Document']/*[local-name()='Document']/*[local-name()='Comprobante']");
                    // Reads the "Version" attribute and falls back to "version", so either casing
                    // is accepted.
                    String xmlVersion = xElement.Attribute(XName.Get("Version"))?.Value != null ? xElement.Attribute(XName.Get("Version"))?.Value : xElement.Attribute(XName.Get("version"))?.Value;
                    // True only when a Pagos element exists and has child elements; an empty Pagos
                    // counts as no payments.
                    Boolean withPayments = xDocument.XPathSelectElement("/*[local-name()='Metadata']/*[local-name()='Document']/*[local-name()='Document']/*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='Pagos']") != null ? xDocument.XPathSelectElement("/*[local-name()='Metadata']/*[local-name()='Document']/*[local-name()='Document']/*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='Pagos']").HasElements : false;

                    // If Conceptos is missing, XPathSelectElement returns null and Remove throws,
                    // so the document goes to the catch with status 0.
                    xDocument.XPathSelectElement("/*[local-name()='Metadata']/*[local-name()='Document']/*[local-name()='Document']/*[local-name()='Comprobante']/*[local-name()='Conceptos']").Remove();
                    if (xmlVersion == "4.0" && withPayments) {
                        string[] listOfNodesToRemove = { "Pagos" };
                        // Removes the child nodes of every Pagos element but keeps the empty Pagos
                        // elements in the stored metadata.
                        xDocument.Descendants().Where(m => listOfNodesToRemove.Contains(m.Name.LocalName.ToString())).Nodes().Remove();
                    }
                    metadata = xDocument.ToString();

                    // Single quotes are replaced with &apos; before the text reaches the SQL
                    // provider.
                    results = sqlProvider.insertMetadata(metadata.Replace("'", "&apos;"), pathFile, connectionString);

                    if (results == 2)
                        conceptUtils.insertConceptsUsingSP(guidDoc, _guidCompany, docType, content, pathFile);

                    if (results == 2 && xmlVersion=="4.0" && withPayments)
                    {
                        if (!paymentsUtils.processPayments(guidDoc, _guidCompany, docType, content, pathFile))
                        {
                            LoggerMessage<DocumentExtractor>.loggerError(MethodBase.GetCurrentMethod().Name, "No es posible procesar el nodo de pagos 2.0 para el documento " + pathFile, this);
                            // Turning the status into 3 makes parseDocument log the failure and
                            // skip the content write, even though the metadata row is already
                            // stored.
                            results = 3;
                        }
                    }
                } else {
                    // Other document types are stored as the full file text, changed only by the
                    // quote escaping.
                    results = sqlProvider.insertMetadata(content.Replace("'", "&apos;"), pathFile, connectionString);
                }

            } catch (Exception ex) {
                LoggerMessage<DocumentExtractor>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                // results keeps any value set before the throw. For example, if concept insertion
                // throws after insertMetadata returned 2, the method still returns 2 and the
                // content gets written.
                setErrorStructure(guidDoc, docType, pathFile);
            }

            return results;
        }

        private void initConnectionString() {
            // Connection strings are built only when none are cached for this company's document
            // metadata.
            String connectionString = ProviderConnectionString.getConnectionString(_guidCompany, StorageType.METADATA, DataType.DOCUMENT);

            if(connectionString == null || connectionString.Equals("")) {
                var dbConnString = new DbConnectionString();
                // If getDBNames returns an object whose names are null, the Equals calls below
                // throw and the constructor fails.
                DbNames dbnames = getDBNames();
                // Each empty name gives an empty connection string, so a company without, for
                // example, an other-content database still gets cached.
                dbConnString.documentMetadata = !dbnames.documentMetadata.Equals(String.Empty) ? SqlConnector.getConnectionString(dbnames.documentMetadata) : String.Empty;
                dbConnString.documentContent = !dbnames.documentContent.Equals(String.Empty) ? SqlConnector.getConnectionString(dbnames.documentContent) : String.Empty;
                dbConnString.otherMetadata = !dbnames.otherMetadata.Equals(String.Empty) ? SqlConnector.getConnectionString(dbnames.otherMetadata) : String.Empty;
                dbConnString.otherContent = !dbnames.otherContent.Equals(String.Empty) ? SqlConnector.getConnectionString(dbnames.otherContent) : String.Empty;

                ProviderConnectionString.setConnectionString(_guidCompany, dbConnString);
            }
        }

        private DbNames getDBNames() {
            SQLProvider sqlProvider = SQLProvider.Instance;
            DbNames dbNames = new DbNames();
            try
            {
                // Database names are looked up per company in the DB_Directory catalog.
                String cString = createConnectionString("DB_Directory");
                dbNames = sqlProvider.getDBNames(_guidCompany, cString);

            }
            catch (Exception ex)
            {
                // On failure the error is logged and a new DbNames with unset names is returned.
                LoggerMessage<DocumentExtractor>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }

            return dbNames;
        }

        private string createConnectionString(string initialCatalogo)
        {
            return SqlConnector.getConnectionString(initialCatalogo);
        }

        private String getContentFile(String pathFile) {
            String content = String.Empty;
            // StreamReader decodes as UTF-8 unless a byte order mark says otherwise and returns
            // the whole file as one string.
            using(StreamReader reader = new StreamReader(pathFile)) {
                content = reader.ReadToEnd();
            }

            return content;
        }

        #endregion
    }
}
