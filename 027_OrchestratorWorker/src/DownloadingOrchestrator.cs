/*
 * Runs one cloud download job for a company and marks its outcome through the shared
 * OrchestratorUtils helper, keyed by guidProcess. downloadFiles sets the busy flag and creates the
 * company folder, then takes one of three paths. Cancelled documents come from a JSON list. The
 * Platform mode asks for a URL list. Any other mode fetches a JSON response that holds document
 * and metadata URL lists. Each path ends in a per-file loop that checks for cancellation, skips
 * files already on disk, downloads, saves and returns a numeric result code.
 * downloadDataErrorManagement turns that code into an error record plus a delete-ready flag, or
 * into true so the caller can set the done flag.
 */
using IProviderDownload;
using ErrorHandlerCommon.Enums;
using OrchestratorWorker.ErrorHandling;
using SyncCommon;
using SyncCommon.Entities;
using SyncCommon.Util;
using SynchronizerCloudDownload;
using SynchronizerFileManager;
using SynchronizerLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;


namespace OrchestratorWorker
{
    internal class DownloadingOrchestrator
    {
        /// <summary>
        /// Helper that holds all per-process flag and error state. Every status change in this
        /// class (busy, done, delete-ready, error, cancel checks) goes through it, using
        /// guidProcess as the key.
        /// </summary>
        OrchestratorUtils ou;
        /// <summary>
        /// Generic text written to the log, with the exception, when downloadFiles catches an
        /// exception.
        /// </summary>
        const string ERROR_MESSAGE = "Error en el proceso de descarga";
        /// <summary>
        /// Logged only when the non-Platform document download request fails.
        /// </summary>
        const string ERROR_MESSAGE_DATALAKE = "Error al descargar la informacion de la Nube";

        /// <summary>
        /// Result codes from the two downloadAndSave methods. downloadDataErrorManagement maps each
        /// one to an error record, and treats SUCCESSFUL and any unknown value as success.
        /// </summary>
        const int SUCCESSFUL = 0,
            DOCUMENT_ERROR = 1,
             FILESYSTEM_ERROR = 2,
             DOWNLOAD_ERROR = 3,
             DOWNLOAD_CANCELLED = 4;

        /// <summary>
        /// Each orchestrator instance owns its own OrchestratorUtils; it is created once here and
        /// reused by every method.
        /// </summary>
        internal DownloadingOrchestrator()
        {
            ou = new OrchestratorUtils();
        }

        /// <summary>
        /// Llama ala nube para descargar la informacion del cliente y la guarda en la carpeta local
        /// </summary>
        internal void downloadFiles(string guidProcess, string idOperation, string guidCompany, string rfc, string instanceId, string cloudToken, string licenseToken, string downloadType)
        {
            // This client is used for the list or JSON requests and is passed by ref to the
            // Platform path. The per-file loops create their own CloudDownload instances.
            ICloudDownload cloudDownload = new CloudDownload();
            IFileManager fileManager = new FileManager();
            // Assigned only in the two JSON-based branches, from the body of the successful
            // response.
            IJsonManager jsonManager;

            try
            {
                // The busy flag is raised before any work. The normal end clears it after the done
                // flag is set, and the makeDownloadCall early exit also clears it.
                ou.setBusyFlag(guidProcess, (int)Flags.FlagEnum.ACTIVE);

                // Crear un folder para la empresa
                if (!fileManager.createFolder(rfc, guidCompany, guidProcess))
                {
                    // A folder failure records SSCi_110 and marks the process ready for deletion
                    // before any cloud call is made.
                    Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name+" - "+"ErrorCode: " + OrchestratorError.getEnumValue<int>(ProcessError.SSCi_110) + " Message: SSCi Error al crear el directorio local de descarga. Verifica que cuentes con los permisos y espacio suficiente");
                    Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "Error en la creacion del folder de la empresa con el guidProcess: " + guidProcess);
                    ou.setError(guidProcess, OrchestratorError.getEnumValue<int>(ProcessError.SSCi_110).ToString(), "SSCi Error al crear el directorio local de descarga. Verifica que cuentes con los permisos y espacio suficiente");
                    ou.setDeleteReadyFlag(guidProcess, (int)Flags.FlagEnum.ACTIVE);
                    return;
                }

