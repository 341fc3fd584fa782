/*
 * Uploads every XML document of one request to the ADD through the SACi client and keeps a
 * per-request JSON summary of the outcomes. uploadDocuments walks the file list in order and calls
 * the add endpoint for each file; for each new document it then calls the metadata update
 * endpoint. insertDocumentInfo appends one entry to the summary for each outcome. The process
 * flags go through the shared OrchestratorUtils instance: busy goes on at the start, done and
 * busy-off come at the end, and delete-ready is set when the run is cancelled or fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Security.Permissions;
using OrchestratorWorker.ErrorHandling;
using ErrorHandlerCommon.Enums;
using OrchestratorWorker.Helper;
using SyncCommon.Helper;

using SynchronizerFileManager;
using SynchronizerLog;
using SACiInterface;
using SyncCommon;
using SyncCommon.Entities;
using SyncCommon.Util;

namespace OrchestratorWorker
{
    class UploadingOrchestrator
    {
        /// <summary>
        /// Shared helper for the process flags, the cancellation check and the stored error; the
        /// constructor creates it.
        /// </summary>
        OrchestratorUtils ou;
        ISaciConsummer saciConsummer;
        private const string ERROR_MESSAGE = "Error en el cargado de documentos al ADD";
        private const string FIELD_METADATA_STATUS = "MetadataEstatusApp";
        private const string VALUE_METADATA_STATUS = "Timbrado";
        private const string DUPLICATED_MESSAGE = "El documento ya existe en el ADD";
        private const string ERROR_INSERT_MESSAGE = "El documento no se pudo insertar en el ADD";

        private const string SUMMARY_UPLOADED = "Cargado";
        private const string SUMMARY_NOTUPLOADED = "No cargado";
        private const string SUMMARY_DUPLICATED = "Duplicado";

        /// <summary>
        /// Number of processed documents between flushes of the summary file during the loop.
        /// </summary>
        private const int SUMMARY_CHUNK = 5000;

        internal UploadingOrchestrator()
        {
            ou = new OrchestratorUtils();
            saciConsummer = new SaciConsummer();
        }
        /// <summary>
        /// Cuerpo de proceso para cargar documentos en el ADD
        /// </summary>
        internal void uploadDocuments(string guidProcess, string idOperation, string guidCompany, string rfc, string documentStatus, string clientApplication)
        {
            IFileManager fileManager = new FileManager();
           
            try
            {
                //Cambiar el flag de BUSY a 1 (ocupado)
                ou.setBusyFlag(guidProcess, (int)Enums.State.ON);

                List<string> xmlDocumentsPath;
                //Extraer rutas de archivos 
                xmlDocumentsPath = fileManager.getListDocumentPaths(rfc, guidCompany,guidProcess, DocType.XML);

                // The summary is kept in a file named RequestSummary.json1 in the request's
                // folder. It is flushed in chunks inside the loop and once more at the end.
                IJsonManager resumeManager = new JsonManager(Path.Combine(fileManager.getFolderPath(rfc, guidCompany, guidProcess), "RequestSummary.json1"));

                RequestSummary requestSummary = new RequestSummary();
                requestSummary.documentsInfo = new List<DocumentInfo>();
                requestSummary.requestId = idOperation;

                // Writes the new summary at the root path "", so the later "$.documentsInfo" and
                // totals paths have an object to attach to.
                resumeManager.updateItemValue("", requestSummary, "");
                
                // processedCounter counts attempted documents, including failed and duplicated
                // ones. duplicatedCounter counts only add responses whose message equals
                // DUPLICATED_MESSAGE.
                int processedCounter = 0;
                int duplicatedCounter = 0;

                //Por cada uno de los xml invocar el metodo adddocument de saciService
                for (var j = 0; j < xmlDocumentsPath.Count(); j++)
                {
                    // Cancellation is checked before each document. On cancel the method sets only
                    // delete-ready and returns, so neither the done flag nor the final totals are
                    // written.
                    if (ou.isCancelled(guidProcess))
                    {
                        Logger.LogInfo(String.Format("La petición con el guidProcess: {0} fue cancelada", guidProcess));

                        //Cambiar el flag de status de deleteready a 1 (true)
                        ou.setDeleteReadyFlag(guidProcess, (int)Enums.State.ON);
                        return;
                    }

                    processedCounter++;
                    ResponseRestCaller saciResponse = saciConsummer.saciAddXmlDocument(xmlDocumentsPath[j], guidCompany, documentStatus, clientApplication);                    

                    if (!saciResponse.IsSuccessful)
                    {
                        Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - ErrorCode: " + OrchestratorError.getEnumValue<int>(ProcessError.SSCi_108) + " Message: SSCi Error de comunicación con el Servidor de Aplicaciones BriteVex (SACi) durante el cargado al ADD", null);
                        Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - Error en el uso del servicio para cargar los documentos al ADD", null);
                        Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - Error HTTP " + saciResponse.HttpStatusCode + " content: " + saciResponse.Content, null);

                        // An HTTP "400" counts as a rejection of this one document: it is recorded
                        // as not uploaded and the loop goes on. Any other failure stops the whole
                        // run with SSCi_108 and sets delete-ready.
                        if (String.Equals(saciResponse.HttpStatusCode, "400")) {
                            ServiceErrorEntity serviceError = ToolHelper.Instance.getErrorAndDesc(saciResponse.Content);
                            string msg = !serviceError.message.Equals("") ? serviceError.message : "";
                            // isLoaded is false and uuid is empty, so insertDocumentInfo reads the
                            // UUID from the XML's TimbreFiscalDigital node.
                            insertDocumentInfo(resumeManager, xmlDocumentsPath[j], string.Empty, string.Empty, SUMMARY_NOTUPLOADED, false, msg, false);
                            continue;
                        }

                        ou.setError(guidProcess, OrchestratorError.getEnumValue<int>(ProcessError.SSCi_108).ToString(), "SSCi Error de comunicación con el Servidor de Aplicaciones BriteVex (SACi) durante el cargado al ADD");
                        ou.setDeleteReadyFlag(guidProcess, (int)Enums.State.ON);
                        return;
                    }

                    var jsonResponse = JsonUtil.deserializeObject<dynamic>(saciResponse.Content);
                    // Only the first element of the add response is read; an empty guiddoc means
                    // the server did not create a document.
                    string guidDoc = jsonResponse[0]["guiddoc"];
                    string saciMessage = "";
                    if (String.IsNullOrEmpty(guidDoc))
                    {
                        string msg = jsonResponse[0]["msg"];
                        Logger.LogWarn(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + msg, null);
                        string uuid;
                        // A missing or empty uuid in the response becomes "". In that case
                        // insertDocumentInfo falls back to the UUID in the XML, because this call
                        // also passes isLoaded false.
                        if (String.IsNullOrEmpty((string)jsonResponse[0]["uuid"])) uuid = "";
                        else uuid = ((string)jsonResponse[0]["uuid"]).ToString().ToUpper();
                        saciMessage = uuid;
                        bool isDuplicate = false;
                        string loadingResult = SUMMARY_NOTUPLOADED;

                        // Duplicates get no documentsInfo entry; they show up only in the
                        // totalDuplicados count.
                        if (!DUPLICATED_MESSAGE.Equals(msg))
                        {
                            insertDocumentInfo(resumeManager, xmlDocumentsPath[j], string.Empty, saciMessage, loadingResult, isDuplicate, msg, false);
                        }
                        else
                        {
                            duplicatedCounter++;
                        }
                        
                    }
                    else
                    {
                        //Utilizar el endpoint de update para cambiar el atributo una vez que se realiza el add es necesario cambiar el status a timbrado cuando cambiar el atributo refresca los docs y parece no se cargan nuevamente

                        ResponseRestCaller updateResponse = saciConsummer.saciUpdateDocumentMetadata(guidCompany, guidDoc, new Dictionary<string, string> { { FIELD_METADATA_STATUS, VALUE_METADATA_STATUS } }, clientApplication);

                        // Update failures follow the same split as the add call. A "400" records
                        // the document as uploaded with the error message and moves on. Anything
                        // else ends the run with SSCi_109.
                        if (!updateResponse.IsSuccessful)
                        {
                            Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - ErrorCode: " + OrchestratorError.getEnumValue<int>(ProcessError.SSCi_109) + " Message: SSCi Error de comunicación con el Servidor de Aplicaciones BriteVex (SACi) durante la actualización de información al ADD", null);
                            Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - Error en el uso del servicio para actualizar la metadata de los documentos en el ADD", null);
                            Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - Error HTTP " + updateResponse.HttpStatusCode + " content: " + updateResponse.Content, null);

                            if (String.Equals(updateResponse.HttpStatusCode, "400")) 
                            {
                                ServiceErrorEntity serviceError = ToolHelper.Instance.getErrorAndDesc(updateResponse.Content);
                                string msg = !serviceError.message.Equals("") ? serviceError.message : "";
                                // saciMessage is still "" here because it is set only in the
                                // empty-guiddoc branch. With isLoaded true, the entry is stored
                                // with an empty UUID.
                                insertDocumentInfo(resumeManager, xmlDocumentsPath[j], guidDoc, saciMessage, SUMMARY_UPLOADED, false, msg, true);
                                continue;
                            }

                            ou.setError(guidProcess, OrchestratorError.getEnumValue<int>(ProcessError.SSCi_109).ToString(), "SSCi Error de comunicación con el Servidor de Aplicaciones BriteVex (SACi) durante la actualización de información al ADD");
                            ou.setDeleteReadyFlag(guidProcess, (int)Enums.State.ON);
                            return;
                        }

                        // A successful update whose status is not exactly "200" is only logged.
                        // The message comes from the add response's clientMessage, not from the
                        // update response.
                        if (!updateResponse.HttpStatusCode.Equals("200")) { Logger.LogError(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - Error " + jsonResponse[0]["clientMessage"]); }
                        // For uploaded documents the UUID comes from the XML attribute and is
                        // upper-cased; a missing attribute gives "".
                        insertDocumentInfo(resumeManager, xmlDocumentsPath[j], guidDoc, (DocumentHelper.Instance.getAttribute(xmlDocumentsPath[j], "TimbreFiscalDigital", "UUID") ?? string.Empty).ToUpper(), SUMMARY_UPLOADED, false, string.Empty, true);
                        // The flush happens only when a document succeeds on the counter's
                        // multiple of 5000. For example, if the 5000th document is a duplicate,
                        // nothing is flushed until the end or until 10000 lands on a success.
                        if (processedCounter % SUMMARY_CHUNK == 0) { resumeManager.updateJsonFile(); }
                    }
                }

                // The totals are written only after the loop finishes, so runs that return early
                // leave them out of the summary.
                resumeManager.updateItemValue("$.totalProcesados", processedCounter, "");
                resumeManager.updateItemValue("$.totalDuplicados", duplicatedCounter, "");

                // Writes the final summary file before the done flag is set.
                resumeManager.updateJsonFile();

                //Actualizar flag ready a true
                ou.setDoneFlag(guidProcess, (int)Enums.State.ON);
                //Actualizar flag de busy a false
                ou.setBusyFlag(guidProcess, (int)Enums.State.OFF);

            }
            catch (Exception ex)
            {
                // Any exception, including one from deserializing or indexing the response, ends
                // the run with SSCi_100. The busy flag is not turned off on this path.
                Logger.LogFatal(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - ErrorCode: " + OrchestratorError.getEnumValue<int>(ProcessError.SSCi_100) + " Message: SSCi Error en el proceso de sincronización de información. Consulta a tu distribuidor", null);
                Logger.LogError(GetType().Name, MethodInfo.GetCurrentMethod().Name + " - " + ERROR_MESSAGE, ex);
                ou.setError(guidProcess, OrchestratorError.getEnumValue<int>(ProcessError.SSCi_100).ToString(), "SSCi Error en el proceso de sincronización de información. Consulta a tu distribuidor");
                //Cambiar el flag de status de deleteready a 1 (true)
                ou.setDeleteReadyFlag(guidProcess, (int)Enums.State.ON);
            }
        }

        /// <summary>
        /// Builds one DocumentInfo and appends it to the summary's documentsInfo array. isLoaded
        /// only controls the UUID fallback.
        /// </summary>
        internal void insertDocumentInfo(IJsonManager jsonManager, string filename, string guidDocument, string uuid, string loadingResult, bool isDuplicate, string error,bool isLoaded = true) {
            DocumentInfo currentDocInfo = new DocumentInfo();
            currentDocInfo.processDocumentErrors = new List<ErrorInfo>();
            // Every entry gets exactly one ErrorInfo, even when error is empty, as it is for
            // successful uploads.
            ErrorInfo errorInfo = new ErrorInfo { errorMessage = error };
            currentDocInfo.processDocumentErrors.Add(errorInfo);
            currentDocInfo.fileName = filename;

            // For documents that were not loaded and have no UUID from the server, the UUID is
            // read from the file's TimbreFiscalDigital node. This value is stored without
            // upper-casing and may be null if the attribute is absent.
            if (!isLoaded && uuid.Equals(string.Empty)) {
                uuid = DocumentHelper.Instance.getAttribute(filename, "TimbreFiscalDigital", "UUID");
            }

            currentDocInfo.documentGuid = guidDocument;
            currentDocInfo.Uuid = uuid;
            currentDocInfo.ResultadoCarga = loadingResult;
            currentDocInfo.Duplicado = isDuplicate;

            // Appends to the array at "$.documentsInfo"; the entry reaches disk only when the
            // caller later calls updateJsonFile.
            jsonManager.addItemValue("$.documentsInfo", currentDocInfo, null);
        }
    }
}
