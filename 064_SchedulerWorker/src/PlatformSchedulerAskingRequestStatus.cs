/*
 * Asks the cloud request API for the state of a CFDI download request and moves the process row
 * forward according to the returned status. Once tryAgain allows the row and the busy flag is
 * raised, GetStatus is called. An exception whose message contains 401 becomes an invalid-token
 * error; any other exception falls to the outer handler as a communication error. When a response
 * comes back, the first item's status is stored. Status 5 then either marks the row done or, with
 * zero documents, sets its current process to 5. Statuses 11 and 14 count a failed try and store
 * the error.
 */
using ErrorHandlerCommon.Enums;
using IProviderDownload;
using PlatformServicesConsumer;
using SyncCommon.Entities.Status;
using SyncCommon.Util;
using SynchronizerLog;

using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;

namespace SchedulerWorker
{
    class PlatformSchedulerAskingRequestStatus
    {
        private ISchedulerProcessUtils spu;
        private const string ERROR_MESSAGE = "";

        internal PlatformSchedulerAskingRequestStatus()
        {
            spu = new PlatformSchedulerUtils();
        }
        /// <summary>
        /// Pregunta a la plataforma por el estado de la solicitud de descarga de CFDIs
        /// </summary>
        /// <param name="guidProcess"> identificador del proceso de descarga </param>
        /// <param name="parameters"> parámetros de la consulta de estado </param>
        internal void askForRequestStatus(string guidProcess, StatusRequest parameters)
        {
            try
            {
                if (!spu.tryAgain(guidProcess))
                {
                    return;
                }

                spu.setBusyFlag(guidProcess, 1);//entra a preguntar por el status, la fila se marca como ocupado

                // Consume service
                ICloudRequestOperations requestApi = new RequestOperations();
                // Stays null if GetStatus returns null; the whole status branch is then skipped
                // and only the busy flag is cleared.
                IEnumerable<StatusResponseItem> statusResponse = null;

                try
                {
                    statusResponse = requestApi.GetStatus(parameters);
                }
                catch (Exception e1)
                {
                    // Token failures are handled here so they are stored as InvalidToken rather
                    // than reaching the outer catch, which would record a communication error.
                    if (ManagePlatformTokenException(e1))
                    {
                        spu.setBusyFlag(guidProcess, 0);
                        spu.setError(guidProcess, ErrorHandlerMsg.getEnumValue<int>(ErrorHandlerCommon.Enums.ErrorCode.InvalidToken).ToString(), "El Token ha caducado o no es válido.Intente de nuevo");
                        spu.setErrorDetail(guidProcess, "El Token ha caducado o no es válido.Intente de nuevo");
                        return;
                    }
                    else
                    {
                        // Rethrown so the outer handler stores it as a communication failure with
                        // the cloud services.
                        throw e1;
                    }
                }

                if (statusResponse != null)
                {
                    // Only the first item is read; any further items in the response are ignored.
                    StatusResponseItem statusItem = statusResponse.FirstOrDefault();

                    // A projection of the item's main fields is serialized to JSON and stored next
                    // to the status id and text.
                    var serializedResponse = JsonUtil.serializeObject(new { 
                        RequestId = statusItem.RequestID,
                        StatusId = statusItem.StatusID,
                        Status = statusItem.Status,
                        ErrorMessage = statusItem.ErrorMessage,
                        NumberDocuments = statusItem.NumberDocuments
                    });

                    spu.setStatus(guidProcess, statusItem.StatusID, statusItem.Status, serializedResponse);

                    if (statusItem.StatusID == 5) // 5 -> CFDI Recibidos.
                    {
                        spu.setNumberDocuments(guidProcess, statusItem.NumberDocuments);

                        // With status 5 and zero documents there is nothing to fetch, so the
                        // current process is set to 5 instead. With, say, 12 documents, the done
                        // flag is set.
                        if (statusItem.NumberDocuments == 0)
                        {
                            spu.setCurrentProcess(guidProcess, 5);
                        }
                        else
                        {
                            // Continua el Proceso de Descarga
                            spu.setDoneFlag(guidProcess, 1);
                        }
                    }
                    else if (statusItem.StatusID == 11/*Rechazada*/ || statusItem.StatusID == 14/*Fallida*/)
                    {
                        // Rejected and failed requests both go through manageTriesError before the
                        // error is stored; the item's own ErrorMessage becomes the detail.
                        spu.manageTriesError(guidProcess);
                        spu.setError(guidProcess, ErrorHandlerMsg.getEnumValue<int>(ErrorCode.RequestFailed).ToString(), "Petición Fallida");
                        spu.setErrorDetail(guidProcess, statusItem.ErrorMessage);
                    }
                }

                // Any other status id only has its status stored before busy is cleared.
                spu.setBusyFlag(guidProcess, 0);
            }
            catch (Exception ex)
            {
                Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - ErrorCode: " + ErrorHandlerMsg.getEnumValue<int>(ProcessError.CommunicationForPlatform) + " Message: SSCi " + "Error de comunicación a los servicios nube. Verifica la conexión a internet y configuración del Firewall");
                Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + " - ", ex);

                string errorCode = ErrorHandlerMsg.getEnumValue<int>(ProcessError.CommunicationForPlatform).ToString();
                string errorMessage = "Error de comunicación a los servicios nube. Verifica la conexión a internet y configuración del Firewall";

                spu.setError(guidProcess, errorCode, errorMessage);
                spu.setErrorDetail(guidProcess, errorMessage);
                spu.setBusyFlag(guidProcess, 0);
            }
        }

        /// <summary>
        /// Returns true when the exception message contains the text 401, as an unauthorized HTTP
        /// reply would; a null message returns false.
        /// </summary>
        private bool ManagePlatformTokenException(Exception ex)
        {
            if (ex.Message != null && ex.Message.Contains("401"))
            {
                return true;
            }
            return false;
        }
    }
}
