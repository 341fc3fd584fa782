/*
 * Marks cancelled documents as cancelled in a remote document store and records each outcome in a
 * per-process JSON summary. updateMetadata reads every document JSON file of a process and checks
 * for cancellation before each file and each document. It passes each document to
 * updateMetadataFromJson, which looks the document up by UUID through the SACi consumer, sends a
 * status and cancellation-date update, and writes a per-document entry through updateSummaryFile.
 * Counters passed by ref and one shared IJsonManager accumulate results across all files. A
 * critical service error, a cancellation or an exception stops the run and sets process flags.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SyncCommon;
using SACiInterface;
using OrchestratorWorker.Helper;
using SyncCommon.Helper;
using System.Net;
using SynchronizerLog;
using OrchestratorWorker.ErrorHandling;
using SyncCommon.Util;
using SynchronizerFileManager;
using ErrorHandlerCommon.Enums;
using SyncCommon.Entities;
using System.Dynamic;

namespace OrchestratorWorker
{
    class UpdatingMetadataOrchestrator
    {
        private OrchestratorUtils ou;
        private ISaciConsummer saciConsummer = null;

        private const string ERROR_MESSAGE = "Error en la actualización de metadata de los documentos en el ADD";
        private const string FIELD_CANCEL_DATE = "CancelDate";
        private const string FIELD_METADATA_STATUS = "MetadataEstatusApp";
        private const string FIELD_GUID_DOCUMENT = "GuidDocument";
        private const string VALUE_METADATA_STATUS = "Cancelado";
        private const string DOCTYPE_DOCUMENT = "document";
        private const string APPTYPE_VALUE = "SSCi";

        /// <summary>
        /// Return codes of updateMetadataFromJson. Only CRITICAL_ERROR aborts the whole run. A
        /// DOCUMENT_ERROR has already been written to the summary, so the loop simply moves on to
        /// the next document.
        /// </summary>
        private const int SUCCESSFUL = 0;
        private const int DOCUMENT_ERROR = 1;
        private const int CRITICAL_ERROR = 2;

        /// <summary>
        /// Number of processed documents between intermediate flushes of the summary file. With
        /// 12000 documents, the file is written after the 5000th and the 10000th documents and
        /// again when the totals are written at the end.
        /// </summary>
        private const int SUMMARY_CHUNK = 5000;
        private const string SUMMARY_CANCELLATION_UPDATED = "Actualizado";
        private const string SUMMARY_CANCELLATION_NOTUPDATED = "No actualizado";
        /// <summary>
        /// Format string filled with the document UUID when the cancellation date cannot be parsed.
        /// </summary>
        private const string SUMMARY_CANCELLATION_DATE_ERROR = "El documento {0} no cuenta con una fecha de cancelación correcta";

        internal UpdatingMetadataOrchestrator()
        {
            ou = new OrchestratorUtils();
            saciConsummer = new SaciConsummer();
        }

        /// <summary>
        /// Drives the metadata update for one process. It sets the busy flag, prepares the summary,
        /// walks all document files, and ends by writing the totals and setting the done flag.
        /// Every early exit sets the delete-ready flag instead.
        /// </summary>
        internal void updateMetadata(string guidProcess, string idOperation, string guidCompany, string rfc, string clientApplication)
        {
            IFileManager fileManager = new FileManager();
            IJsonManager jsonManager;
            RequestSummary resultInfo = new RequestSummary();

            try
            {
                ou.setBusyFlag(guidProcess, 1);

                int totalConEstadoCancelado = 0;
                int totalProcesados = 0;
                int totalCanceladosActualizados = 0;

                // The summary lives in the process folder as RequestSummary.json1 and is shared by
                // all documents of this run.
                jsonManager = new JsonManager(Path.Combine(fileManager.getFolderPath(rfc, guidCompany,
                    guidProcess), "RequestSummary.json1"));

                // A summary without a requestId is treated as new. It is seeded with the operation
                // id and an empty document list. An existing summary is kept, so entries written
                // during loading stay available to updateSummaryFile.
                if (string.IsNullOrEmpty(jsonManager.getItemToString("$.requestId")))
                {
                    resultInfo.requestId = idOperation;
                    initializeRequestResultObjects(ref resultInfo);
                    jsonManager.updateItemValue("", resultInfo, "");
                }

                //Obteniendo la lista de todos los archivos JSON de los documentos para la actualización de metadata
                foreach (string fileName in fileManager.getListDocumentPaths(rfc, 
                    guidCompany, guidProcess, DocType.JSON))
                {
                    // Cancellation is checked before each file and again before each document. A
                    // cancelled request returns before the final totals and done flag are written.
                    if (ou.isCancelled(guidProcess))
                    {
                        Logger.LogInfo(string.Format("La petición con el guidProcess: {0} fue cancelada", guidProcess));
                        ou.setDeleteReadyFlag(guidProcess, 1);
                        return;
                    }

                    dynamic metadataJson = JsonUtil.deserializeObject<dynamic>(File.ReadAllText(fileName));

                    // A value with a non-null Count is handled as a collection, and each element
                    // is processed as one document. Anything else is handled as a single document
                    // object.
                    if (metadataJson.Count != null)
                    {
                        foreach (dynamic document in metadataJson)
                        {
                            if (ou.isCancelled(guidProcess)) 
                            {
                                Logger.LogInfo(string.Format("La petición con el guidProcess: {0} fue cancelada", guidProcess));
                                ou.setDeleteReadyFlag(guidProcess, 1);
                                return;
                            }

                            // Counts every document handled, whether or not it was cancelled. This
                            // counter drives the chunked flushes across all files, not per file.
                            totalProcesados++;

                            dynamic processResult =  updateMetadataFromJson(guidCompany, clientApplication, document,
                                ref totalConEstadoCancelado, ref jsonManager, ref totalCanceladosActualizados);

                            // Only CRITICAL_ERROR, which is a service failure other than HTTP 400,
                            // stops processing. The SSCi_109 error is recorded and the
                            // delete-ready flag is set.
                            if (processResult is int && processResult == CRITICAL_ERROR)
                            {
                                Logger.LogFatal(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name +
                                    " - ErrorCode: " + OrchestratorError.getEnumValue<int>(ProcessError.SSCi_109).ToString()
                                    + " Message: SSCi Error de comunicación con el Servidor de Aplicaciones BriteVex (SACi) durante la actualización de información al ADD");
                                Logger.LogFatal(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name +
                                    " - Error en el uso del servicio para actualizar la metadata de los documentos en el ADD");

                                ou.setError(guidProcess, OrchestratorError.getEnumValue<int>(ProcessError.SSCi_109).ToString(),
                                    "SSCi Error de comunicación con el Servidor de Aplicaciones BriteVex (SACi) durante la actualización de información al ADD");
                                ou.setDeleteReadyFlag(guidProcess, 1);
                                return;
                            }

                            //Update JSON Summary file chunks
                            if (totalProcesados % SUMMARY_CHUNK == 0)
                            {
                                jsonManager.updateJsonFile();
                            }

                        }
                    }
                    else
                    {
                        // Same handling as the per-element branch above, applied to a file that
                        // holds one document.
                        totalProcesados++;

                        dynamic processResult = updateMetadataFromJson(guidCompany, clientApplication, metadataJson,
                            ref totalConEstadoCancelado, ref jsonManager, ref totalCanceladosActualizados);

                        if (processResult is int && processResult == CRITICAL_ERROR)
                        {
                            Logger.LogFatal(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name +
                                " - ErrorCode: " + OrchestratorError.getEnumValue<int>(ProcessError.SSCi_109).ToString()
                                + " Message: SSCi Error de comunicación con el Servidor de Aplicaciones BriteVex (SACi) durante la actualización de información al ADD");
                            Logger.LogFatal(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name +
                                " - Error en el uso del servicio para actualizar la metadata de los documentos en el ADD");

                            ou.setError(guidProcess, OrchestratorError.getEnumValue<int>(ProcessError.SSCi_109).ToString(),
                                "SSCi Error de comunicación con el Servidor de Aplicaciones BriteVex (SACi) durante la actualización de información al ADD");
                            ou.setDeleteReadyFlag(guidProcess, 1);
                            return;
                        }

                        //Update JSON Summary file chunks
                        if (totalProcesados % SUMMARY_CHUNK == 0)
                        {
                            jsonManager.updateJsonFile();
                        }
                    }

                }

                // The emitted total comes from the summary's own totalProcesados item, not from
                // the local counter. If that item is missing or not numeric, it stays 0.
                int totalEmitidos = 0;
                int.TryParse(jsonManager.getItemToString("$.totalProcesados"), out totalEmitidos);

                jsonManager.updateItemValue("$.totalConEstadoCancelado", totalConEstadoCancelado, "");
                // Active documents are the emitted total minus those found cancelled. For example,
                // 120 emitted and 20 cancelled gives 100. When no emitted total is known, 0 is
                // written.
                jsonManager.updateItemValue("$.totalConEstadoVigente",
                    totalEmitidos == 0 ? 0 : totalEmitidos - totalConEstadoCancelado, "");
                jsonManager.updateItemValue("$.totalCanceladosActualizados", totalCanceladosActualizados, "");
                jsonManager.updateJsonFile();

                ou.setDoneFlag(guidProcess, 1);
                ou.setBusyFlag(guidProcess, 0);

            }
            catch (Exception error)
            {
                // Any unexpected exception ends the run with error SSCi_100 and the delete-ready
                // flag. The busy flag set at the start is not reset on this path.
                Logger.LogFatal(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name +
                    " - ErrorCode: " + OrchestratorError.getEnumValue<int>(ProcessError.SSCi_100).ToString() +
                    " Message: SSCi Error en el proceso de sincronización de información. Consulta a tu distribuidor");
                Logger.LogError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + ERROR_MESSAGE, error);

                ou.setError(guidProcess, OrchestratorError.getEnumValue<int>(ProcessError.SSCi_100).ToString(),
                    "SSCi Error en el proceso de sincronización de información. Consulta a tu distribuidor");
                ou.setDeleteReadyFlag(guidProcess, 1);
            }
        } //Fin del método updateMetadata

        /*********************************************************************/
        //Actualizando la metadata del documento
        private int updateMetadataFromJson(string guidCompany, string clientApplication, dynamic metadataJson,
            ref int totalConEstadoCancelado, ref IJsonManager jsonManager, ref int totalCanceladosActualizados)
        {
            // The UUID is uppercased before it is used, so the remote query and the summary
            // lookups all use the same casing.
            string uuid = (string)metadataJson["Uuid"];
            uuid = uuid.ToUpper();

            // A non-empty FechaCancelacion is the only thing that marks a document as cancelled.
            // Documents without it skip every service call.
            string cancellationDate = metadataJson["FechaCancelacion"];
            string guidDocument = string.Empty;

            //Es cancelado y además es la única condición necesaria para actualizar en el sistema
            if (!string.IsNullOrEmpty(cancellationDate))
            {
                // Incremented as soon as the document is seen as cancelled, even if the later
                // lookup or update fails.
                totalConEstadoCancelado++;

                // A trailing "+00:00" offset is removed from the date string. That stripped text
                // is both sent to the service and parsed below.
                cancellationDate = cancellationDate.Replace("+00:00","");
                // Queries the store for one record matching the UUID and asks only for the
                // document GUID and the current status. Page and size are both 1.
                ResponseRestCaller saciResult = saciConsummer.saciGetDatas(guidCompany, getQueryObject(uuid),
                            new List<string>() { FIELD_GUID_DOCUMENT, FIELD_METADATA_STATUS }, DOCTYPE_DOCUMENT, 1, 1, APPTYPE_VALUE);
                
                if (!saciResult.IsSuccessful)
                {
                    Logger.LogFatal(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name +
                        " - Error en el uso del servicio para la consulta de metadata del documento en el ADD");
                    Logger.LogFatal(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name +
                        " - Error HTTP " + saciResult.HttpStatusCode + " content: " + saciResult.Content);

                    // HTTP 400 is treated as a problem with this document. Its service message
                    // goes into the summary as "No actualizado" and processing continues. Any
                    // other failure status is returned as critical.
                    if (saciResult.HttpStatusCode.Equals("400"))
                    {

                        ServiceErrorEntity serviceErrorEntity = ToolHelper.Instance.getErrorAndDesc(saciResult.Content);
                        string detailMessage = !serviceErrorEntity.message.Equals("") ? serviceErrorEntity.message : ""; 

                        // guidDocument is still empty here, so a newly added summary entry has no
                        // document GUID.
                        updateSummaryFile(uuid, guidDocument,
                            SUMMARY_CANCELLATION_NOTUPDATED, detailMessage, metadataJson, ref jsonManager);

                        return DOCUMENT_ERROR;
                    }
                    else
                    {
                        return CRITICAL_ERROR;
                    }

                }
                else
                {
                    dynamic documentMetadata = JsonUtil.deserializeObject<dynamic>(saciResult.Content);

                    // An empty or missing result list means the document was not found. This is
                    // logged, recorded in the summary as not updated, and treated as a
                    // document-level error.
                    if (documentMetadata == null || documentMetadata.data == null || documentMetadata.data.Count == 0)
                    {
                        string detailMessage = "Confirma que el XML exista en el ADD o que no existan errores con la Base de Datos.";
                        Logger.LogError(GetType().Name, detailMessage);
                        updateSummaryFile(uuid, guidDocument,
                            SUMMARY_CANCELLATION_NOTUPDATED, detailMessage, metadataJson, ref jsonManager);

                        return DOCUMENT_ERROR;
                    }
                    else
                    {
                        // The response uses lowercase keys, so the GUID is read from
                        // "guiddocument" rather than from the requested field name.
                        guidDocument = (string)documentMetadata.data[0]["guiddocument"];
                        Dictionary<string, string> metadataToUpdate = new Dictionary<string, string>();

                        // The update always sets the status to "Cancelado", and it carries the
                        // cancellation date only if that date is valid.
                        metadataToUpdate.Add(FIELD_METADATA_STATUS, VALUE_METADATA_STATUS);
                        metadataToUpdate.Add(FIELD_CANCEL_DATE, cancellationDate);

                        DateTime cancellationDateTime;
                        // An unparseable date or DateTime.MinValue drops the date field but still
                        // sends the status update. The summary is marked "Actualizado" here with
                        // the date error message. Because the date key is gone, the summary is not
                        // written a second time after a successful update.
                        if (!DateTime.TryParse(cancellationDate, out cancellationDateTime) || 
                            cancellationDateTime.Equals(DateTime.MinValue))
                        {
                            metadataToUpdate.Remove(FIELD_CANCEL_DATE);

                            string errorMessage = 
                                string.Format(SUMMARY_CANCELLATION_DATE_ERROR, uuid);

                            updateSummaryFile(uuid, guidDocument,
                                SUMMARY_CANCELLATION_UPDATED, errorMessage, metadataJson, ref jsonManager);

                        }

                        /*******************************************/
                        //Ejecutando el servicio de actualización 
                        ResponseRestCaller updateResult = saciConsummer.saciUpdateDocumentMetadata(
                            guidCompany, guidDocument, metadataToUpdate, clientApplication);

                        // Update failures follow the same rule as the lookup. A 400 response is
                        // recorded as not updated and the run continues, while any other status is
                        // critical.
                        if (!updateResult.IsSuccessful)
                        {
                            Logger.LogFatal(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name +
                                " - Error en el uso del servicio para actualizar la metadata del documento en el ADD");
                            Logger.LogFatal(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name +
                                " - Error HTTP " + updateResult.HttpStatusCode + " content: " + updateResult.Content);
                            if (updateResult.HttpStatusCode.Equals("400"))
                            {
                                ServiceErrorEntity serviceErrorEntity = ToolHelper.Instance.getErrorAndDesc(updateResult.Content);
                                string detailMessage = !serviceErrorEntity.message.Equals("") ? serviceErrorEntity.message : "";

                                updateSummaryFile(uuid, guidDocument,
                                    SUMMARY_CANCELLATION_NOTUPDATED, detailMessage, metadataJson, ref jsonManager);

                                return DOCUMENT_ERROR;
                            }
                            else
                            {
                                return CRITICAL_ERROR;
                            }
                        }
                        else
                        {
                            //Se extrae su estado actual en el ADD
                            if (documentMetadata.data[0][FIELD_METADATA_STATUS.ToLower()] != VALUE_METADATA_STATUS)
                            {
                                totalCanceladosActualizados++;
                            }

                            // Writes the success entry only when the date was valid. The
                            // invalid-date case was already written above with its error message.
                            if (metadataToUpdate.ContainsKey(FIELD_CANCEL_DATE))
                            {
                                updateSummaryFile(uuid, guidDocument,
                                    SUMMARY_CANCELLATION_UPDATED, string.Empty, metadataJson, ref jsonManager);
                            }

                        }//Fin del if(!updateResult.IsSuccessful)

                    }//Fin del if (documentMetadata.data != null)

                }//Fin del if(!saciResult.IsSuccessful)

            }
            //Si no se tuvo que haber creado al emitirse el documento, no se incluye en la lista: existRecordInSummary(uuid, ref resultInfo), se evita meter sumategarios
            //En otro caso, sucede cuando en la siguiente sincronización se crea y después se actualiza la metadata
            else if (existRecordInSummary(uuid, ref jsonManager))
            {
                //Siempre el registro existirá porque fue incluido durante la carga
                updateSummaryFile(uuid, guidDocument,
                    SUMMARY_CANCELLATION_NOTUPDATED, string.Empty, metadataJson, ref jsonManager);
            }

            // Reached for documents that are not cancelled and for cancelled documents whose
            // update succeeded.
            return SUCCESSFUL;

        }//Fin del método updateMetadataFromJson

        //Creando el objeto para la consulta del documento
        private dynamic getQueryObject(string uuid)
        {
            dynamic obj = new ExpandoObject();
            obj.C = "UUID";
            obj.V = new List<string>() { uuid };
            obj.O = 0;

            return obj;

        }//Fin del método getQueryObject

        //Inicializando la lista de documentos del resumen
        private void initializeRequestResultObjects(ref RequestSummary resultInfo)
        {
            if (resultInfo.documentsInfo == null)
            {
                resultInfo.documentsInfo = new List<DocumentInfo>();
            }
        }

        //Actualizando información necesaria para el Json de resumen
        private void updateSummaryFile(string uuidDocument, string guidDocument, string cancelledResult, string error, 
            dynamic metadataJson, ref IJsonManager jsonManager)
        {
            // JSONPath filter that selects the documentsInfo entry whose Uuid equals the given
            // value. The UUID is inserted into the path as-is.
            string uuidPath = "$.documentsInfo[?(@.Uuid == '" + uuidDocument + "')]";

            bool existInSummary = jsonManager.existItem(uuidPath);
            DocumentInfo documentInfo = JsonUtil.deserializeObject<DocumentInfo>(metadataJson.ToString());

            if (documentInfo.processDocumentErrors == null)
            {
                documentInfo.processDocumentErrors = new List<ErrorInfo>();
            }

            // For an existing entry, the GUID, file name, Duplicado flag and ResultadoCarga are
            // carried over from the stored record, so values from the load stage survive. Only the
            // cancellation result and errors come from this call.
            if (existInSummary)
            {
                DocumentInfo previousRecord = jsonManager.getItemToObcject<DocumentInfo>(uuidPath);

                documentInfo.Uuid = uuidDocument;
                documentInfo.documentGuid = previousRecord.documentGuid;
                documentInfo.fileName = previousRecord.fileName;
                documentInfo.Duplicado = previousRecord.Duplicado;
                documentInfo.ResultadoCarga = previousRecord.ResultadoCarga;
                documentInfo.ResultadoCancelado = cancelledResult;
                isEmptyError(error, ref documentInfo);

                jsonManager.updateItemValue(uuidPath, documentInfo, "");
            }
            else
            {
                // For a new entry, the GUID is whatever the caller passed, which is empty when the
                // lookup failed. The entry is then appended to documentsInfo.
                documentInfo.Uuid = uuidDocument;
                documentInfo.documentGuid = guidDocument;
                documentInfo.ResultadoCancelado = cancelledResult;
                isEmptyError(error, ref documentInfo);

                jsonManager.addItemValue("$.documentsInfo", documentInfo, null);
            }

        }//Fin del método updateSummaryFile

        /// <summary>
        /// Uses the same UUID filter as updateSummaryFile, so both methods agree on which entry
        /// belongs to a document.
        /// </summary>
        private bool existRecordInSummary(string uuidDocument, ref IJsonManager jsonManager)
        {
            string uuidPath = "$.documentsInfo[?(@.Uuid == '" + uuidDocument + "')]";
            return jsonManager.existItem(uuidPath);
        }

        /// <summary>
        /// Adds the message as an ErrorInfo only when it is not an empty string. An empty message
        /// leaves the error list unchanged.
        /// </summary>
        private void isEmptyError(string error, ref DocumentInfo documentInfo)
        {
            if (!error.Equals(string.Empty))
            {
                documentInfo.processDocumentErrors.Add(new ErrorInfo { errorMessage = error });
            }
        }
    }
}
