/*
 * Serves three JSON REST operations: restoring a company's SQL backup, updating the metadata of
 * one document, and updating metadata for a list of documents. Each operation checks the company
 * guid first, then points the connection repository at that company's database with
 * initConnStrCompany before touching its data. Every response body is written to a UTF-8
 * MemoryStream, with the content type and byte length set on WebOperationContext.Current. A
 * StorageException becomes a 400 response carrying its details, and any other exception becomes a
 * 500 response. RestoreCompany only validates the backup and extracts it, then starts the restore
 * on a background Task and answers at once with a process guid. Failures in that path are recorded
 * in ProviderDictionary under the same guid.
 */
namespace AllaZa
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.ServiceModel.Web;
    using System.Text;
    using System.Threading.Tasks;

    using CommonDC.ErrorHandling;

    using DSLCommon;
    using DSLCommon.ErrorHandling;
    using DSLCommon.Parameters;
    using DSLCommon.semaphore;

    using IStorageRestService;

    using AllaZa.CommonDC;
    using AllaZa.Repository;
    using AllaZa.Repository.Parameters;

    using Newtonsoft.Json;

    using SaciLog;

    using TorvoTo.ConfigurationServices;

    /// <summary>
    /// Implementación del Manejador de las operaciones del Rest para el ADD.
    /// </summary>
    public partial class Storage : IWebApiConfig
    {
        /// <summary>
        /// Operación del Restore para realizar el restoreSQL
        /// </summary>
        /// <param name="guidempresa">Guid de la empresa</param>
        /// <param name="datatorestore">Parámetros recibidos por http en json</param>
        /// <returns>Resultado en json de la respuesta</returns>
        public Stream RestoreCompany(string guidempresa, InputDataRestore datatorestore)
        {

            /** Variables */
            string response = string.Empty;
            // Despite its name, this variable never holds a backup name; each validation failure
            // reuses it as the log text and exception message, prefixed with the method name.
            string backupname = string.Empty;
            bool isMandatory = false;
            // Created before the try so that every catch block can record the failure under the
            // same id that the success response returns and that the background restore receives.
            Guid guidProcess = Guid.NewGuid();

            // Obtiene la ruta donde se almacenara de forma temporal.
            string indexLocationPath = (string)this._config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            // Temporary layout example: with indexLocationPath "D:\idx" and guidempresa "AbC",
            // extraction goes to D:\idx\AbC_SQL\tmp_AbC\<new guid>. The casing is the one
            // received, because lowercasing happens later.
            string tmpMainFolder = string.Format("tmp_{0}", guidempresa);
            string specialDB = string.Format("{0}_SQL", guidempresa);
            string temporalFolder = Path.Combine(indexLocationPath, specialDB);
            string temporalFolderMain = Path.Combine(temporalFolder, tmpMainFolder);

            // Obtiene el path del SubRespaldo
            string idtemporalSubRespaldo = System.Guid.NewGuid().ToString();
            // A fresh guid per request keeps concurrent restores for the same company from
            // extracting into the same folder. controlDocument.json is expected at the root of
            // this folder.
            temporalFolderMain = Path.Combine(temporalFolderMain, idtemporalSubRespaldo);

            // Obtiene recursos
            string controlPath = Path.Combine(temporalFolderMain, "controlDocument.json");

            try
            {
                /** Proceso */
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);

                // The connection is set up before guidempresa is lowercased. From this point on,
                // the lowercased value is used for the comparison, the ProviderDictionary entries
                // and the restore task.
                this._connRepo.initConnStrCompany(guidempresa);
                guidempresa = guidempresa.ToLower();

                // Validamos el backupname
                if (datatorestore.backupname == null)
                {
                    // Produces "RestoreCompany - La ruta del respaldo es inválida". The same text
                    // is logged and used as the exception message, and the catch below answers 400
                    // with detailsOut.
                    backupname = string.Format("{0} - {1}", MethodBase.GetCurrentMethod().Name, "La ruta del respaldo es inválida");
                    Logger.Write(new LogEntry(backupname, "Trace", 1, 1, TraceEventType.Error, "Storage"));

                    var detailsOut = new StorageExceptionMsg
                    {
                        code = ((ADDERRORCODE)705),
                        message = backupname,
                        cause = "La ruta del respaldo es inválida",
                        clientMessage = "Ruta del respaldo inválido",
                        type = StorageErrors.getDescription(AddErrorType.Error),
                        category = StorageErrors.getDescription(AddErrorCategory.Client)
                    };
                    throw new StorageException(backupname, detailsOut);
                }

                // When ismandatory is true, the company check below is skipped. A backup whose
                // control document names another company, or no company at all, is then still
                // restored.
                isMandatory = datatorestore.ismandatory;
                LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el servicio para restaurar", this);

                var restore = new RestoreStorage.RestoreSQLStorage();

                // Extraemos el contenido del respaldo
                if (!restore.extractFile(datatorestore.backupname, temporalFolderMain, true))
                {
                    // Reached when extractFile returns false for the backup path and temporary
                    // folder. Nothing from the control document has been read yet, and the catch
                    // answers 400 with code 706.
                    backupname = string.Format("{0} - {1}", MethodBase.GetCurrentMethod().Name, "El contenido del respaldo no es válido");
                    Logger.Write(new LogEntry(backupname, "Trace", 1, 1, TraceEventType.Error, "RestoreSQL"));

                    var detailsOut = new StorageExceptionMsg
                    {
                        code = ((ADDERRORCODE)706),
                        message = backupname,
                        cause = "El contenido del respaldo no es válido",
                        clientMessage = "El contenido del respaldo no tiene la estructura correcta",
                        type = StorageErrors.getDescription(AddErrorType.Error),
                        category = StorageErrors.getDescription(AddErrorCategory.Client)
                    };
                    throw new StorageException(backupname, detailsOut);
                }

                // Extraemos el control attachment
                string contentControl = restore.getContentFile(controlPath);

                // Deserializamos el objeto
                dynamic ControlParty = JsonConvert.DeserializeObject(contentControl);

                // If the deserialized control document is null or lacks GuidCompany, guidBackup is
                // empty and cannot match a valid company guid. Example: a backup GuidCompany
                // "ABC-1" becomes "abc-1" and matches a request for "abc-1" in any casing.
                string guidBackup = ControlParty != null && ControlParty.GuidCompany != null ? ((string)ControlParty.GuidCompany).ToLower() : string.Empty;

                // The request is rejected with code 703 only when both conditions hold: the guids
                // differ and the request is not mandatory.
                if (!guidBackup.Equals(guidempresa) && !isMandatory)
                {
                    backupname = string.Format("{0} - {1}", MethodBase.GetCurrentMethod().Name, "No se puede realizar una restauración a una empresa diferente del respaldo");
                    Logger.Write(new LogEntry(backupname, "Trace", 1, 1, TraceEventType.Error, "RestoreSQL"));
                    var detailsOut = new StorageExceptionMsg
                    {
                        code = ((ADDERRORCODE)703),
                        message = backupname,
                        cause = "La restauracion que se desea realizar es invalida",
                        clientMessage = "No se puede realizar una restauración a una empresa diferente del respaldo",
                        type = StorageErrors.getDescription(AddErrorType.Error),
                        category = StorageErrors.getDescription(AddErrorCategory.Client)
                    };
                    throw new StorageException(backupname, detailsOut);
                }
                else
                {
                    // Called with the new process guid before the task exists. If it throws, the
                    // matching catch answers with an error and no restore task is started.
                    ProviderDictionary.canProcessProviderException(guidempresa, ProviderProcess.RESTORESQL, guidProcess.ToString(), ProviderADD.MAIN, null);
                    // The task is started but never awaited, so restoreSQL runs after this method
                    // has already answered. Its exceptions never reach these catch blocks, and the
                    // client follows progress through the returned guidprocess.
                    var openTask = new Task(() => restore.restoreSQL(guidProcess.ToString(), guidempresa, datatorestore.backupname, isMandatory));
                    openTask.Start();
                }

                LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Finaliza el servicio para restaurar", this);
                // On success the body carries only the process guid and a fixed comment, not the
                // outcome of the restore itself.
                var outParameters = new
                {
                    guidprocess = guidProcess.ToString(),
                    comments = "Restore company"
                };
                response = JsonConvert.SerializeObject(outParameters);
            }
            catch (ExceptionDSL ce)
            {
                LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, ce.Message, this);
                // Stores a fixed "0|0|0|||" prefix followed by the error text under the process
                // guid. Lookups for that process therefore see a failure even though no task ran.
                ProviderDictionary.setValueDictionaryProcess(guidempresa, "0|0|0|||" + ce.Message, ProviderProcess.RESTORESQL, guidProcess.ToString());
                response = JsonConvert.SerializeObject(RestExceptionHandling.GetExceptionMsg(ce));
                // This branch sets status 500. Because the StorageException branch comes after it,
                // any exception type matching both is handled here.
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            }
            catch (StorageException se)
            {
                LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, se.Message, this);
                // The StorageExceptionMsg built at the throw site is serialized unchanged as the
                // client's 400 body.
                response = JsonConvert.SerializeObject(se.details);
                ProviderDictionary.setValueDictionaryProcess(guidempresa, "0|0|0|||" + se.Message, ProviderProcess.RESTORESQL, guidProcess.ToString());
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            }
            catch (Exception e)
            {
                // exclusiveProcessException supplies the error details for unexpected failures,
                // and this branch still records the failure in ProviderDictionary like the others.
                var detailsOut = ErrorHandlerService<Storage>.exclusiveProcessException(MethodBase.GetCurrentMethod().Name, e.Message, this);
                response = JsonConvert.SerializeObject(detailsOut);
                ProviderDictionary.setValueDictionaryProcess(
                    guidempresa,
                    "0|0|0|||" + e.Message,
                    ProviderProcess.RESTORESQL,
                    guidProcess.ToString());
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
                return new MemoryStream(Encoding.UTF8.GetBytes(response));
            }

            // Procesamos la respuesta.
            WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(response);
            return new MemoryStream(Encoding.UTF8.GetBytes(response));
        }

        /// <summary>
        /// Actualiza la metadata del documento.
        /// </summary>
        /// <param name="guidempresa">Guid de la empresa</param>
        /// <param name="guiddoc">Guid del Documento</param>
        /// <param name="datatoupdate">Datos de la metadata a actualizar</param>
        /// <returns>JsonResponse</returns>
        public Stream UpdateMetadata(string guidempresa, string guiddoc, InputArrayMetadata datatoupdate)
        {
            // Logging starts before the try here, so a start entry is written even when guid
            // validation fails.
            LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el servicio para actualizar metadata", this);
            string jsonResponse = string.Empty;
            string outMessage = string.Empty;
            try
            {
                // Validación del GuidCompany
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);

                // Validación del GuidDocument
                ErrorHandlerService<Storage>.validGuidDocument(guiddoc, MethodBase.GetCurrentMethod().Name, this);

                // Especifica la conexion a la BD
                this._connRepo.initConnStrCompany(guidempresa);

                // The current metadata is read before any update so that the response can report
                // the RFCEmisor and Fecha values as they were before this request changed them.
                var mr = new MetadataRepository(guidempresa);

                // Obtención de el RFCEmisor del Documento En SQL.
                var outMetadataDoc = mr.MetadatOutValues(guiddoc);

                var originalRFCEmisor = string.Empty;
                var originalDateMetadata = string.Empty;
                if (outMetadataDoc.Any())
                {
                    // If the document has rows but none with Field "RFCEmisor" or "Fecha",
                    // FirstOrDefault yields null and dereferencing it throws. The generic catch
                    // then answers 500.
                    originalRFCEmisor = outMetadataDoc.Where(f => f.Field == "RFCEmisor").FirstOrDefault().Value.ToString();
                    originalDateMetadata = outMetadataDoc.Where(f => f.Field == "Fecha").FirstOrDefault().Value.ToString();
                }
                else
                {
                    // Respuesta que no se encontraron registros.
                    WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.NoContent;
                    // No matching document ends the request with 204 and a null stream. No content
                    // type or length is set, and loggerStop is not called.
                    WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron registros";
                    LoggerMessage<Storage>.loggerError(MethodBase.GetCurrentMethod().Name, "Error: El Documento no se encuentra en el ADD", this);
                    return null;
                }

                // Inicia las operaciones en el ADD
                this._storedProcOps = new StoredProcOperations(guidempresa);

                // Verifica que las etiquetas del arreglo existan en la tabla de DICTIONARY
                var dictItem = new DictionaryItem();
                // IsMetadataItem checks the requested labels against the dictionary of fields.
                // When a label is invalid, vaRes.Item names it for the log and the client message.
                ValidationItemResult vaRes = dictItem.IsMetadataItem(datatoupdate);
                if (!vaRes.isValid)
                {
                    //// Actualizamos el Log
                    LoggerMessage<Storage>.loggerError(MethodBase.GetCurrentMethod().Name, string.Format("No se actualizó la metadata del documento en el ADD. Etiqueta inválida: {0}.", vaRes.Item) + " Las etiquetas recibidas en la petición no existen en el listado de campos.", this);

                    var detailsOut = new StorageExceptionMsg
                    {
                        code = ((ADDERRORCODE)724),
                        message = string.Format("No se actualizó la metadata del documento en el ADD. Etiqueta inválida: {0}.", vaRes.Item),
                        cause = "Las etiquetas recibidas en la petición no existen en el listado de campos.",
                        clientMessage = "No fue posible actualizar la metadata del documento en el ADD",
                        type = StorageErrors.getDescription(AddErrorType.Error),
                        category = StorageErrors.getDescription(AddErrorCategory.Client)
                    };

                    // outMessage is still empty at this point, so the exception message is blank.
                    // The catch logs se.Message and sends detailsOut, which holds the real text.
                    throw new StorageException(outMessage, detailsOut);
                }

                // Actualizamos los registros en la BD.
                int updMetResult = this._storedProcOps.UpdateDocumentMetadata(guiddoc, datatoupdate);

                int nUpdateRecords = 0;

                switch (updMetResult)
                {
                    // Codes 0 and 4 go to invalidParameter. If that call returns normally,
                    // nUpdateRecords stays 0 and a normal response follows.
                    case 0:
                    case 4:
                        // Valiación de resultado de ejecución del SP.
                        ErrorHandlerService<Storage>.invalidParameter(MethodBase.GetCurrentMethod().Name, this, false);
                        break;

                    // Code 1 is handled like a missing document: status 204, a null stream and no
                    // loggerStop.
                    case 1:
                        // Respuesta que no se encontraron registros.
                        WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.NoContent;
                        WebOperationContext.Current.OutgoingResponse.StatusDescription = "No se encontraron registros";
                        LoggerMessage<Storage>.loggerError(MethodBase.GetCurrentMethod().Name, "El Documento no se encuentra en el ADD", this);
                        return null;

                    case 3:
                        // No se actualizaron registros
                        nUpdateRecords = 0;
                        break;

                    // Any other code, for example 2, counts as success. With three entries in
                    // datatoupdate.data, both original and updated report 3, the number requested
                    // and not a count returned by the database.
                    default:
                        // Actualizó registros.
                        nUpdateRecords = datatoupdate.data.Count;
                        break;
                }

                // Valores a retornar en el servicio.
                var outParameters = new
                {
                    guidcompany = guidempresa,
                    originalRFCEmisor,
                    originalDateMetadata,
                    records = new
                    {
                        original = nUpdateRecords,
                        updated = nUpdateRecords
                    },
                    comments = "metadata updated"
                };

                // Serializamos el resultado.
                jsonResponse = JsonConvert.SerializeObject(outParameters);
            }
            catch (StorageException se)
            {
                // Client errors raised above, such as the invalid-label case with code 724, end
                // here with status 400 and their details as the body.
                LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, se.Message, this);
                jsonResponse = JsonConvert.SerializeObject(se.details);

                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(jsonResponse);
                return new MemoryStream(Encoding.UTF8.GetBytes(jsonResponse));
            }
            catch (Exception e)
            {
                // Unexpected failures, including null dereferences on the metadata lookup, are
                // turned into details by defaultException and sent with status 500.
                var detailsOut = ErrorHandlerService<Storage>.defaultException(MethodBase.GetCurrentMethod().Name, e.Message, this);
                jsonResponse = JsonConvert.SerializeObject(detailsOut);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(jsonResponse);
                return new MemoryStream(Encoding.UTF8.GetBytes(jsonResponse));
            }

            // Only requests that get through the switch without returning reach loggerStop. Early
            // 204 returns and error responses skip it.
            LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Finaliza el servicio para actualizar metadata", this);
            WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(jsonResponse);
            return new MemoryStream(Encoding.UTF8.GetBytes(jsonResponse));
        }

        /// <summary>
        /// Actualiza la metadata de los documentos.
        /// </summary>
        /// <param name="guidempresa">Guid de la empresa</param>
        /// <param name="datatoupdate">Datos de la metadata a actualizar</param>
        /// <returns>JsonResponse</returns>
        public Stream UpdateListMetadata(string guidempresa, InputListMetadata datatoupdate)
        {
            LoggerMessage<Storage>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el servicio para actualizar el listado metadata", this);
            string jsonResponse = string.Empty;
            try
            {
                // Validación del GuidCompany
                ErrorHandlerService<Storage>.validGuidCompany(guidempresa, MethodBase.GetCurrentMethod().Name, this);

                // A null or empty list is rejected with code 726 before the database connection is
                // set up, so no repository work is done.
                if (datatoupdate.data == null || datatoupdate.data.Count == 0)
                {
                    LoggerMessage<Storage>.loggerError(MethodBase.GetCurrentMethod().Name, "No se actualizó de forma masiva la metadata de los documentos en el ADD. No se recibió el arreglo de registros de metadata a actualizar.", this);

                    var detailsOut = new StorageExceptionMsg
                    {
                        code = ((ADDERRORCODE)726),
                        message = "No se actualizó de forma masiva la metadata de los documentos en el ADD. ",
                        cause = "No se recibió el arreglo de registros de metadata a actualizar.",
                        clientMessage = "No fue posible actualizar la metadata de los documentos en el ADD",
                        type = StorageErrors.getDescription(AddErrorType.Error),
                        category = StorageErrors.getDescription(AddErrorCategory.Client)
                    };

                    throw new StorageException("No se actualizó de forma masiva la metadata de los documentos en el ADD. ", detailsOut);
                }

                // Especifica la conexion a la BD
                this._connRepo.initConnStrCompany(guidempresa);

                var mr = new MetadataRepository(guidempresa);

                // InitUpdateMetadata receives the company guid and the whole request. Its result
                // is serialized unchanged as the response body, so the body's shape depends
                // entirely on that return value.
                var outMetadataDoc = mr.InitUpdateMetadata(guidempresa, datatoupdate);

                jsonResponse = JsonConvert.SerializeObject(outMetadataDoc);
            }
            catch (StorageException se)
            {
                LoggerMessage<Storage>.loggerCritical(MethodBase.GetCurrentMethod().Name, se.Message, this);
                jsonResponse = JsonConvert.SerializeObject(se.details);

                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(jsonResponse);
                return new MemoryStream(Encoding.UTF8.GetBytes(jsonResponse));
            }
            catch (Exception e)
            {
                // Any exception from the repository, including failures on individual items that
                // it lets escape, ends the whole request with a single 500 response.
                StorageExceptionMsg detailsOut = ErrorHandlerService<Storage>.defaultException(MethodBase.GetCurrentMethod().Name, e.Message, this);
                jsonResponse = JsonConvert.SerializeObject(detailsOut);
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
                WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(jsonResponse);
                return new MemoryStream(Encoding.UTF8.GetBytes(jsonResponse));
            }

            // The success path sets no status code, matching RestoreCompany, and writes the
            // serialized repository result.
            LoggerMessage<Storage>.loggerStop(MethodBase.GetCurrentMethod().Name, "Finaliza el servicio para actualizar el listado metadata", this);
            WebOperationContext.Current.OutgoingResponse.ContentType = this._contentTypeJson;
            WebOperationContext.Current.OutgoingResponse.ContentLength = Encoding.UTF8.GetByteCount(jsonResponse);
            return new MemoryStream(Encoding.UTF8.GetBytes(jsonResponse));
        }
    }
}
