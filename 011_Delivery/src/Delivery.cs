/*
 * Delivers stored documents by FTP, by mail, as Base64 content, as a memory stream, or as a URL to
 * a file written into a configured temporary folder, and reads and saves the mail configuration.
 * The Deliver* methods other than DeliverMailBase follow one path: read the temporary folder
 * setting, turn the document id into a Guid, call SessionLoad to fetch the session and authorize
 * the caller against the calling method's Feature attribute, then build a FileService from that
 * Guid, the session's GuidDSL and the requested types, and pass its FileData on. ViewFileExplorer,
 * GetPDF and the export methods instead read metadata directly, branching on whether the company
 * storage is named "Lucene". Those methods write bytes into the temporary folder and return the
 * configured temporallyUri followed by the file name. The two service clients made in the
 * constructor are the only instance state.
 */
using DigitalStorage;
using DigitalStorage.Documents;
using DSLCommon;
using DSLCommon.Utilities;
using SaciConfig;
using SaciEntities.Indexer;
using SaciEntities.Security;
using SaciEntities.Sessions.Etc;
using TorvoTo.ConfigurationServices;
using TorvoTo.SecurityService;
using TorvoTo.SessionsServices;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using EVVIMEXDelivery.Entities;

namespace Delivery
{
    /// <summary>
    /// Delivery class.
    /// </summary>
    public class Delivery : IDelivery
    {
        #region Field & Constructor
        /// <summary>
        /// Host that is connected to the session service.
        /// </summary>
        private ISessionServices _sessionService;

        /// <summary>
        /// Configuration Client.
        /// </summary>
        private ConfigurationClient _config;

        /// <summary>
        /// Passed as the second argument every time StorageTypeList.getActualStorageName is asked
        /// for the storage kind; only the result "Lucene" changes the branch taken.
        /// </summary>
        private const string STR_COMPANY = "company";
        private const string STR_SESSION = "session";

        /// <summary>
        /// Initializes a new instance of the <see cref="Delivery" /> class.
        /// </summary>
        public Delivery()
        {
            // Both clients are made once per instance and reused by every call. _config supplies
            // the temporary folder and URI settings, and _sessionService is read only by
            // SessionLoad.
            _config = new ConfigurationClient();
            _sessionService = new TorvoTo.SessionsServices.SessionServicesClient();
        }
        #endregion

        #region IDelivery Methods

        /// <summary>
        /// Delivers the FTP.
        /// </summary>
        /// <param name="guidSession">The GUID session.</param>
        /// <param name="guidDocument">The GUID document, to transform in GUID object.</param>
        /// <param name="documents">The documents type.</param>
        /// <param name="templateInfo">The template information.</param>
        /// <param name="fixSettings">The fix settings.</param>
        /// <param name="connectionSettings">The connection settings.</param>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void DeliverFTP(string guidSession,
            string guidDocument,
            DocumentType[] documents,
            TemplateInfo templateInfo,
            FixSettings fixSettings,
            ConnectionSettings connectionSettings)
        {
            // Identical string literals refer to one interned object, so this lock serializes
            // DeliverFTP with the other methods that lock on "0", across every Delivery instance.
            lock ("0")
            {
                try
                {
                    // The folder read here is handed to GetDocumentToDeliver as its working
                    // folder.
                    string temporallyFolder = (string)_config.GetValue("Saci", "AppSettings", "temporally");
                    Guid guid;

                    // A null or empty id gets a fresh random Guid. Any other text must parse as a
                    // Guid, and a malformed value throws FormatException, which lands in the catch
                    // below.
                    if (string.IsNullOrEmpty(guidDocument))
                    {
                        guid = Guid.NewGuid();
                    }
                    else
                    {
                        guid = new Guid(guidDocument);
                    }

                    // SessionLoad receives this method's MethodBase so it authorizes against
                    // DeliverFTP's own Feature attribute. Any failure there comes back as an
                    // ExceptionDSL with code 12401.
                    ObSession session = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                    FileService fileService = new FileService(guid, session.ControlTagSaci.GuidDSL, documents.ToList());

                    // One FileData is built for the requested types and is sent as it is, without
                    // Base64 conversion.
                    FileData FileData = fileService.GetDocumentToDeliver(temporallyFolder, fixSettings, templateInfo, guidSession);

                    new FtpService().Deliver(FileData,
                            connectionSettings
                            );
                }
                catch (Exception ex)
                {
                    // Parsing, session, document-building and transfer failures all end here.
                    // GetCurrentMethod().Name inside the catch still resolves to DeliverFTP.
                    DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
                }
            }
        }

