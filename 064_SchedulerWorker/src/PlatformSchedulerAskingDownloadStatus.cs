/*
 * Checks with the synchronizer whether a registered download has finished, and records the outcome
 * on the scheduled row that guidProcess identifies, through ISchedulerProcessUtils. The one method
 * first asks tryAgain whether the row may be attempted, then raises the busy flag, calls
 * GetRequestDownloadStatus and branches on the reply. An unsuccessful HTTP reply, or an error code
 * inside a successful body, stores error code, message and detail. A currentProcessId of 6 sets
 * the done flag. Every exit after the busy flag is raised, including the exception handler, lowers
 * it again.
 */
using ErrorHandlerCommon.Enums;
using SynchronizerConsumer;
using SynchronizerConsumer.Interfaces;
using SynchronizerLog;
using System;
using System.Collections.Generic;
using System.Reflection;
using SyncCommon;
using SyncCommon.Util;
using SyncCommon.Entities;
using SyncCommon.Helper;

namespace SchedulerWorker
{
    /// <summary>
    /// Clase que maneja los estados de las peticiones de si el proceso de descarga se encuentra ocupado y si se encuentra
    /// dormido, además de que pregunta por el status del proceso de descarga al SSCi
    /// </summary>
    class PlatformSchedulerAskingDownloadStatus
    {
        /// <summary>
        /// Row-state helper; every read and write of the process row goes through it, keyed by
        /// guidProcess.
        /// </summary>
        private ISchedulerProcessUtils spu;
        private const string ERROR_MESSAGE = "Error al preguntar el estado de la petición";
        private const string ERROR_MESSAGE_SSCi = "Error al preguntar el estado de la petición en Sincronizador";
        private const string EMPTY_CONTENT = "Vacío el contenido de la respuesta al consumir el servicio GetRequestDownloadStatus";

        internal PlatformSchedulerAskingDownloadStatus()
        {
            spu = new PlatformSchedulerUtils();
        }
        /// <summary>
        /// Pregunta por el estado de la petición de descarga al SSCi
        /// </summary>
        /// <param name="guidProcess"> identificador del proceso de descarga global </param>
        /// <param name="guidCompany"> identificador de la compañia </param>
        /// <param name="guidProcessDownload"> identificador de la descarga en el SSCi </param>
        internal void askForDownloadStatus(string guidProcess, string guidCompany, String guidProcessDownload)
        {
            IConsumer consumerSSCi = new Consumer();

            /// si tryAgain es true puede intentar la siguiente descarga, si no se sale del metodo
            try
            {
                // Returns without touching any flag when tryAgain refuses the row, so a skipped
                // row keeps its current state.
                if (!spu.tryAgain(guidProcess))
                {
                    return;
                }

                // Every branch below resets this flag to 0; a return that skipped that reset would
                // leave the row at 1.
                spu.setBusyFlag(guidProcess, 1);//entra a preguntar por el status, la fila se marca como ocupado

                // Empty header set; the consumer gets no extra headers for this call.
                Dictionary<string, string> headers = new Dictionary<string, string>();

                ResponseRestCaller responseAskingStatusSSCi = consumerSSCi.GetRequestDownloadStatus(guidCompany, guidProcessDownload, headers);

                // A null response is only logged: the row gets neither an error nor the done flag,
                // and busy is cleared at the end.
                if (responseAskingStatusSSCi != null)
                {
                    ServiceErrorEntity serviceErrorSSCi = new ServiceErrorEntity();
                    if (!responseAskingStatusSSCi.IsSuccessful)
                    {
                        // Non-successful HTTP replies are parsed with getErrorAndDesc, while
                        // successful ones go through getErrorInResponse further down.
                        serviceErrorSSCi = ToolHelper.Instance.getErrorAndDesc(responseAskingStatusSSCi.Content);
                        Logger.LogInfo(GetType().Name, MethodBase.GetCurrentMethod().Name + " - Respuesta SSCi: " + responseAskingStatusSSCi.Content);

                        // Falls back to the NotResolveRequest code when the body carries none; a
                        // parsed errorCode of 0 becomes that enum's int value.
                        int errorCode = serviceErrorSSCi.errorCode != 0 ? serviceErrorSSCi.errorCode : ErrorHandlerMsg.getEnumValue<int>(ErrorCode.NotResolveRequest);
                        string message = !serviceErrorSSCi.message.Equals("") ? serviceErrorSSCi.message : "";
                        string detail = !serviceErrorSSCi.errorDetail.Equals("") ? serviceErrorSSCi.errorDetail : "";
                        // The raw body is preferred as the stored message; the parsed message is
                        // used only when the body is an empty string.
                        string errorToShow = (!responseAskingStatusSSCi.Content.Equals("")) ? responseAskingStatusSSCi.Content : message;

                        // Logs the raw body when there is one, otherwise the code, the message
                        // and, if non-empty, the detail.
                        if (!responseAskingStatusSSCi.Content.Equals(""))
                        {
                            Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + errorToShow);
                        }
                        else
                        {
                            Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - ErrorCode: " + errorCode.ToString() + " Message: " + message + (!detail.Equals("") ? " Detail: " + detail : ""));
                        }

                        Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ERROR_MESSAGE_SSCi + ". GuidProcess: " + guidProcess);
                        Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + "Error servicio SSCi" + responseAskingStatusSSCi.HttpStatusCode);

                        // Error, detail and busy reset are all written before the return, so this
                        // pass never sets the done flag for the row.
                        spu.setError(guidProcess, errorCode.ToString(), errorToShow);
                        spu.setErrorDetail(guidProcess, detail);
                        spu.setBusyFlag(guidProcess, 0);
                        return;
                    }

