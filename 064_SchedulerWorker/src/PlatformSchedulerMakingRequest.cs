/*
 * Sends a certificate request to the cloud for one process row and stores the operation id it
 * returns. The row protocol is the same as in the other steps: a tryAgain gate, the busy flag set,
 * the call, then busy cleared on every exit. A 401 in an exception message is stored as an invalid
 * token, and any other exception as a cloud communication error. The done flag is set only when a
 * non-empty operation id came back.
 */
using ErrorHandlerCommon.Enums;
using IProviderDownload;
using PlatformServicesConsumer;
using SyncCommon.Entities.PlatformRequest;
using SynchronizerLog;

using System;
using System.Reflection;

namespace SchedulerWorker
{
    class PlatformSchedulerMakingRequest
    {
        private ISchedulerProcessUtils spu;
        private const string ERROR_MESSAGE = "";

        internal PlatformSchedulerMakingRequest()
        {
            spu = new PlatformSchedulerUtils();
        }

        internal void ManageRequest(string guidProcess, RequestServiceParameters parameters)
        {
            try
            {
                if (!spu.tryAgain(guidProcess))
                {
                    return;
                }

                spu.setBusyFlag(guidProcess, 1);//entra a enviar la solicitud a la nube, la fila se marca como ocupado

                // Consume service
                ICloudRequestOperations requestApi = new RequestOperations();
                // An empty or null id from the call leaves the row with neither the done nor the
                // error flag; only busy is cleared.
                string operationId = "";

                try
                {
                    operationId = requestApi.SendCertificateRequest(parameters);
                }
                catch (Exception e1)
                {
                    // A 401 is stored as InvalidToken, and the method returns before the outer
                    // handler can record it as a communication error.
                    if (ManagePlatformTokenException(e1))
                    {
                        spu.setBusyFlag(guidProcess, 0);
                        spu.setError(guidProcess, ErrorHandlerMsg.getEnumValue<int>(ErrorHandlerCommon.Enums.ErrorCode.InvalidToken).ToString(), "El Token ha caducado o no es válido.Intente de nuevo");
                        spu.setErrorDetail(guidProcess, "El Token ha caducado o no es válido.Intente de nuevo");
                        return;
                    }
                    else
                    {
                        throw e1;
                    }
                }

                if (!String.IsNullOrEmpty(operationId))
                {
                    spu.setOperationId(guidProcess, operationId);
                    // The operation id is saved before done is set, so a row marked done already
                    // carries it.
                    spu.setDoneFlag(guidProcess, 1);
                }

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
        /// Same 401 substring test as the status step; a null message yields false.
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
