/*
 * Exposes four Stream-returning service operations that each answer with a UTF-8 JSON body, plus a
 * path check used by one of them. UpdateDocument parses a multipart upload, wraps it as XML
 * metadata with a hash, updates the document record, writes the raw content, then reads back
 * metadata fields for the reply. BackupCompany and MergeCompanies start longer company-level work
 * and return a process guid; their failures are also written to a shared process dictionary keyed
 * by company, process kind and that guid. GetBackupType looks up a named zip under the configured
 * backups folder, but only after IsInsideFolder confirms the name stays inside it. Every operation
 * sets the HTTP content type and length on WebOperationContext before returning a MemoryStream
 * over the serialized body.
 */
#region USING
using DSLCommon;
using DSLCommon.ErrorHandling;
using AllaZa.CommonDC;
using AllaZa.CommonDC.ErrorHandling;
using AllaZa.Repository;
using AllaZa.Repository.Parameters;
using IStorageRestService;
using Newtonsoft.Json;
using TorvoTo.ConfigurationServices;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Web;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using p = DSLCommon.Parameters;
using ContentManager;
#endregion


namespace AllaZa
{

    public partial class Storage : IWebApiConfig
    {
        /// <summary>
        /// Actualiza un documento y su contenido
        /// </summary>
        /// <param name="guidempresa">Guid de la empresa</param>
        /// <param name="guiddoc">Guid del documento</param>
        /// <param name="tipodocumento">Tipo de documento</param>
        /// <param name="datatoupdate">Archivo multipart que contiene el documento a actualizar</param>
        /// <returns>Stream de la respuesta</returns>
        public System.IO.Stream UpdateDocument(string guidempresa, string guiddoc, string tipodocumento, System.IO.Stream datatoupdate)
        {
            // Returns a JSON tuple on success; a StorageException becomes a 400 with its details,
            // and any other exception becomes a 500 built by defaultException. The repository
            // calls below depend on the company connection string being set first.
            string response = string.Empty;
            string method = string.Empty;
            LoggerMessage<Storage>.loggerStart(System.Reflection.MethodBase.GetCurrentMethod().Name, "Inicia el servicio para actualizar un documento", this);
            try
            {
                // The guids and the type name are checked before any repository or parser is
                // built. invalidEnum also outputs the parsed MetadataType used by the switch
                // below.
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, System.Reflection.MethodBase.GetCurrentMethod().Name, this);
                ErrorHandlerService<Storage>.validGuidDocument(guiddoc, System.Reflection.MethodBase.GetCurrentMethod().Name, this);
                MetadataType typeDoc;
                ErrorHandlerService<Storage>.invalidEnum<MetadataType>(tipodocumento, System.Reflection.MethodBase.GetCurrentMethod().Name, this, out typeDoc);

                // Sets the company-specific connection string; the repositories created next for
                // guidempresa are built after this call.
                _connRepo.initConnStrCompany(guidempresa);
                MultipartParser parser = new MultipartParser(datatoupdate);
                ContentManager.IContentManager cmInstance = new ContentManager.ContentManager();
                DocumentRepository dr = new DocumentRepository(guidempresa);
                OutPutParameter currentDocType = null;
                // The pattern keeps only the leading run of letters. For example, "XML_INGRESO"
                // matches "XML", and "Binary" matches "Binary", which becomes "BINARY" after
                // ToUpper. If the result does not name a ContentManager.DocumentType member,
                // Enum.Parse throws and the request ends in the 500 handler.
                Regex regextypedoc = new Regex("([a-zA-Z]*)");
                Match matchtypedoc = regextypedoc.Match(tipodocumento);
                ContentManager.DocumentType docType = (ContentManager.DocumentType)Enum.Parse(typeof(ContentManager.DocumentType), matchtypedoc.Value.Trim().ToUpper());
                // This requires a successful parse with at least one part. Otherwise the else
                // branch throws a StorageException that is answered with a 400.
                if (parser != null && parser.Success && parser.MyContents != null && parser.MyContents.Count > 0)
                {
                    // Only the first multipart part is used; any further parts are ignored.
                    MyContent content = parser.MyContents.FirstOrDefault();
                    // lastModified is the current time converted to UTC and formatted as
                    // "yyyy-MM-dd HH:mm:ss". It is passed to the content store together with the
                    // content.
                    DateTime updateDate = System.DateTime.Now;
                    updateDate = updateDate.ToUniversalTime();
                    string lastModified = updateDate.ToString("yyyy-MM-dd HH:mm:ss");
                    // DOCUMENT-type content keeps its uploaded file name, and every other type is
                    // stored as "<guiddoc>.xml". This name is also recorded in the SourceFile
                    // element.
                    string filename = docType == ContentManager.DocumentType.DOCUMENT ? content.FileName : guiddoc + ".xml";

                    MetadataRepository mr = new MetadataRepository(guidempresa);
                    _storedProcOps = new StoredProcOperations(guidempresa);
                    currentDocType = dr.GetDocumentType(guiddoc);
                    DSLCommon.Metadata metadata = new DSLCommon.Metadata();
                    // The switch builds metadata.Document, a serialized DSLCommon.Document that
                    // wraps the content. Binary content is base64-encoded inside a <string>
                    // element, and every other type is cleaned text used as the XML body.
                    switch (typeDoc)
                    {
                        case MetadataType.Binary:
                            // The extension comes from filename, so for non-DOCUMENT types it is
                            // always ".xml".
                            string ext = Path.GetExtension(filename);                            
                            string dataBase64 = System.Convert.ToBase64String(content.Data);
                            DSLCommon.Document docBinary = new DSLCommon.Document();
                            docBinary.Body = Serializer.GetXMLElement("<string>" + dataBase64 + "</string>");
                            docBinary.Compressed = false;
                            // For ".pdf", ToUpper gives ".PDF" and Substring(1, 3) gives "PDF",
                            // which is then parsed as the document type. An empty extension makes
                            // Substring(1, -1) throw, which ends in the 500 handler.
                            docBinary.Type = (DSLCommon.DocumentType)Enum.Parse(typeof(DSLCommon.DocumentType), ext.Trim().ToUpper().Substring(1, ext.Length - 1));
                            metadata.Document = Serializer.GetXMLElement(Serializer.SerializeObject(docBinary));

                            //Creo un elemento que contendrá el nombre del archivo
                            XmlElement e = new XmlDocument().CreateElement("", "SourceFile", "");
                            // The file name goes into a SourceFile element with a Value attribute,
                            // which is the only element placed in MetadataApp.Any.
                            e.SetAttribute("Value", filename);
                            metadata.MetadataApp = new MetadataMetadataApp() { Any = new XmlElement[] { e } };                            
                            break;
                        case MetadataType.XML:
                        case MetadataType.XML_INGRESO:
                        case MetadataType.XML_EGRESO:
                        case MetadataType.XML_TRASLADO:
                        case MetadataType.XML_GENERICO:
                        case MetadataType.XML_ADDENDA:
                        case MetadataType.XML_NOMINA:
                        case MetadataType.XML_ACUSE:
                        case MetadataType.XML_PAGO:
                        case MetadataType.XML_AVISO_RETENCION:
                        case MetadataType.PDF_PAGO:
                        case MetadataType.XML_PORTE:
                        case MetadataType.XML_CARTAPORTE:
                        case MetadataType.XML_ESTADO_CUENTA_BANCARIO:
                        case MetadataType.XML_COMPROBANTE_ESTADO_CUENTA:
                            // Invalid characters are removed before the text is parsed into an
                            // XmlElement, because GetXMLElement has to read it as XML. PDF_PAGO is
                            // handled in this XML group as well.
                            string cdata = DSLCommon.Util.removeInvalidCharacters(content.StringData);
                            DSLCommon.Document docXml = new DSLCommon.Document()
                            {
                                Body = Serializer.GetXMLElement(cdata),
                                Compressed = false,
                                Type = DSLCommon.DocumentType.XML
                            };
                            metadata.Document = Serializer.GetXMLElement(Serializer.SerializeObject(docXml));
                            //Creo un elemento que contendrá el nombre del archivo
                            XmlElement f = new XmlDocument().CreateElement("", "SourceFile", "");
                            f.SetAttribute("Value", filename);
                            metadata.MetadataApp = new MetadataMetadataApp() { Any = new XmlElement[] { f } };
                            break;
                        default:
                            // Unlisted metadata types get the same XML handling as the listed
                            // group.
                            string cdata1 = DSLCommon.Util.removeInvalidCharacters(content.StringData);
                            DSLCommon.Document docXml1 = new DSLCommon.Document()
                            {
                                Body = Serializer.GetXMLElement(cdata1),
                                Compressed = false,
                                Type = DSLCommon.DocumentType.XML
                            };
                            metadata.Document = Serializer.GetXMLElement(Serializer.SerializeObject(docXml1));
                            //Creo un elemento que contendrá el nombre del archivo
                            XmlElement ef = new XmlDocument().CreateElement("", "SourceFile", "");
                            ef.SetAttribute("Value", filename);
                            metadata.MetadataApp = new MetadataMetadataApp() { Any = new XmlElement[] { ef } };
                            break;
                    }
                    string hash = string.Empty;
                    // The document is serialized and deserialized again so its Body can be read
                    // back as an object. The hash is taken over the serialized Body only, so the
                    // wrapper fields do not affect it.
                    DSLCommon.Document doc = Serializer.DeserializeObject<DSLCommon.Document>(Serializer.SerializeObject(metadata.Document));
                    hash = Util.GetHashCodeFromString(Serializer.SerializeObject(doc.Body));
                    metadata.Hash = hash;
                    // TimeStamp uses local time, while the lastModified value sent to the content
                    // store is UTC.
                    metadata.TimeStamp = System.DateTime.Now;
                    metadata.Type = typeDoc;
                    metadata.GuidDocument = guiddoc;
                    string tosend = Serializer.SerializeObject<DSLCommon.Metadata>(metadata);
                    DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerInfo(System.Reflection.MethodBase.GetCurrentMethod().Name,
                            string.Format("Actualizacion del documento con el guid: {0}", guiddoc), this);
                    // The metadata record is updated through the stored procedure before the
                    // content is written. If UpdDocument throws, no content is written.
                    StoredProcOperations ops = new StoredProcOperations(guidempresa);
                    //Stored procedure para actualizar el documento
                    ops.UpdDocument(tosend, guidempresa, docType);
                    DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerInfo(System.Reflection.MethodBase.GetCurrentMethod().Name,
                            string.Format("Insercion del contenido con el guid: {0}", guiddoc), this);
                    // The raw uploaded bytes are written as they are, not the base64 or cleaned
                    // text placed in the metadata.
                    MemoryStream ms = new MemoryStream(content.Data);
                    cmInstance.writeContentDoc(guidempresa, guiddoc, filename, ms, docType.ToString(), lastModified);
                    DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerInfo(System.Reflection.MethodBase.GetCurrentMethod().Name,
                        string.Format("Recuperacion de datos del documento con el guid: {0}", guiddoc), this);
                    // Metadata values are read back only after both writes, so the reply reflects
                    // the stored document.
                    List<OutPutParameter> results = mr.MetadatOutValues(guiddoc, typeDoc);
                    string rfcbusqueda = string.Empty;
                    string uuidc = string.Empty;
                    string fechasearch = string.Empty;
                    if (results.Any())
                    {
                        // A field that is missing, or has a null Value, becomes an empty string,
                        // so the reply never carries null here.
                        rfcbusqueda = results.Where(f => f.Field == "RFCEmisor").FirstOrDefault()?.Value?.ToString() ?? string.Empty;
                        fechasearch = results.Where(f => f.Field == "Fecha").FirstOrDefault()?.Value?.ToString() ?? string.Empty;
                        uuidc = results.Where(f => f.Field.Equals("UUID")).FirstOrDefault()?.Value?.ToString() ?? string.Empty;
                    }

                    // Json.NET serializes the tuple as Item1 to Item4, for example
                    // {"Item1":"<guid>","Item2":"<uuid>","Item3":"<fecha>","Item4":"updated ok"}.
                    Tuple<string, string, string, string> responseok = new Tuple<string, string, string, string>(guiddoc, uuidc, fechasearch, "updated ok");
                    response = JsonConvert.SerializeObject(responseok);
                }
                else
                {
                    // An empty or unparsed multipart body is logged and then turned into a
                    // StorageException with BAD_REQUEST details.
                    DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerError(System.Reflection.MethodBase.GetCurrentMethod().Name, "No se actualizó el documento en el ADD. El documento recibido para actualizar no tiene contenido.", this);
                    DSLCommon.ErrorHandling.StorageExceptionMsg details = new DSLCommon.ErrorHandling.StorageExceptionMsg
                    {
                        code = DSLCommon.ErrorHandling.ADDERRORCODE.NODELETEDOC,
                        message = "No se actualizó el documento en el ADD.",
                        cause = "El documento recibido para actualizar no tiene contenido.",
                        clientMessage = "No fue posible actualizar el documento en el ADD",
                        type = DSLCommon.ErrorHandling.StorageErrors.getDescription(DSLCommon.ErrorHandling.AddErrorType.BAD_REQUEST),
                        category = DSLCommon.ErrorHandling.StorageErrors.getDescription(DSLCommon.ErrorHandling.AddErrorCategory.SERVER_ERROR)
                    };
                    // This exception is caught by the StorageException handler below, which sends
                    // its details with a 400.
                    throw new DSLCommon.ErrorHandling.StorageException(method, details);
                }
            }
            catch (DSLCommon.ErrorHandling.StorageException stEx)
            {
                // Each catch builds its own response and returns right away, so loggerStop at the
                // end runs only on success.
                LoggerMessage<Storage>.loggerCritical(System.Reflection.MethodBase.GetCurrentMethod().Name, stEx.Message, this);
                response = JsonConvert.SerializeObject(stEx.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                Stream stream1 = new MemoryStream(Encoding.UTF8.GetBytes(response));
                return stream1;
            }
            catch (Exception e)
            {
                // Any other exception, including parse and repository errors, is turned into
                // default error details and sent with a 500.
                DSLCommon.ErrorHandling.StorageExceptionMsg details = ErrorHandlerService<Storage>.defaultException(System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message, this);
                response = JsonConvert.SerializeObject(details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                Stream stream1 = new MemoryStream(Encoding.UTF8.GetBytes(response));
                return stream1;
            }
            // This is reached only on the success path; the status code is left at its default and
            // only the content headers are set.
            LoggerMessage<Storage>.loggerStop(System.Reflection.MethodBase.GetCurrentMethod().Name, "Finaliza el servicio para actualizar un documento", this);
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
            Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(response));
            return stream;
        }
        