                // Exact, case-sensitive match; any other value, including null, goes to the else
                // branch.
                if (downloadType == "Cancelados")
                {
                    // The cloud token travels in Authorization and the license token in a separate
                    // Token header. The non-Platform document request uses the same headers.
                    var cancelDocumentRestResponse = cloudDownload.documentDownloadCancelled(instanceId, idOperation, new Dictionary<string, string>
                    {
                        { "Content-Type", "application/json" },
                        { "Authorization", cloudToken },
                        { "Token", licenseToken }
                    });

                    if (!cancelDocumentRestResponse.IsSuccessful)
                    {
                        // The body is parsed into status, detail and errors. getErrorAndDesc
                        // returns 0 and empty strings for whatever it cannot find.
                        ServiceErrorEntity serviceErrorEntityResponse = getErrorAndDesc(cancelDocumentRestResponse.Content);
                        Logger.LogInfo(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "Respuesta datalake: " + cancelDocumentRestResponse.Content);

                        // A missing or zero status falls back to SSCi_101. For example, a body
                        // with no status field gives clientErrorCode = SSCi_101 and the default
                        // communication message.
                        int clientErrorCode = serviceErrorEntityResponse.errorCode == 0 ? OrchestratorError.getEnumValue<int>(ProcessError.SSCi_101) : serviceErrorEntityResponse.errorCode;
                        string clientErrorMessage = !serviceErrorEntityResponse.message.Equals("") ? serviceErrorEntityResponse.message : "SSCi Error de comunicación a los servicios nube. Verifica la conexión a internet y configuración del Firewall";
                        string clientErrorDetail = !serviceErrorEntityResponse.errorDetail.Equals("") ? serviceErrorEntityResponse.errorDetail : "";
                        // The raw response body wins over the parsed message whenever the body is
                        // non-empty, so the stored error text is the service's full reply.
                        string clientFinalMessage = !cancelDocumentRestResponse.Content.Equals("") ? cancelDocumentRestResponse.Content : clientErrorMessage;

                        if (!cancelDocumentRestResponse.Content.Equals(""))
                        {
                            Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + clientFinalMessage);
                        }
                        else
                        {
                            // Only reached when the body is empty, so this line logs the fallback
                            // code, message and any detail instead of the body.
                            Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "ErrorCode: " + clientErrorCode + " Message: " + clientErrorMessage + (!clientErrorDetail.Equals("")?" Detail: " + clientErrorDetail:""));
                        }
                        Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "Error al consumir el servicio de la nube con el guidProcess: " + guidProcess + " y el requestId: " + idOperation);
                        Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "Error servicio nube " + cancelDocumentRestResponse.HttpStatusCode);

                        // The error code, the final message and the detail are stored for the
                        // process, and the process is marked ready for deletion.
                        ou.setError(guidProcess, clientErrorCode.ToString(), clientFinalMessage);
                        ou.setErrorDetail(guidProcess, clientErrorDetail);
                        ou.setDeleteReadyFlag(guidProcess, (int)Flags.FlagEnum.ACTIVE);
                        return;
                    }

                    jsonManager = new JsonManager(cancelDocumentRestResponse.Content, "");

                    // The cancelled flow reads only the canceledCFDIUris list. downloadData has
                    // already recorded any error, so this branch only logs and returns.
                    if (!downloadData(guidProcess, idOperation, guidCompany, rfc, fileManager, jsonManager, "canceledCFDIUris"))
                    {
                        Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "Error al descargar los datos de los documentos cancelados con el guidProcess: " + guidProcess + " y el requestId: " + idOperation);
                        return;
                    }
                }
                else
                {
                    // The mode is read from configuration on every call; only the exact value
                    // "Platform" selects the URL-list flow.
                    if (ConfigFileUtil.Instance.getAppSettingValue("SyncCommon", "cloudDownloadType") == "Platform")
                    {
                        // When keepTrying returns false, the process gets error 605 with the
                        // attempts-exhausted text and is marked ready for deletion.
                        if (ou.keepTrying(guidProcess))
                        {
                            // When makeDownloadCall returns false, the method returns with only
                            // the busy flag cleared. No error, done or delete-ready flag is set.
                            if (ou.makeDownloadCall(guidProcess))
                            {
                                // The client is passed by ref so downloadDataForPlatform issues
                                // its list request through the same CloudDownload instance.
                                if (!downloadDataForPlatform(guidProcess, idOperation, guidCompany, rfc, fileManager, ref cloudDownload))
                                {
                                    Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "Error al descargar los documentos con el guidProcess: " + guidProcess + " y el requestId: " + idOperation);
                                    return;
                                }
                            }
                            else
                            {
                                ou.setBusyFlag(guidProcess, (int)Flags.FlagEnum.DEACTIVE);
                                return;
                            }
                        }
                        else
                        {
                            ou.setError(guidProcess, "605", "La petición agotó el número de intentos");
                            ou.setErrorDetail(guidProcess, "La petición excedió el tiempo límite de espera");
                            ou.setDeleteReadyFlag(guidProcess, (int)Flags.FlagEnum.ACTIVE);
                            return;
                        }

                    }
                    else
                    {
                        var documentDownloadRestResponse = cloudDownload.documentDownload(instanceId, idOperation, new Dictionary<string, string>
                        {
                            { "Content-Type", "application/json" },
                            { "Authorization", cloudToken },
                            { "Token", licenseToken }
                        });

                        if (!documentDownloadRestResponse.IsSuccessful)
                        {
                            ServiceErrorEntity serviceErrorEntityResponse = getErrorAndDesc(documentDownloadRestResponse.Content);
                            Logger.LogInfo(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "Respuesta datalake: " + documentDownloadRestResponse.Content);

                            // The same fallback rules as the cancelled branch apply: code SSCi_101
                            // for a zero status, and the raw body as the message when one exists.
                            int clientErrorCode = serviceErrorEntityResponse.errorCode == 0 ? OrchestratorError.getEnumValue<int>(ProcessError.SSCi_101) : serviceErrorEntityResponse.errorCode;
                            string clientErrorMessage = !serviceErrorEntityResponse.message.Equals("") ? serviceErrorEntityResponse.message : "SSCi Error de comunicación a los servicios nube. Verifica la conexión a internet y configuración del Firewall";
                            string clientErrorDetail = !serviceErrorEntityResponse.errorDetail.Equals("") ? serviceErrorEntityResponse.errorDetail : "";
                            string clientFinalMessage = !documentDownloadRestResponse.Content.Equals("") ? documentDownloadRestResponse.Content : clientErrorMessage;

                            if (!documentDownloadRestResponse.Content.Equals(""))
                            {
                                Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + clientFinalMessage);
                            }
                            else
                            {
                                Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "ErrorCode: " + clientErrorCode + " Message: " + clientErrorMessage + (!clientErrorDetail.Equals("") ? " Detail: " + clientErrorDetail : ""));
                            }
                            Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + ERROR_MESSAGE_DATALAKE);
                            Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "Error servicio nube " + documentDownloadRestResponse.HttpStatusCode);

                            ou.setError(guidProcess, clientErrorCode.ToString(), clientFinalMessage);
                            ou.setErrorDetail(guidProcess, clientErrorDetail);
                            ou.setDeleteReadyFlag(guidProcess, (int)Flags.FlagEnum.ACTIVE);
                            return;
                        }

                        jsonManager = new JsonManager(documentDownloadRestResponse.Content, "");

                        // Documents are fetched before metadata. A failure here returns before the
                        // metadata list is touched, and files already saved stay on disk.
                        if (!downloadData(guidProcess, idOperation, guidCompany, rfc, fileManager, jsonManager, "cfdisURLs"))
                        {
                            Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "Error al descargar los documentos con el guidProcess: " + guidProcess + " y el requestId: " + idOperation);
                            return;
                        }

                        // Reuses the same parsed response, now reading the metadataURLs list.
                        if (!downloadData(guidProcess, idOperation, guidCompany, rfc, fileManager, jsonManager, "metadataURLs"))
                        {
                            Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "Error al descargar la metadata con el guidProcess: " + guidProcess + " y el requestId: " + idOperation);
                            return;
                        }
                    }
                }

                // Reached only when every step succeeded. The done flag is set before the busy
                // flag is cleared.
                ou.setDoneFlag(guidProcess, (int)Flags.FlagEnum.ACTIVE);
                ou.setBusyFlag(guidProcess, (int)Flags.FlagEnum.DEACTIVE);
            }
            catch (Exception ex)
            {
                // Any exception thrown in the try block lands here. That includes exceptions from
                // OrchestratorUtils calls, configuration reads, company lookup for Platform mode
                // and URI parsing. Each is recorded as SSCi_100 and the process is marked ready
                // for deletion.
                Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name+" - " + "ErrorCode: " + OrchestratorError.getEnumValue<int>(ProcessError.SSCi_100) + " Message: SSCi Error en el proceso de sincronización de información. Consulta a tu distribuidor");
                Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + ERROR_MESSAGE, ex);
                ou.setError(guidProcess, OrchestratorError.getEnumValue<int>(ProcessError.SSCi_100).ToString(), "SSCi Error en el proceso de sincronización de información. Consulta a tu distribuidor");
                ou.setDeleteReadyFlag(guidProcess, (int)Flags.FlagEnum.ACTIVE);
            }
        }

        /// <summary>
        /// Esta clase es la encargada de tomar cada una de las URL o IDs de los archivos que se enviaron en la respuesta
        /// del 1800 para hacer las peticiones de descarga y guardar los archivos en el directorio local
        /// </summary>
        /// <param name="guidProcess">Identificador único del proceso de descarga</param>
        /// <param name="idOperation">Ientificador único de la operacion de descarga</param>
        /// <param name="guidCompany">Identificador único de la empresa a descargar</param>
        bool downloadData(string guidProcess, string idOperation, string guidCompany, string rfc, IFileManager fm,
           IJsonManager jsonManager, string attributeToGet)
        {
            // Thin composition: it runs the download loop for one JSON attribute and then turns
            // the loop's result code into a bool, recording any error.
            int result = downloadAndSave(guidProcess, idOperation, guidCompany, rfc, fm, jsonManager, attributeToGet);

            return downloadDataErrorManagement(result, guidProcess, idOperation);
        }

        /// <summary>
        /// Platform variant. It builds a request DTO, gets the list of file URLs from the cloud and
        /// runs the same per-file loop over that list.
        /// </summary>
        bool downloadDataForPlatform(string guidProcess, string idOperation, string guidCompany, string rfc, IFileManager fm,
            ref ICloudDownload cloudDownload)
        {
            CfdiDownloadDto downloadDto = new CfdiDownloadDto();
            downloadDto.IdRequest = idOperation;
            downloadDto.Rfc = rfc;
            List<string> dataUrlList = new List<string>();

            // Fills the company-specific fields of the DTO through ref. This call sits outside the
            // try block, so its exceptions go up to the catch in downloadFiles.
            ou.getCompanyValuesforDownloadingFromPlatform(guidCompany, ref downloadDto);

            try
            {
                // Returns the URLs to download. If this throws, the catch below records the error
                // itself, so the result-code mapping is never reached.
                dataUrlList = cloudDownload.downloadRequest(downloadDto);
            }
            catch (Exception ecx)
            {
                // ecx.Message is coalesced to an empty string so the log line never shows a null.
                Logger.LogFatal($"{MethodInfo.GetCurrentMethod().Name} - Error: {(ecx.Message ?? "")}");

                // A token failure is recognised only by the text "401" appearing in the exception
                // message; like the communication error branch, it clears the busy flag.
                if (ManagePlatformTokenException(ecx))
                {
                    ou.setBusyFlag(guidProcess, (int)Flags.FlagEnum.DEACTIVE);
                    ou.setError(guidProcess, "401", "El Token ha caducado o no es válido.Intente de nuevo");
                    ou.setErrorDetail(guidProcess, "El Token ha caducado o no es válido. Intente de nuevo");
                    return false;
                }
                else
                {
                    // Any other exception is recorded as code 101, with the communication text in
                    // both the error and the detail. Like the token case, it clears the busy flag
                    // and returns false.
                    ou.setBusyFlag(guidProcess, (int)Flags.FlagEnum.DEACTIVE);
                    ou.setError(guidProcess, "101", "Error de comunicación a los servicios nube. Verifica la conexión a internet y configuración del Firewall");
                    ou.setErrorDetail(guidProcess, "Error de comunicación a los servicios nube. Verifica la conexión a internet y configuración del Firewall");
                    return false;
                }
            }

            // An empty list skips the loop and returns SUCCESSFUL, which
            // downloadDataErrorManagement treats as success.
            int result = downloadAndSaveForPlatform(guidProcess, idOperation, guidCompany, rfc, dataUrlList, fm);

            return downloadDataErrorManagement(result, guidProcess, idOperation);
        }

        /// <summary>
        /// Este método toma el json enviado en la respuesta del 1800, identifica el arreglo en elque vienen las urls o ids
        /// con base en el attributeToGet enviado como parametro y los recorre y toma la lista de URLs, descarga el archivo 
        /// y lo guarda en la carpeta local de descarga
        /// </summary>
        /// <param name="guidProcess">Identificador único del proceso de descarga</param>
        /// <param name="idOperation">Ientificador único de la operacion de descarga</param>
        /// <param name="guidCompany">Identificador único de la empresa a descargar</param>
        int downloadAndSave(string guidProcess, string idOperation, string guidCompany, string rfc,
            IFileManager fm, IJsonManager jsonManager, string attributeToGet)
        {
            ICloudDownload cloudDownload = new CloudDownload();
            // The attribute's JSON text is deserialized into a dynamic array of URL strings.
            var urlsArray = JsonUtil.deserializeObject<dynamic>(jsonManager.getItemToString(attributeToGet));

            // A missing or empty array counts as a bad cloud response and yields DOCUMENT_ERROR,
            // which becomes SSCi_102.
            if (urlsArray == null || urlsArray.Count == 0)
            {
                Logger.LogFatal(GetType().Name, "GuidProcess: " + guidProcess + " y requestId: " + idOperation + " El atributo: \"" + attributeToGet + "\" no contiene ninguna URL");
                return DOCUMENT_ERROR;
            }

            // Each element is converted to string through the dynamic binder.
            foreach (string Url in urlsArray)
            {
                // Cancellation is checked before each file, so a cancel takes effect between
                // files, not during a transfer. This method sets the delete-ready flag itself,
                // because the result mapping does nothing for DOWNLOAD_CANCELLED.
                if (ou.isCancelled(guidProcess))
                {
                    Logger.LogInfo(string.Format("La petición con el guidProcess: {0} y el idRequest: {1} fue cancelada", guidProcess, idOperation));
                    ou.setDeleteReadyFlag(guidProcess, (int)Flags.FlagEnum.ACTIVE);
                    return DOWNLOAD_CANCELLED;
                }

                // The local name comes from the last segment of the URL path, so two URLs that end
                // in the same file name map to one file.
                string filename = getFileNameFromUri(Url);

                // Files already present are skipped. A rerun of the same process only fetches what
                // is missing.
                if (!fm.fileExist(rfc, guidCompany, guidProcess, filename))
                {
                    // File URLs are requested with an empty header dictionary; none of the tokens
                    // used for the list requests are sent.
                    var response = cloudDownload.fileDownload(Url, new Dictionary<string, string> { });

                    if (!response.IsSuccessful)
                    {
                        Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + "- " + "No es posible recuperar el archivo con la url " + Url);

                        // The loop stops at the first failed file. Files saved before it remain in
                        // the folder.
                        return DOWNLOAD_ERROR;
                    }

                    // The raw response bytes are written unchanged under the derived file name.
                    if (!fm.saveZip(rfc, guidCompany, guidProcess, filename, response.RawContent))
                    {
                        Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "Error al guardar el archivo " + filename + " para el RFC " + rfc + " para la empresa " + guidCompany + " con el guidProcess: " + guidProcess + " y el requestId " + idOperation);

                        // A save failure ends the loop and maps to SSCi_105.
                        return FILESYSTEM_ERROR;
                    }
                }
            }
            return SUCCESSFUL;
        }

        /// <summary>
        /// Same loop as downloadAndSave, but over a ready list of strings. It has no empty-list
        /// check, so zero URLs give SUCCESSFUL.
        /// </summary>
        int downloadAndSaveForPlatform(string guidProcess, string idOperation, string guidCompany, string rfc,
            List<string> urlList, IFileManager fm)
        {
            ICloudDownload cloudDownload = new CloudDownload();

            foreach (string Url in urlList)
            {
                // The cancel check and delete-ready handling match downloadAndSave, so
                // DOWNLOAD_CANCELLED reaches the result mapping with nothing left to record.
                if (ou.isCancelled(guidProcess))
                {
                    Logger.LogInfo(string.Format("La petición con el guidProcess: {0} y el idRequest: {1} fue cancelada", guidProcess, idOperation));
                    ou.setDeleteReadyFlag(guidProcess, (int)Flags.FlagEnum.ACTIVE);
                    return DOWNLOAD_CANCELLED;
                }

                string filename = getFileNameFromUri(Url);

                if (!fm.fileExist(rfc, guidCompany, guidProcess, filename))
                {
                    // As in the JSON path, each file is fetched with no extra headers.
                    var response = cloudDownload.fileDownload(Url, new Dictionary<string, string> { });

                    if (!response.IsSuccessful)
                    {
                        Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + "- " + "No es posible recuperar el archivo con la url " + Url);

                        return DOWNLOAD_ERROR;
                    }

                    if (!fm.saveZip(rfc, guidCompany, guidProcess, filename, response.RawContent))
                    {
                        Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "Error al guardar el archivo " + filename + " para el RFC " + rfc + " para la empresa " + guidCompany + " con el guidProcess: " + guidProcess + " y el requestId " + idOperation);

                        return FILESYSTEM_ERROR;
                    }
                }
            }
            return SUCCESSFUL;
        }

        /// <summary>
        /// Este método toma un string con la url y obtiene el nombre del archivo que es parte de la
        /// ruta de la cadena
        /// </summary>
        /// <param name="hreflink">url - cadena a procesar</param>
        string getFileNameFromUri(string hreflink)
        {
            // new Uri requires an absolute URI; a relative or malformed string throws, and the
            // exception ends up in the catch of downloadFiles.
            var uri = new Uri(hreflink);

            // LocalPath leaves out the query and fragment. For example, an absolute URL with path
            // /dir/x.zip and a query string gives x.zip.
            return Path.GetFileName(uri.LocalPath);
        }

        Stream getJsonBytes(string data)
        {
            return new MemoryStream(System.Text.Encoding.UTF8.GetBytes(data));
        }

        ServiceErrorEntity getErrorAndDesc(string response)
        {
            // Reads three optional fields from an error body: status, detail and an errors array.
            dynamic json = JsonUtil.deserializeObject<dynamic>(response);

            ServiceErrorEntity errorEntity = new ServiceErrorEntity();

            // A missing status gives 0, which callers replace with SSCi_101.
            errorEntity.errorCode = json != null && json.status != null ? (int)json.status : 0;
            errorEntity.errorDetail = json != null && json.detail != null ? (string)json.detail : "";
            // All entries of errors are joined with commas. For example, errors ["a","b"] gives
            // message "a,b", and a missing or empty array gives "".
            errorEntity.message = json != null && json.errors != null && json.errors.Count > 0 ? string.Join(",", json.errors) : "";

            return errorEntity;
        }

        bool downloadDataErrorManagement(int methodCallResult, string guidProcess, string idOperation)
        {
            // Each error code logs a fixed SSCi code and message, stores them for the process,
            // marks it ready for deletion and returns false. DOWNLOAD_CANCELLED only returns
            // false, because the loop already set the delete-ready flag.
            switch (methodCallResult)
            {
                case DOCUMENT_ERROR:
                    Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "ErrorCode: " + OrchestratorError.getEnumValue<int>(ProcessError.SSCi_102) + " Message: SSCi Error en la respuesta de los servicios nube");
                    Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "Error al recuperar los datos de los documentos con el guidProcess: " + guidProcess + " y el requestId: " + idOperation);
                    ou.setError(guidProcess, OrchestratorError.getEnumValue<int>(ProcessError.SSCi_102).ToString(), "SSCi Error en la respuesta de los servicios nube");
                    ou.setDeleteReadyFlag(guidProcess, (int)Flags.FlagEnum.ACTIVE);
                    return false;
                case FILESYSTEM_ERROR:
                    Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "ErrorCode: " + OrchestratorError.getEnumValue<int>(ProcessError.SSCi_105) + " Message: SSCi Error al guardar la información de los CFDIs en el directorio local de descarga. Verifica que cuentes con los permisos y espacio suficiente");
                    Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "Error al guardar los documentos con el guidProcess: " + guidProcess + " y el requestId: " + idOperation);
                    ou.setError(guidProcess, OrchestratorError.getEnumValue<int>(ProcessError.SSCi_105).ToString(), "SSCi Error al guardar la información de los CFDIs en el directorio local de descarga. Verifica que cuentes con los permisos y espacio suficiente");
                    ou.setDeleteReadyFlag(guidProcess, (int)Flags.FlagEnum.ACTIVE);
                    return false;
                case DOWNLOAD_ERROR:
                    Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "ErrorCode: " + OrchestratorError.getEnumValue<int>(ProcessError.SSCi_103) + " Message: SSCi Error al descargar la información de los CFDIs desde los servicios nube. Verifica la conexión a internet y configuración del Firewall");
                    Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + "Error al descargar los documentos con el guidProcess: " + guidProcess + " y el requestId: " + idOperation);
                    ou.setError(guidProcess, OrchestratorError.getEnumValue<int>(ProcessError.SSCi_103).ToString(), "SSCi Error al descargar la información de los CFDIs desde los servicios nube. Verifica la conexión a internet y configuración del Firewall");
                    ou.setDeleteReadyFlag(guidProcess, (int)Flags.FlagEnum.ACTIVE);
                    return false;
                case DOWNLOAD_CANCELLED:
                    return false;
                default:
                    // SUCCESSFUL and any unrecognised value report success.
                    return true;
            }
        }

        bool ManagePlatformTokenException(Exception exception)
        {
            // A null message counts as not a token failure. For example, "Request failed 401"
            // returns true and "Timeout" returns false.
            var result = exception.Message != null && exception.Message.Contains("401");

            if (result)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
