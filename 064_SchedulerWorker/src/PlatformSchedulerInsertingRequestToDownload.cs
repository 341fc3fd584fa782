/*
 * Registers a new download for a company with the synchronizer, using an operation id given by the
 * caller, and stores the id of the created download on the process row. After tryAgain passes and
 * the busy flag is set, the company's stored values are loaded by guidCompany and sent to
 * AddRequestDownload as an anonymous object. A non-successful reply stores the parsed error code
 * and detail. A successful one saves the returned id through setGuidProcessDownload and sets the
 * done flag. Every exit after the flag is raised clears it, and any exception is recorded as
 * NotResolveRequest with fixed messages.
 */
using ErrorHandlerCommon.Enums;
using SyncCommon;
using SyncCommon.Entities;
using SyncCommon.Helper;
using SyncCommon.Util;
using SynchronizerConsumer;
using SynchronizerConsumer.Interfaces;
using DBManager.Utils;
using SynchronizerLog;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace SchedulerWorker
{
    class PlatformSchedulerInsertingRequestToDownload
    {
        private ISchedulerProcessUtils spu;
        private const string ERROR_MESSAGE = "Error en el proceso de descarga";
        private const string ERROR_MESSAGE_SSCi = "Error al registrar la descarga en Sincronizador";
        private const string EMPTY_CONTENT = "Vacío el contenido de la respuesta al consumir el servicio AddRequestDownload";
        internal PlatformSchedulerInsertingRequestToDownload()
        {
            spu = new PlatformSchedulerUtils();
        }

        /// <summary>
        /// Registra una descarga de CFDIs desde la plataforma
        /// </summary> 
        /// <param name="guidProcess"> identificador del proceso de descarga </param>
        /// <param name="guidCompany"> identificador de la compañía </param>
        /// <param name="idOperation"> identificador de la operación en la plataforma </param>
        internal void insertDownload(string guidProcess, string guidCompany, string idOperation)
        {
            IConsumer consumerSSCi = new Consumer();

            //si tryAgain es true puede intentar la siguiente descarga, si no se sale del metodo
            try
            {
                // Skips the row entirely, with no flag change, when tryAgain refuses it.
                if (!spu.tryAgain(guidProcess))
                {
                    return;
                }

                spu.setBusyFlag(guidProcess, 1);//entra a registrar la descarga, la fila se marca como ocupado

                AutomatedDownloadCompaniesTableDTO companyValues = new AutomatedDownloadCompaniesTableDTO();
                // Fills the empty DTO in place from the stored company data; its RFC, InstanceID
                // and LicToken go into the request body.
                spu.getCompanyValues(guidCompany, ref companyValues);

                // CloudToken, RequestType and DocumentStatus are fixed values on this path; only
                // the company fields and idOperation vary.
                var parameters = new { RFC = companyValues.RFC, IdOperation = idOperation, CloudToken = "PlatformDownload", InstanceId = companyValues.InstanceID, LicToken = companyValues.LicToken, RequestType = "Daily", DocumentStatus = "Todos" };

                Dictionary<string, string> headers = new Dictionary<string, string>();

                // An empty header dictionary is passed, so nothing extra is added to the call.
                ResponseRestCaller responseInsertingRequestSSCi = consumerSSCi.AddRequestDownload(guidCompany, parameters, headers);

                // A null response is only logged: no error and no done flag are stored, and busy
                // is cleared below.
                if (responseInsertingRequestSSCi != null)
                {
                    ServiceErrorEntity serviceErrorSSCi = new ServiceErrorEntity();
                    if (!responseInsertingRequestSSCi.IsSuccessful)
                    {
                        serviceErrorSSCi = ToolHelper.Instance.getErrorAndDesc(responseInsertingRequestSSCi.Content);
                        Logger.LogInfo(GetType().Name, MethodBase.GetCurrentMethod().Name + " - Respuesta SSCi: " + responseInsertingRequestSSCi.Content);

                        // A body without an error code falls back to NotResolveRequest.
                        int errorCode = serviceErrorSSCi.errorCode != 0 ? serviceErrorSSCi.errorCode : ErrorHandlerMsg.getEnumValue<int>(ErrorCode.NotResolveRequest);
                        string message = !serviceErrorSSCi.message.Equals("") ? serviceErrorSSCi.message : "";
                        string detail = !serviceErrorSSCi.errorDetail.Equals("") ? serviceErrorSSCi.errorDetail : "";
                        // The raw body is stored as the message when non-empty; otherwise the
                        // parsed message is used.
                        string errorToShow = (!responseInsertingRequestSSCi.Content.Equals("")) ? responseInsertingRequestSSCi.Content : message;

                        if (!responseInsertingRequestSSCi.Content.Equals(""))
                        {
                            Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + errorToShow);
                        }
                        else
                        {
                            Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - ErrorCode: " + errorCode.ToString() + " Message: " + message + (!detail.Equals("") ? " Detail: " + detail : ""));
                        }

                        Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ERROR_MESSAGE_SSCi);
                        Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + "Error servicio SSCi" + responseInsertingRequestSSCi.HttpStatusCode);

                        // Error, detail and busy reset all happen before the return, so a rejected
                        // registration does not leave the row marked busy.
                        spu.setError(guidProcess, errorCode.ToString(), errorToShow);
                        spu.setErrorDetail(guidProcess, detail);
                        spu.setBusyFlag(guidProcess, 0);
                        return;
                    }

                    // The new process id, returned under success, is stored as the download id. The
                    // download-status step later queries the synchronizer with it.
                    string guidProcessDownload = new JsonManager(responseInsertingRequestSSCi.Content, "").getItemToString("success");

                    spu.setGuidProcessDownload(guidProcess, guidProcessDownload);
                    // Done is set only after the id is stored, so a row marked done already
                    // carries the download id that the status step reads.
                    spu.setDoneFlag(guidProcess, 1);
                }
                else
                {
                    Logger.LogError(EMPTY_CONTENT);
                }
                spu.setBusyFlag(guidProcess, 0);
            }
            catch (Exception ex)
            {
                // Any exception, including one from getCompanyValues or JSON parsing, is recorded
                // as NotResolveRequest with a fixed message about invalid parameters; the
                // exception text reaches only the log.
                Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - ErrorCode: " + ErrorHandlerMsg.getEnumValue<int>(ErrorCode.NotResolveRequest) + " Message: " + "El SSCi no pudo resolver la petición, algunos parámetros recibidos son inválidos");
                Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ERROR_MESSAGE, ex);
            
                spu.setError(guidProcess, ErrorHandlerMsg.getEnumValue<int>(ErrorCode.NotResolveRequest).ToString(), "El SSCi no pudo resolver la petición, algunos parámetros recibidos son inválidos");
                spu.setErrorDetail(guidProcess, "Los parámetros recibidos son inválidos");
                spu.setBusyFlag(guidProcess, 0);
            }
        }
    }
}