        // Inicia en una tarea el proceso de respaldo de la empresa
        public System.IO.Stream BackupCompany (string guidempresa, p.InputDataBackup datatorestore )
        {
            // Starts a company backup on a background task and returns at once with the process
            // guid. The client gets the guid whether or not the backup later succeeds.
            bool backupFSD = false;
            bool backupFSO = false;
            string backupName = string.Empty;
            string response = string.Empty;
            // The guid is created before the try so that every catch can record a failure under
            // the same process id the client would have received.
            System.Guid guidProcess = System.Guid.NewGuid();
            try
            {
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, System.Reflection.MethodBase.GetCurrentMethod().Name, this);
                _connRepo.initConnStrCompany(guidempresa);

                // A missing backup name is rejected with a StorageException before any process
                // check or task is started.
                if (datatorestore.backupName == null)
                {
                    DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerError(System.Reflection.MethodBase.GetCurrentMethod().Name, "La ruta del respaldo es inválida", this);
                    //Si no llego informacion del respaldo regresa al iniciar el proceso
                    throw new DSLCommon.ErrorHandling.StorageException("La ruta del respaldo es inválida", DSLCommon.ErrorHandling.ADDERRORCODE.NOBACKUPPATH);
                }
                else
                {
                    backupName = datatorestore.backupName;
                    backupFSD = datatorestore.backupFSD;
                    backupFSO = datatorestore.backupFSO;
                }

                DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerStart(System.Reflection.MethodBase.GetCurrentMethod().Name, "Inicia servicio para respaldar", this);

                // The process check runs before the task is created. If it throws, no backup
                // starts and the catches below write the failure status for guidProcess.
                DSLCommon.semaphore.ProviderDictionary.canProcessProviderException(guidempresa, DSLCommon.semaphore.ProviderProcess.backuptransferencia, guidProcess.ToString(), DSLCommon.semaphore.ProviderADD.SQL, null);
                //Creando instancia del proceso de respaldo
                BackupStorage.BackupStorage backup = new BackupStorage.BackupStorage();
                //Creando tarea del proceso de respaldo
                System.Threading.Tasks.Task taskbackup = new System.Threading.Tasks.Task(() => backup.backupProcess(guidempresa, guidProcess.ToString(), backupName, backupFSD, backupFSO));
                //Se inicia tarea del proceso de respaldo
                taskbackup.Start();

                // The stop log is written once the task has been started, not when the backup
                // finishes. Exceptions thrown inside backupProcess happen on that task and do not
                // reach these catch blocks.
                DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerStop(System.Reflection.MethodBase.GetCurrentMethod().Name, "Finaliza servicio para respaldar", this);

                // The reply is {"Item1":"<guidProcess>","Item2":"Backup company"}.
                Tuple<string, string> responseok = new Tuple<string, string>(guidProcess.ToString(), "Backup company");
                response = JsonConvert.SerializeObject(responseok);
            }
            catch (DSLCommon.ExceptionDSL dslEx)
            {
                LoggerMessage<Storage>.loggerCritical(System.Reflection.MethodBase.GetCurrentMethod().Name, dslEx.Message, this);
                // The failure is stored as "0|0|0|||" followed by the message under the
                // backuptransferencia process for this guid, so a later status query can see why
                // the backup did not start. The reply is a 500.
                DSLCommon.semaphore.ProviderDictionary.setValueDictionaryProcess(guidempresa, "0|0|0|||" + dslEx.Message, DSLCommon.semaphore.ProviderProcess.backuptransferencia, guidProcess.ToString());
                response = JsonConvert.SerializeObject(DSLCommon.ErrorHandling.RestExceptionHandling.GetExceptionMsg(dslEx));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                Stream stream1 = new MemoryStream(Encoding.UTF8.GetBytes(response));
                return stream1;
            }
            catch (DSLCommon.ErrorHandling.StorageException stEx)
            {
                // Validation failures, such as a missing backup name, are answered with a 400 and
                // the exception details, and are also recorded in the process dictionary.
                LoggerMessage<Storage>.loggerCritical(System.Reflection.MethodBase.GetCurrentMethod().Name, stEx.Message, this);
                response = JsonConvert.SerializeObject(stEx.details);
                DSLCommon.semaphore.ProviderDictionary.setValueDictionaryProcess(guidempresa, "0|0|0|||" + stEx.Message, DSLCommon.semaphore.ProviderProcess.backuptransferencia, guidProcess.ToString());
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                Stream stream1 = new MemoryStream(Encoding.UTF8.GetBytes(response));
                return stream1;
            }
            catch (Exception e)
            {
                // Other errors use exclusiveProcessException for the details and are answered with
                // a 500 after the failure is recorded.
                DSLCommon.ErrorHandling.StorageExceptionMsg details = ErrorHandlerService<Storage>.exclusiveProcessException(System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message, this);
                response = JsonConvert.SerializeObject(details);
                DSLCommon.semaphore.ProviderDictionary.setValueDictionaryProcess(guidempresa, "0|0|0|||" + e.Message, DSLCommon.semaphore.ProviderProcess.backuptransferencia, guidProcess.ToString());
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                Stream stream1 = new MemoryStream(Encoding.UTF8.GetBytes(response));
                return stream1;
            }
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
            Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(response));
            return stream;
        }

        // Ejecuta el proceso de merge

        public System.IO.Stream MergeCompanies(string guidempresa, p.InputMergeCompanies datatomerge)
        {
            // Runs a company merge through MergeRepository and replies with the process guid that
            // merge returns. Failures are recorded under the mergeempresasprocess process kind.
            string guidProcess = string.Empty;            
            string response = String.Empty;

            DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerStart(System.Reflection.MethodBase.GetCurrentMethod().Name, "Incia el servicio de MergeCompanies", this);

            try
            {
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, System.Reflection.MethodBase.GetCurrentMethod().Name, this);
                _connRepo.initConnStrCompany(guidempresa);
                Repository.MergeRepository mergeRepository = new Repository.MergeRepository();
                // guidProcess stays empty until merge returns, so a failure inside merge is
                // recorded in the catches under an empty process key.
                guidProcess = mergeRepository.merge(datatomerge);
                
                // The anonymous object serializes as {"guidprocess":"<guid>"}.
                var responseok = new
                {
                    guidprocess = guidProcess
                };

                response = JsonConvert.SerializeObject(responseok);
            }
            catch (DSLCommon.ExceptionDSL dslEx)
            {
                LoggerMessage<Storage>.loggerCritical(System.Reflection.MethodBase.GetCurrentMethod().Name, dslEx.Message, this);
                // This uses the same "0|0|0|||" status format as the backup operation, so a failed
                // merge is reported like a failed backup. The reply is a 500.
                DSLCommon.semaphore.ProviderDictionary.setValueDictionaryProcess(guidempresa, "0|0|0|||" + dslEx.Message, DSLCommon.semaphore.ProviderProcess.mergeempresasprocess, guidProcess);
                response = JsonConvert.SerializeObject(DSLCommon.ErrorHandling.RestExceptionHandling.GetExceptionMsg(dslEx));
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            }
            catch (DSLCommon.ErrorHandling.StorageException stEx)
            {
                LoggerMessage<Storage>.loggerCritical(System.Reflection.MethodBase.GetCurrentMethod().Name, stEx.Message, this);
                // Storage validation errors are answered with a 400 and their details, after the
                // status is recorded.
                response = JsonConvert.SerializeObject(stEx.details);
                DSLCommon.semaphore.ProviderDictionary.setValueDictionaryProcess(guidempresa, "0|0|0|||" + stEx.Message, DSLCommon.semaphore.ProviderProcess.mergeempresasprocess, guidProcess);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            }
            catch (Exception e)
            {
                // Unexpected errors get exclusiveProcessException details and a 500, and the
                // status is recorded as above.
                DSLCommon.ErrorHandling.StorageExceptionMsg details = ErrorHandlerService<Storage>.exclusiveProcessException(System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message, this);
                response = JsonConvert.SerializeObject(details);
                DSLCommon.semaphore.ProviderDictionary.setValueDictionaryProcess(guidempresa, "0|0|0|||" + e.Message, DSLCommon.semaphore.ProviderProcess.mergeempresasprocess, guidProcess);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            }
            DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerStop(System.Reflection.MethodBase.GetCurrentMethod().Name, "Termina el servicio de MergeCompanies", this);
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
            return new MemoryStream(Encoding.UTF8.GetBytes(response));
        }

        // Recupera el tipo de respaldo

        public System.IO.Stream GetBackupType (string guidempresa, string backupname)
        {
            // Looks up the type of a named backup zip inside the configured backups folder and
            // replies with it in lower case.
            DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerStart(System.Reflection.MethodBase.GetCurrentMethod().Name, "Inicia el servicio para recuperar el tipo de respaldo", this);
            string response = string.Empty;
            try
            {                
                // Backups are expected in a "respaldos" folder under the configured index location
                // path.
                string indexPath = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                string BackupsPath = System.IO.Path.Combine(indexPath, "respaldos");
                // The ".zip" suffix is added only when it is missing: "copia" becomes "copia.zip"
                // and "copia.zip" is unchanged. The EndsWith check is case-sensitive, so
                // "copia.ZIP" becomes "copia.ZIP.zip".
                string backupfilename = backupname.EndsWith(".zip") ? backupname : backupname + ".zip";
                CompanyRepository cr = new CompanyRepository(guidempresa.ToString());
                // A name that resolves outside the backups folder is never passed to the
                // repository and is treated like an unknown backup by giving a null type.
                string backuptype = IsInsideFolder(BackupsPath, backupfilename) ? cr.getBackupType(BackupsPath, backupfilename) : null;
                if(backuptype == null)
                {
                    // If invalidBackup throws a StorageException, the reply is a 400. Otherwise
                    // the ToLower call on null that follows throws and ends in the 500 handler.
                    ErrorHandlerService<Storage>.invalidBackup(System.Reflection.MethodBase.GetCurrentMethod().Name, backupfilename, this);
                }
                // The reply is, for example, {"Item1":"<type in lower
                // case>","Item2":"backupType"}.
                Tuple<string, string> responseok = new Tuple<string, string>(backuptype.ToLower(), "backupType");


                response = JsonConvert.SerializeObject(responseok);
            }
            catch (DSLCommon.ErrorHandling.StorageException stEx)
            {
                // This handler logs through SaciLog rather than LoggerMessage, then sends the
                // exception details with a 400.
                SaciLog.Logger.Write(new SaciLog.LogEntry(
                    $"{System.Reflection.MethodBase.GetCurrentMethod().Name}- Error: {stEx.Message}", "Trace", 0, 1, SaciLog.TraceEventType.Error, "Storage", null));
                response = JsonConvert.SerializeObject(stEx.details);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            }
            catch (Exception e)
            {
                // Other errors, including configuration or path errors, are sent with a 500 and
                // default details.
                DSLCommon.ErrorHandling.StorageExceptionMsg details = ErrorHandlerService<Storage>.defaultException(System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message, this);
                response = JsonConvert.SerializeObject(details);                
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            }
            // Only the success path reaches the stop log and the header setup below.
            DSLCommon.ErrorHandling.LoggerMessage<Storage>.loggerStop(System.Reflection.MethodBase.GetCurrentMethod().Name, "Termina el servicio para recuperar el tipo de respaldo", this);
            WebOperationContext.Current.OutgoingResponse.ContentType = _contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
            return new MemoryStream(Encoding.UTF8.GetBytes(response));
        }

        // Indica si el archivo queda dentro de la carpeta indicada
        private static bool IsInsideFolder(string basePath, string fileName)
        {
            // The base is made absolute, and any trailing separators are replaced by exactly one.
            // Without that separator, "/idx/respaldos" would also match a sibling such as
            // "/idx/respaldos2/x.zip".
            string baseFull = Path.GetFullPath(basePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath resolves ".." segments, so "../x.zip" under "/idx/respaldos/" becomes
            // "/idx/x.zip". If fileName is rooted, Combine returns fileName itself, which the
            // prefix test then checks.
            string fullPath = Path.GetFullPath(Path.Combine(baseFull, fileName));
            // The comparison ignores case. For example, "/idx/respaldos/a.zip" passes, while
            // "/idx/x.zip" fails because it does not start with "/idx/respaldos/".
            return fullPath.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }
    }
}