                    // A successful HTTP reply can still carry an application error; a non-zero
                    // errorCode in the body is handled like a failure.
                    serviceErrorSSCi = ToolHelper.Instance.getErrorInResponse(responseAskingStatusSSCi.Content);

                    if (serviceErrorSSCi.errorCode != 0)
                    {
                        Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - ErrorCode: " + serviceErrorSSCi.errorCode.ToString() + " Message: " + serviceErrorSSCi.message + " Detail: " + serviceErrorSSCi.errorDetail);

                        // Here the whole response body is saved as the error message, and the
                        // parsed detail is stored separately.
                        spu.setError(guidProcess, serviceErrorSSCi.errorCode.ToString(), responseAskingStatusSSCi.Content);
                        spu.setErrorDetail(guidProcess, serviceErrorSSCi.errorDetail);
                        spu.setBusyFlag(guidProcess, 0);
                        return;
                    }

                    // int.Parse throws FormatException on a non-numeric value, which sends control
                    // to the catch below and stores the DownloadProcess error.
                    int currentProcessId = int.Parse(new JsonManager(responseAskingStatusSSCi.Content, "").getItemToString("currentProcessId"));
                    if (currentProcessId == 6) // Si el currentProcess es la descarga de cfdis. ya termino el proceso! 
                    {
                        // Any other currentProcessId leaves the done flag untouched, so the row
                        // only has its busy flag cleared below.
                        spu.setDoneFlag(guidProcess, 1);
                    }
                }
                else
                {
                    Logger.LogError(EMPTY_CONTENT);
                }

                spu.setBusyFlag(guidProcess, 0);
            }
            catch (Exception ex)
            {
                // Every exception, whether from the consumer, from parsing or from the spu calls,
                // is stored with the DownloadProcess code and one fixed message; the exception
                // text itself reaches only the log.
                Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - ErrorCode: " + ErrorHandlerMsg.getEnumValue<int>(ProcessError.DownloadProcess) + " Message: SSCi " + "Error de comunicación con el Servidor de Aplicaciones BriteVex (SACi) durante el cargado al ADD");
                Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ERROR_MESSAGE, ex);

                spu.setError(guidProcess, ErrorHandlerMsg.getEnumValue<int>(ProcessError.DownloadProcess).ToString(), "Error de comunicación con el Servidor de Aplicaciones BriteVex (SACi) durante el cargado al ADD");
                spu.setErrorDetail(guidProcess, "Error de comunicación con el Servidor de Aplicaciones BriteVex (SACi) durante el cargado al ADD");
                spu.setBusyFlag(guidProcess, 0);
            }
        }
    }
}