        /// <summary>
        /// Delivers the mail.
        /// </summary>
        /// <param name="guidSession">The GUID session.</param>
        /// <param name="guidDocument">The GUID document, to transform in GUID object.</param>
        /// <param name="documents">The documents type.</param>
        /// <param name="templateInfo">The template information.</param>
        /// <param name="fixSettings">The fix settings.</param>
        /// <param name="mailDocument">The mail document.</param>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void DeliverMail(string guidSession,
            string guidDocument,
            DocumentType[] documents,
            TemplateInfo templateInfo,
            FixSettings fixSettings,
            MailDocument mailDocument)
        {
            // A blank output name falls back to the document id, so a null or empty guidDocument
            // leaves it blank. This runs outside the try, so a null templateInfo throws
            // NullReferenceException straight to the caller instead of reaching HandleError.
            if (string.IsNullOrWhiteSpace(templateInfo.OutputFileName))
            {
                templateInfo.OutputFileName = guidDocument;
            }

            // Serialized with the other methods that lock on the "0" literal.
            lock ("0")
            {
                try
                {
                    string temporallyFolder = (string)_config.GetValue("Saci", "AppSettings", "temporally");

                    // GuidHandler.GetGuid replaces the inline empty-or-parse check used in
                    // DeliverFTP, so its handling of empty input decides the Guid.
                    Guid guid = GuidHandler.GetGuid(guidDocument);

                    ObSession session = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                    FileService fileService = new FileService(guid, session.ControlTagSaci.GuidDSL, documents.ToList());

                    FileData FileData = fileService.GetDocumentToDeliver(temporallyFolder, fixSettings, templateInfo, guidSession);

                    // MailService receives the single built file together with the mail document.
                    new MailService().Deliver(FileData,
                        mailDocument);
                }
                catch (Exception ex)
                {
                    DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
                }
            }
        }

        /// <summary>
        /// Works like DeliverMail, except that FileService returns a list of files shaped by
        /// compressedType, and all of them go to MailService as one array.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void DeliverMail2(string guidSession,
            string guidDocument,
            DocumentType[] documents,
            TemplateInfo templateInfo,
            FixSettings fixSettings,
            MailDocument mailDocument, 
            int compressedType)
        {
            // Same blank-name fallback as DeliverMail, applied before the lock and outside the
            // try.
            if (string.IsNullOrWhiteSpace(templateInfo.OutputFileName))
            {
                templateInfo.OutputFileName = guidDocument;
            }

            lock ("0")
            {
                try
                {
                    string temporallyFolder = (string)_config.GetValue("Saci", "AppSettings", "temporally");

                    Guid guid = GuidHandler.GetGuid(guidDocument);

                    ObSession session = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                    FileService fileService = new FileService(guid, session.ControlTagSaci.GuidDSL, documents.ToList());

                    // compressedType is passed through unchanged. How it shapes the list is
                    // decided by FileService.
                    List<FileData> FileData = fileService.GetDocumentsToDeliver(temporallyFolder, fixSettings, templateInfo, guidSession, compressedType);

                    new MailService().Deliver(
                        FileData.ToArray(),
                        mailDocument
                        );
                }
                catch (Exception ex)
                {
                    DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
                }
            }
        }

        /// <summary>
        /// Delivers the file.
        /// </summary>
        /// <param name="guidSession">The GUID session.</param>
        /// <param name="guidDocument">The GUID document.</param>
        /// <param name="documents">The documents.</param>
        /// <param name="templateInfo">The template information.</param>
        /// <param name="fixSettings">The fix settings.</param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public FileData DeliverFile(string guidSession,
            string guidDocument,
            DocumentType[] documents,
            TemplateInfo templateInfo,
            FixSettings fixSettings)
        {
            // The blank-name fallback runs before the lock, so a null templateInfo throws straight
            // to the caller.
            if (string.IsNullOrWhiteSpace(templateInfo.OutputFileName))
            {
                templateInfo.OutputFileName = guidDocument;
            }

            // Starting with an empty FileData means that, if HandleError returns instead of
            // throwing, the caller gets this empty object rather than null.
            FileData fileData = new FileData();

            lock ("0")
            {
                try
                {
                    string temporallyFolder = (string)_config.GetValue("Saci", "AppSettings", "temporally");
                    Guid guid;

                    // A null or empty id gets a new Guid; otherwise a malformed id throws and is
                    // handled below.
                    if (string.IsNullOrEmpty(guidDocument))
                    {
                        guid = Guid.NewGuid();
                    }
                    else
                    {
                        guid = new Guid(guidDocument);
                    }

                    // Authorization uses DeliverFile's own Feature attribute.
                    ObSession session = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                    FileService fileService = new FileService(guid, session.ControlTagSaci.GuidDSL, documents.ToList());

                    fileData = fileService.GetDocumentToDeliver(temporallyFolder, fixSettings, templateInfo, guidSession);

                    // The raw bytes are converted to Base64 text and then cleared, so only the
                    // text form is returned. For example, 3 bytes become 4 characters. A null
                    // FileContent makes ToBase64String throw ArgumentNullException, which is
                    // caught below.
                    fileData.FileContentB64 = Convert.ToBase64String(fileData.FileContent);
                    fileData.FileContent = null;
                }
                catch (Exception ex)
                {
                    DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
                }

                // Returning inside the lock releases it as the method exits.
                return fileData;
            }
        }


        /// <summary>
        /// Delivers the file.
        /// </summary>
        /// <param name="guidSession">The GUID session.</param>
        /// <param name="guidDocument">The GUID document.</param>
        /// <param name="documents">The documents.</param>
        /// <param name="templateInfo">The template information.</param>
        /// <param name="fixSettings">The fix settings.</param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public List<FileData> DeliverFiles(string guidSession,
            string guidDocument,
            DocumentType[] documents,
            TemplateInfo templateInfo,
            FixSettings fixSettings,
            int compressedType)
        {
            if (string.IsNullOrWhiteSpace(templateInfo.OutputFileName))
            {
                templateInfo.OutputFileName = guidDocument;
            }

            // Starts as null, so a handled failure returns null, not an empty list.
            List<FileData> fileDatas = null;

            lock ("0")
            {
                try
                {
                    string temporallyFolder = (string)_config.GetValue("Saci", "AppSettings", "temporally");
                    Guid guid;

                    if (string.IsNullOrEmpty(guidDocument))
                    {
                        guid = Guid.NewGuid();
                    }
                    else
                    {
                        guid = new Guid(guidDocument);
                    }

                    ObSession session = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                    FileService fileService = new FileService(guid, session.ControlTagSaci.GuidDSL, documents.ToList());

                    // compressedType decides how the requested documents are split or packed into
                    // the returned list.
                    fileDatas = fileService.GetDocumentsToDeliver(temporallyFolder, fixSettings, templateInfo, guidSession, compressedType);

                    // Each element is converted in place from raw bytes to Base64 text, and its
                    // byte array is dropped. The first element with null content stops the loop
                    // with an exception.
                    for (int i = 0; i < fileDatas.Count; i++)
                    {
                        fileDatas[i].FileContentB64 = Convert.ToBase64String(fileDatas[i].FileContent);
                        fileDatas[i].FileContent = null;
                    }
                }
                catch (Exception ex)
                {
                    DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
                }

                return fileDatas;
            }
        }

        /// <summary>
        /// Delivers the file streaming.
        /// </summary>
        /// <param name="guidSession">The GUID session.</param>
        /// <param name="guidDocument">The GUID document.</param>
        /// <param name="documents">The documents.</param>
        /// <param name="templateInfo">The template information.</param>
        /// <param name="fixSettings">The fix settings.</param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public Stream DeliverFileStreaming(string guidSession,
            string guidDocument,
            DocumentType[] documents,
            TemplateInfo templateInfo,
            FixSettings fixSettings)
        {
            if (string.IsNullOrWhiteSpace(templateInfo.OutputFileName))
            {
                templateInfo.OutputFileName = guidDocument;
            }

            // Serialized with the other "0"-locked delivery methods.
            FileData fileData = new FileData();

            lock ("0")
            {
                // Stays null if anything below fails and HandleError returns.
                Stream stream = null;

                try
                {
                    string temporallyFolder = (string)_config.GetValue("Saci", "AppSettings", "temporally");
                    // The random Guid is kept only when guidDocument is null or empty.
                    Guid guid = Guid.NewGuid();

                    if (!string.IsNullOrEmpty(guidDocument))
                        guid = new Guid(guidDocument);

                    ObSession session = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                    FileService fileService = new FileService(guid, session.ControlTagSaci.GuidDSL, documents.ToList());

                    // The MemoryStream starts at position 0 over the generated bytes, so the
                    // caller reads from the beginning. A null FileContent throws
                    // ArgumentNullException into the catch.
                    stream = new System.IO.MemoryStream(fileService.GetDocumentToDeliver(temporallyFolder, fixSettings, templateInfo, guidSession).FileContent); 
                }
                catch (Exception ex)
                {
                    DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
                }

                return stream;
            }

        }

        /// <summary>
        /// Delivers the file URL.
        /// </summary>
        /// <param name="guidSession">The GUID session.</param>
        /// <param name="guidDocument">The GUID document.</param>
        /// <param name="documents">The documents.</param>
        /// <param name="templateInfo">The template information.</param>
        /// <param name="fixSettings">The fix settings.</param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string DeliverFileUrl(string guidSession,
            string guidDocument,
            DocumentType[] documents,
            TemplateInfo templateInfo,
            FixSettings fixSettings)
        {
            // This blank-name default is overwritten by the tick-based name set later inside the
            // try.
            if (string.IsNullOrWhiteSpace(templateInfo.OutputFileName))
            {
                templateInfo.OutputFileName = guidDocument;
            }

            string uri = string.Empty;

            // The lock object is the string held in uri at this point, not the "0" literal, so
            // these calls are not serialized against the other delivery methods.
            lock (uri)
            {
                try
                {
                    string temporallyFolder = (string)_config.GetValue("Saci", "AppSettings", "temporally");
                    // The HTTP port comes from a separate Config instance, not from _config.
                    string port = new ConfigurationManagement.Config(false).GetValueToString("ConfigurationClient", "SaciClient", "SaciHttpPort");
                    string temporallyUri = (string)_config.GetValue("Saci", "AppSettings", "temporallyUri");
                    // The "[port]" placeholder is swapped for the configured port. For example, a
                    // template "x:[port]/tmp/" with port 8080 becomes "x:8080/tmp/".
                    temporallyUri = temporallyUri.Replace("[port]", port);

                    Guid guid;

                    if (string.IsNullOrEmpty(guidDocument))
                    {
                        guid = Guid.NewGuid();
                    }
                    else
                    {
                        guid = new Guid(guidDocument);
                    }

                    ObSession session = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());
                    FileService fileService = new FileService(guid, session.ControlTagSaci.GuidDSL, documents.ToList());
                    // The output name becomes the current DateTime ticks. Ticks are non-negative,
                    // so the name is plain digits such as 638000000000000000.
                    templateInfo.OutputFileName = DateTime.Now.Ticks.ToString().Replace("-", "");
                    FileData fileData = fileService.GetDocumentToDeliver(temporallyFolder, fixSettings, templateInfo, guidSession);

                    // With no file or no content, uri stays empty and nothing is written.
                    if (fileData != null && fileData.FileContent != null)
                    {
                        // An existing file with the same name is left untouched, and its URL is
                        // still returned.
                        if (!File.Exists(Path.Combine(temporallyFolder, fileData.FileName)))
                        {
                            File.WriteAllBytes(Path.Combine(temporallyFolder, fileData.FileName), fileData.FileContent);
                        }

                        // Uri requires temporallyUri to form an absolute URI; otherwise
                        // UriFormatException is handled below. AbsoluteUri returns the escaped
                        // form.
                        uri = new Uri(temporallyUri + fileData.FileName).AbsoluteUri;
                    }

                }
                catch (Exception ex)
                {
                    DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
                }

                return uri;
            }
        }

        /// <summary>
        /// Sends a mail built entirely from mailDocument, with no document generation and no
        /// session load. It still authorizes the session against this method's Feature attribute
        /// first.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public void DeliverMailBase(string guidSession, MailDocument mailDocument)
        {
            lock ("0")
            {
                try
                {
                    // Reflection reads the GUID from this method's Feature attribute; Authorize
                    // then checks the session against that feature.
                    string featureString = GuidFeatureAttribute.Get(MethodInfo.GetCurrentMethod().GetCustomAttributes(typeof(FeatureAttribute), true));
                    SecurityServicesClient securityService = new SecurityServicesClient();
                    securityService.Authorize(guidSession, new Guid(featureString));

                    // The false argument is passed through to MailService.Deliver as it stands.
                    new MailService().Deliver(mailDocument, false);
                }
                catch (Exception ex)
                {
                    DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
                }
            }
        }

        /// <summary>
        /// Gets the mail configuration.
        /// </summary>
        /// <param name="guidSession">The GUID session.</param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public List<MailConfigsMailConfig> GetMailConfig(string guidSession)
        {
            // Stays null when authorization or loading fails and HandleError returns.
            List<MailConfigsMailConfig> conFound = null;

            try
            {
                string featureString = GuidFeatureAttribute.Get(MethodInfo.GetCurrentMethod().GetCustomAttributes(typeof(FeatureAttribute), true));
                SecurityServicesClient securityService = new SecurityServicesClient();
                // Authorization happens before any configuration is read, so a refused session
                // never reaches the cache.
                securityService.Authorize(guidSession, new Guid(featureString));

                conFound = new Utilities.MailConfigSettings().GetConfigurationFromCache();
                // Entries are sorted by mailService, then by servername. OrderBy is stable, so
                // entries equal on both keys keep their cache order.
                conFound = conFound.OrderBy(x => x.mailService).ThenBy(n => n.servername).ToList();
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return conFound;
        }

        /// <summary>
        /// Saves the mail configuration (in two parts, part one is common config, part two is the specific of the provider).
        /// </summary>
        /// <param name="guidSession">The GUID session.</param>
        /// <param name="conToSave">The con to save.</param>
        /// <param name="saveType">Type of the save.</param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public bool SaveMailConfig(string guidSession, MailConfigsMailConfig conToSave, SaveType saveType)
        {
            try
            {
                string featureString = GuidFeatureAttribute.Get(MethodInfo.GetCurrentMethod().GetCustomAttributes(typeof(FeatureAttribute), true));
                SecurityServicesClient securityService = new SecurityServicesClient();
                securityService.Authorize(guidSession, new Guid(featureString));

                // The save result is returned as it is. After a handled failure the method returns
                // false, so false covers both a refused save and an error.
                return new Utilities.MailConfigSettings().SaveProvider(conToSave, saveType);
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            return false;
        }

        /// <summary>
        /// Views the file explorer.
        /// </summary>
        /// <param name="guidSession">The GUID session.</param>
        /// <param name="guidDocument">The GUID document.</param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string ViewFileExplorer(string guidSession, string guidDocument)
        {
            // Returned empty when the document exists but its body cannot be turned into a
            // Document.
            string uri = string.Empty;

            try
            {
                string temporallyFolder = (string)_config.GetValue("Saci", "AppSettings", "temporally");
                string port = new ConfigurationManagement.Config(false).GetValueToString("ConfigurationClient", "SaciClient", "SaciHttpPort");
                string temporallyUri = (string)_config.GetValue("Saci", "AppSettings", "temporallyUri");
                temporallyUri = temporallyUri.Replace("[port]", port);

                Guid guid;

                if (string.IsNullOrEmpty(guidDocument))
                {
                    guid = Guid.NewGuid();
                }
                else
                {
                    guid = new Guid(guidDocument);
                }

                // The loaded session supplies both GuidDSL, used for Lucene, and its own Guid,
                // used for the other storage.
                ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                Metadata metaDocument = new Metadata();

                // With Lucene storage, metadata is read by document Guid within the DSL. Otherwise
                // DigitalStorage fetches it through the session Guid.
                if (StorageTypeList.getActualStorageName(obSession.ControlTagSaci.GuidDSL, STR_COMPANY, false).Equals("Lucene"))
                {
                    MetadataDocument md = new DigitalStorage.Documents.DocumentMetaData(guid, obSession.ControlTagSaci.GuidDSL);
                    metaDocument = md.GetMetadata();
                }
                else
                {
                    metaDocument = new DigitalStorage.DigitalStorage().GetMetadata(obSession.Guid, guid.ToString());
                }

                if (metaDocument != null)
                {
                    // A serialize and deserialize round trip converts the stored Document object
                    // into a DSLCommon.Document.
                    DSLCommon.Document documentMeta = Serializer.DeserializeObject<DSLCommon.Document>(Serializer.SerializeObject(metaDocument.Document));
                    
                    if (documentMeta != null)
                    {
                        // The file name is the caller's id text plus the lowercased type name. For
                        // example, a Pdf type gives "<guidDocument>.pdf"; with an empty
                        // guidDocument the name is just ".pdf".
                        string fileName = guidDocument + "." + documentMeta.Type.ToString().ToLower();
                        Byte[] bytes = null;

                        // Metadata of type Other holds the body as a Base64 string, which is
                        // decoded to raw bytes. For every other type, the serialized body text is
                        // saved as UTF-8.
                        if (metaDocument.Type == MetadataType.Other)
                        {
                            bytes = Convert.FromBase64String(Serializer.DeserializeObject<string>(Serializer.SerializeObject(documentMeta.Body)));
                        }
                        else
                        {
                            string xmlStringBase64 = Serializer.SerializeObject(documentMeta.Body);
                            bytes = new System.Text.UTF8Encoding().GetBytes(xmlStringBase64);
                        }

                        // WriteAllBytes overwrites any existing file with this name.
                        File.WriteAllBytes(Path.Combine(temporallyFolder, fileName), bytes);
                        uri = string.Format(temporallyUri + "{0}", fileName);
                    }
                }
                else
                {
                    // A missing document raises error code 12102. The catch below passes it to
                    // HandleError.
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12102").SaciMessage, "12102", new Exception("12102"));
                }
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }

            return uri;
        }

        /// <summary>
        /// Gets the PDF.
        /// </summary>
        /// <param name="guidSession">The GUID session.</param>
        /// <param name="guidDocument">The GUID document.</param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string GetPDF(string guidSession, string guidDocument)
        {
            string uri = string.Empty;

            try
            {
                string temporallyFolder = (string)_config.GetValue("Saci", "AppSettings", "temporally");
                string port = new ConfigurationManagement.Config(false).GetValueToString("ConfigurationClient", "SaciClient", "SaciHttpPort");
                string temporallyUri = (string)_config.GetValue("Saci", "AppSettings", "temporallyUri");
                temporallyUri = temporallyUri.Replace("[port]", port);

                // The document id is parsed here before the session is loaded. In the Lucene
                // branch it is only used to build the first DocumentMetaData lookup.
                Guid guid = DSLCommon.Utilities.GuidHandler.GetGuid(guidDocument);

                ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                // Only true once a stored PDF has been written. Otherwise the fallback below
                // generates one.
                bool success = false;

                // Failures in this lookup are only logged, so they turn into the generation
                // fallback instead of ending the call.
                try
                {
                    IDigitalStorage DSLService = new DigitalStorage.DigitalStorage();

                    Metadata metaDocument = new Metadata();

                    if (StorageTypeList.getActualStorageName(obSession.ControlTagSaci.GuidDSL, STR_COMPANY, false).Equals("Lucene"))
                    {
                        // The search finds documents of type Other whose guidReference is this
                        // document. The first result row is used to locate the stored PDF.
                        QueryViewerRows docs = DSLService.SearchDocument(obSession.ControlTagSaci.GuidDSL, "\"guidReference:" + guidDocument + "\" \"type:Other\"");

                        if (docs.rows.Count() > 0)
                        {
                            // The first hit's metadata supplies the GuidDocument of the
                            // referencing document, and that document's metadata is then loaded.
                            MetadataDocument md = new DigitalStorage.Documents.DocumentMetaData(new Guid((new DigitalStorage.Documents.DocumentMetaData(guid, obSession.ControlTagSaci.GuidDSL)).GetMetadata(docs.rows.First()).GuidDocument), obSession.ControlTagSaci.GuidDSL);
                            metaDocument = (md.GetMetadata());
                        }
                        
                        if (metaDocument != null)
                        {
                            DSLCommon.Document documentMeta = Serializer.DeserializeObject<DSLCommon.Document>(Serializer.SerializeObject(metaDocument.Document));
                            // Only a PDF body is accepted. Any other type leaves success false so
                            // the PDF is generated instead.
                            if (documentMeta != null && documentMeta.Type == DocumentType.Pdf)
                            {
                                string fileName = guidDocument + "." + documentMeta.Type.ToString().ToLower();
                                Byte[] bytes = null;

                                bytes = Convert.FromBase64String(Serializer.DeserializeObject<string>(Serializer.SerializeObject(documentMeta.Body)));

                                File.WriteAllBytes(Path.Combine(temporallyFolder, fileName), bytes);
                                uri = string.Format(temporallyUri + "{0}", fileName);

                                success = true;
                            }
                        }
                    }
                    else
                    {
                        // Without Lucene, the document's references are listed through the
                        // session.
                        List<MetadataDocumentRef> DocumentRefs = DSLService.GetDocumentRefs(guidSession, guidDocument);

                        if (DocumentRefs.Count > 0)
                        {
                            // The first reference is the default target.
                            string guidPDFAcknowledgment = DocumentRefs[0].Guid.ToString();

                            IDigitalStorage DigitalStorageService = new DigitalStorage.DigitalStorage();
                            foreach (var ref1 in DocumentRefs)
                            {
                                // The loop does not stop at a match, so the last reference whose
                                // comment contains either marker wins. For example, with refs A
                                // (no marker), B ("PDF Comprobante") and C ("Declaracion PDF"), C
                                // is chosen. A null Comment throws and is logged by the inner
                                // catch.
                                if (ref1.Comment.Contains("Declaracion PDF") || ref1.Comment.Contains("PDF Comprobante"))
                                    guidPDFAcknowledgment = ref1.Guid;
                            }
                            metaDocument = DigitalStorageService.GetMetadata(obSession.Guid, guidPDFAcknowledgment.ToString());
                        }

                        if (metaDocument != null)
                        {
                            DSLCommon.Document documentMeta = Serializer.DeserializeObject<DSLCommon.Document>(Serializer.SerializeObject(metaDocument.Document));
                            if (documentMeta != null && documentMeta.Type == DocumentType.Pdf)
                            {
                                string fileName = guidDocument + "." + documentMeta.Type.ToString().ToLower();
                                Byte[] bytes = null;

                                bytes = Convert.FromBase64String(Serializer.DeserializeObject<string>(Serializer.SerializeObject(documentMeta.Body)));

                                File.WriteAllBytes(Path.Combine(temporallyFolder, fileName), bytes);
                                uri = string.Format(temporallyUri + "{0}", fileName);

                                success = true;
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                    success = false;
                }

                try
                {
                    // Builds a default template for a PDF comprobante and generates the file
                    // through DeliverFileUrl. That method authorizes again with its own Feature
                    // attribute and writes the file under a tick-based name.
                    if (!success)
                    {
                        TemplateInfo temInfo = new TemplateInfo();
                        FixSettings ffSettings = new FixSettings();
                        DocumentType[] document = { DocumentType.Pdf };

                        temInfo.CompanyName = obSession.Company;
                        temInfo.Folio = "";
                        temInfo.ImagenCBB = "";
                        temInfo.IsCanceled = temInfo.IsPreview = false;
                        temInfo.IsCopy = false;
                        temInfo.Serie = "";
                        temInfo.TipoDocumento = 0;
                        temInfo.TipoDocumentoFDD = TipoDocumentoFDD.Comprobante;
                        temInfo.OutputFileName = "";
                        temInfo.TemplateFileName = "";

                        ffSettings.Namespaces = "";
                        ffSettings.SchemaLocations = "";
                        ffSettings.ApplyFixes = false;
                        ffSettings.RemoveBlanks = false;

                        // The session's own Guid is passed on, not the caller's guidSession text.
                        uri = DeliverFileUrl(obSession.Guid, guidDocument, document, temInfo, ffSettings);
                    }
                }
                catch (Exception ex)
                {
                    // A failed generation is only logged, and uri keeps its value, which is empty
                    // unless DeliverFileUrl returned one.
                    DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                }
            }
            catch (Exception ex)
            {
                // Errors from reading the configuration, parsing the id or loading the session
                // reach this handler.
                DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }

            return uri;
        }

        /// <summary>
        /// Sets the file explorer.
        /// </summary>
        /// <param name="guidSession">The GUID session.</param>
        /// <param name="guidDocument">The GUID document.</param>
        /// <param name="pathFile">The path file.</param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string SetFileExplorer(string guidSession, string guidDocument, string pathFile)
        {
            // Returned empty when the source file is missing and HandleError returns.
            string uri = string.Empty;

            try
            {
                string temporallyFolder = (string)_config.GetValue("Saci", "AppSettings", "temporally");
                string port = new ConfigurationManagement.Config(false).GetValueToString("ConfigurationClient", "SaciClient", "SaciHttpPort");
                string temporallyUri = (string)_config.GetValue("Saci", "AppSettings", "temporallyUri");
                temporallyUri = temporallyUri.Replace("[port]", port);

                Guid guid;

                if (string.IsNullOrEmpty(guidDocument))
                {
                    guid = Guid.NewGuid();
                }
                else
                {
                    guid = new Guid(guidDocument);
                }

                // The session is discarded. The call is kept for its authorization check and its
                // 12401 error on failure.
                SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                // pathFile is read from the server's own file system.
                if (File.Exists(pathFile))
                {
                    FileInfo fi = new FileInfo(pathFile);
                    // The copy is named by the Guid plus the source extension in lower case. For
                    // example, Report.PDF becomes "<guid>.pdf".
                    string fileName = guid.ToString() + fi.Extension.ToLower();
                    byte[] bytes = System.IO.File.ReadAllBytes(pathFile);
                    File.WriteAllBytes(Path.Combine(temporallyFolder, fileName), bytes);
                    uri = string.Format(temporallyUri + "{0}", fileName);
                }
                else
                {
                    // A missing source file raises error code 12102, which is handled below.
                    throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12102").SaciMessage, "12102", new Exception("12102"));
                }
            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }

            return uri;
        }

        /// <summary>
        /// Exports the documents.
        /// </summary>
        /// <param name="guidSession">The GUID session.</param>
        /// <param name="guidDocuments">The GUID documents.</param>
        /// <returns></returns>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string ExportDocuments(string guidSession, List<string> guidDocuments)
        {
            string uri = string.Empty;

            try
            {
                string temporallyFolder = (string)_config.GetValue("Saci", "AppSettings", "temporally");
                string port = new ConfigurationManagement.Config(false).GetValueToString("ConfigurationClient", "SaciClient", "SaciHttpPort");
                string temporallyUri = (string)_config.GetValue("Saci", "AppSettings", "temporallyUri");
                temporallyUri = temporallyUri.Replace("[port]", port);

                List<DSLCommon.Utilities.FileData> filesData = new List<DSLCommon.Utilities.FileData>();

                ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                // Option 0 adds only each document's own file, so nothing extra is queued for a
                // second pass.
                filesData.AddRange(getListToDeliver(obSession.ControlTagSaci.GuidDSL, guidDocuments, 0));

                // The zip is saved under a bare Guid name with no extension.
                string fileName = System.Guid.NewGuid().ToString();

                // When no document resolved to a file, nothing is written and the URL stays empty.
                if (filesData.Count() > 0)
                {
                    // FileService.GetZip packs every collected file into one byte array.
                    byte[] FileData = FileService.GetZip(filesData);
                    File.WriteAllBytes(Path.Combine(temporallyFolder, fileName), FileData);
                    uri = string.Format(temporallyUri + "{0}", fileName);
                }

            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }

            return uri;
        }

        /// <summary>
        /// Zips the documents selected by guidDocuments, with option choosing which related
        /// documents are included (see getListToDeliver), and returns the URL of the saved zip.
        /// </summary>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public string GetDocumentsSelectedDoctosDigitales(string guidSession, List<string> guidDocuments, int option)
        {
            string uri = string.Empty;

            try
            {
                string temporallyFolder = (string)_config.GetValue("Saci", "AppSettings", "temporally");
                string port = new ConfigurationManagement.Config(false).GetValueToString("ConfigurationClient", "SaciClient", "SaciHttpPort");
                string temporallyUri = (string)_config.GetValue("Saci", "AppSettings", "temporallyUri");
                temporallyUri = temporallyUri.Replace("[port]", port);

                List<DSLCommon.Utilities.FileData> filesData = new List<DSLCommon.Utilities.FileData>();

                ObSession obSession = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                filesData.AddRange(getListToDeliver(obSession.ControlTagSaci.GuidDSL, guidDocuments, option));

                // The name is today's date as yyyyMMdd, then "_DoctosDigitales_", then a Guid as
                // 32 hex digits without hyphens ("N" format).
                string fileName = DateTime.Now.ToString("yyyyMMdd")+"_DoctosDigitales_" + System.Guid.NewGuid().ToString("N");

                if (filesData.Count() > 0)
                {
                    byte[] FileData = FileService.GetZip(filesData);
                    File.WriteAllBytes(Path.Combine(temporallyFolder, fileName), FileData);
                    uri = string.Format(temporallyUri + "{0}", fileName);
                }

            }
            catch (Exception ex)
            {
                DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }

            return uri;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Resolves each id to its metadata and collects files according to option. Option 0 adds
        /// the document's own file. Options 1 and 3 queue the XmlAcknowledgmentGuid and
        /// PdfAcknowledgmentGuid of an AdditionalDoctoDigital element. Options 1 and 2 add the
        /// document's file and queue referencing documents when references are found. The queued
        /// ids are then resolved once more with option 0, so the recursion is only one level deep.
        /// </summary>
        private List<DSLCommon.Utilities.FileData> getListToDeliver(string guidDSL, List<string> guidList, int option)
        {
            IDigitalStorage DSLService = new DigitalStorage.DigitalStorage();
            List<DSLCommon.Utilities.FileData> filesData = new List<DSLCommon.Utilities.FileData>();
            List<string> moreDocs = new List<string>();

            // The storage kind is looked up once and reused for every id.
            string storageName = StorageTypeList.getActualStorageName(guidDSL, STR_COMPANY, false);
            foreach (string guidItem in guidList)
            {

                // Each id has its own try, so one bad or missing document is logged and the rest
                // are still processed.
                try
                {
                    // Null or empty ids are skipped silently. This also covers blank
                    // acknowledgment ids queued from AdditionalDoctoDigital.
                    if (!string.IsNullOrEmpty(guidItem))
                    {
                        DSLCommon.Metadata metaDocument = new Metadata();

                        metaDocument = getDocument(storageName, DSLService, guidDSL, guidItem);

                        if (metaDocument != null)
                        {

                            if (metaDocument.MetadataApp.Any != null)
                            {
                                // With option 3 alone, the document's own file is never added;
                                // only its acknowledgments are collected on the second pass.
                                if (option == 3 || option == 1)
                                {
                                    var additionalDocuments = Array.Find(metaDocument.MetadataApp.Any, el => el.Name == "AdditionalDoctoDigital");
                                    if (additionalDocuments != null)
                                    {
                                        // The XML element is round-tripped through the serializer
                                        // to read it as an AdditionalDoctoDigital.
                                        AdditionalDoctoDigital aditionalDoc = Serializer.DeserializeObject<AdditionalDoctoDigital>(Serializer.SerializeObject(additionalDocuments));
                                        if (aditionalDoc != null)
                                        {
                                            moreDocs.Add(aditionalDoc.XmlAcknowledgmentGuid);
                                            moreDocs.Add(aditionalDoc.PdfAcknowledgmentGuid);
                                        }
                                    }
                                }
                            }
                            if (metaDocument.MetadataApp.Any != null)
                            {
                                // Option 1 runs both this block and the acknowledgment block. For
                                // example, a document with acknowledgments and one Lucene hit
                                // yields its own file plus three queued ids.
                                if (option == 2 || option == 1)
                                {
                                    if (storageName == "Lucene")
                                    {
                                        // Same guidReference and type:Other search as in GetPDF.
                                        QueryViewerRows docs = DSLService.SearchDocument(guidDSL, "\"guidReference:" + guidItem + "\" \"type:Other\"");
                                        if (docs.rows.Count() > 0) 
                                        {
                                            filesData.Add(createFileData(metaDocument));
                                            // The queued id is the first row's file name without
                                            // its extension.
                                            moreDocs.Add(System.IO.Path.GetFileNameWithoutExtension(docs.rows.First()));
                                        }
                                    } 
                                    else
                                    {
                                        List<DSLCommon.MetadataDocumentRef> DocumentRefs = new DigitalStorage.DigitalStorage().GetDocumentRefsWOSession(guidDSL, guidItem);

                                        if (DocumentRefs.Count > 0)
                                        {
                                            // The document's own file is added once for every
                                            // matching reference, so two "Declaracion PDF"
                                            // references add it twice.
                                            foreach (var ref1 in DocumentRefs)
                                            {
                                                if (ref1.Comment.Contains("Declaracion PDF"))
                                                {
                                                    moreDocs.Add(ref1.Guid);
                                                    filesData.Add(createFileData(metaDocument));
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Only option 0 adds the file unconditionally. Options 1 and 2 add it
                            // only when a reference was found.
                            if (option == 0)
                            {
                                filesData.Add(createFileData(metaDocument));
                            }

                        }
                        else
                        {
                            // Missing metadata is logged with code 12102 instead of thrown, and
                            // the loop goes on.
                            DSLErrorHandler.WriteError(new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12102").SaciMessage, "12102", new Exception("12102")), MethodInfo.GetCurrentMethod().Name);
                        }
                    }
                }
                catch (Exception ex)
                {
                    DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                }
            }

            // Queued ids are resolved with option 0, which never queues more ids, so this
            // recursion stops after one level.
            if (moreDocs.Count() > 0)
            {
                filesData.AddRange(getListToDeliver(guidDSL, moreDocs, 0));
            }

            return filesData;
        }

        /// <summary>
        /// Loads metadata for one document without a session. With Lucene it reads by document
        /// Guid; otherwise it reads the metadata and then rebuilds MetadataApp from the app
        /// metadata of type Other.
        /// </summary>
        private static Metadata getDocument(string storageName, IDigitalStorage dslService, string guidDSL, string guidDocument)
        {
            Metadata metaDocument;
            if (storageName.Equals("Lucene"))
            {
                // new Guid throws FormatException on a malformed id. The caller's per-item catch
                // handles it.
                MetadataDocument md = new DigitalStorage.Documents.DocumentMetaData(new Guid(guidDocument), guidDSL);
                metaDocument = md.GetMetadata();
            }
            else 
            {
                metaDocument = dslService.GetMetadataWOSession(guidDSL, guidDocument);

                // MetadataApp is replaced by a fresh object, so only the Other app metadata
                // fetched next is kept.
                metaDocument.MetadataApp = new MetadataMetadataApp();
                string metaDocAppString = dslService.GetMetadataAppWOSession(guidDSL, guidDocument, MetadataAppType.Other);
                if (!string.IsNullOrWhiteSpace(metaDocAppString))
                {
                    // A one-slot array is made before parsing. If parsing fails, Any keeps a
                    // single null entry.
                    metaDocument.MetadataApp.Any = new System.Xml.XmlElement[1];
                    try
                    {
                        metaDocument.MetadataApp.Any[0] = Serializer.GetXMLElement(metaDocAppString);
                    }
                    catch (Exception ex)
                    {
                        // A parse failure is only logged, with code 12102, and the metadata is
                        // still returned.
                        DSLErrorHandler.WriteError(new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12102").SaciMessage, "12102", ex), MethodInfo.GetCurrentMethod().Name);
                    }
                }
            }
            return metaDocument;
        }

        /// <summary>
        /// Turns one metadata record into a named file, or returns null when the Document does not
        /// deserialize, or when an Email record has no AdditionalDoctoDigital FileName attribute.
        /// </summary>
        private FileData createFileData(Metadata metaDocument)
        {
            DSLCommon.Document documentMeta = Serializer.DeserializeObject<DSLCommon.Document>(Serializer.SerializeObject(metaDocument.Document));
            if (documentMeta != null)
            {
                string fileName = "";
                // The AdditionalDoctoDigital element is looked up first because it supplies the
                // name of an Email record.
                var additionalDocuments = metaDocument.MetadataApp != null && metaDocument.MetadataApp.Any != null
                    ? Array.Find(metaDocument.MetadataApp.Any, el => el.Name == "AdditionalDoctoDigital")
                    : null;
                if (metaDocument.Type != MetadataType.Email)
                {
                    // Non-email files are named by GuidDocument plus the lowercased type. For
                    // example, a Pdf type gives "<GuidDocument>.pdf".
                    fileName = metaDocument.GuidDocument + "." + documentMeta.Type.ToString().ToLower();
                }
                else
                {
                    if(metaDocument.MetadataApp != null && metaDocument.MetadataApp.Any != null && additionalDocuments != null && additionalDocuments.GetAttribute("FileName") != null)
                    {
                        // Email records take their name from the element's FileName attribute.
                        fileName = additionalDocuments.GetAttribute("FileName");
                    } else
                    {
                        return null;
                    }
                }

                Byte[] bytes = null;

                // Body decoding follows the same rule as ViewFileExplorer: Base64 for Other, and
                // UTF-8 serialized text otherwise.
                if (metaDocument.Type == MetadataType.Other)
                {
                    bytes = Convert.FromBase64String(Serializer.DeserializeObject<string>(Serializer.SerializeObject(documentMeta.Body)));
                }
                else
                {
                    string xmlStringBase64 = Serializer.SerializeObject(documentMeta.Body);
                    bytes = new System.Text.UTF8Encoding().GetBytes(xmlStringBase64);
                }

                return new DSLCommon.Utilities.FileData() { FileContent = bytes, FileName = fileName };
            }

            return null;
        }

        /// <summary>
        /// Fetches the stored ObSession for the session id from the session service, then
        /// authorizes that session against the Feature attribute of currentMethod. Loading comes
        /// first, so an unknown session fails before authorization runs.
        /// </summary>
        private ObSession SessionLoad(string guidSession, MethodBase currentMethod)
        {
            ObSession session = new ObSession();

            try
            {
                session = new SessionHandler().GetSession(_sessionService.GetValueObSession(new SaciEntities.Sessions.Session() { guid = guidSession }, "ObSession"));

                string featureString = GuidFeatureAttribute.Get(currentMethod.GetCustomAttributes(typeof(FeatureAttribute), true));
                SecurityServicesClient securityService = new SecurityServicesClient();
                // Authorize is given the caller's method feature, which is why each public method
                // passes its own MethodBase.
                securityService.Authorize(guidSession, new Guid(featureString));
            }
            catch (Exception ex)
            {
                // Every failure, whether loading, a missing attribute, a bad GUID or a refused
                // authorization, is rethrown as ExceptionDSL with code 12401 and the original
                // message appended. The new inner exception carries only that text, not the
                // original stack.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12401").SaciMessage + " : " + ex.Message, "12401", new Exception("12401 : " + ex.Message));
            }

            return session;
        }

        #endregion
    }
}
