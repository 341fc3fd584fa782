/*
 * Runs the unzipping stage for one request, on a background task started by the orchestrator loop.
 * It claims the row by setting BusyFlag, lists the request's zip files and extracts them one by
 * one, checking for cancellation before each. On success it sets DoneFlag and clears BusyFlag so
 * the loop can advance the row. An empty list (when the setting requires zips), a failed
 * extraction, a cancellation or an exception instead sets DeleteReadyFlag and leaves BusyFlag at
 * 1; every case except cancellation also records an error code.
 */
using SynchronizerFileManager;
using System;
using System.Collections.Generic;
using SynchronizerLog;
using System.IO;
using OrchestratorWorker.ErrorHandling;
using ErrorHandlerCommon.Enums;
using System.Reflection;

namespace OrchestratorWorker
{
    internal class UnzippingOrchestrator
    {
        /// <summary>
        /// Each instance holds its own OrchestratorUtils, and with it its own database connection
        /// object.
        /// </summary>
        private OrchestratorUtils ou;
        private const string ERROR_MESSAGE = "Error mientras se descomprimían los archivos .zip";

        internal UnzippingOrchestrator()
        {
            ou = new OrchestratorUtils();
            
        }
        internal void unzipFiles(string guidProcess, string guidCompany, string rfc)
        {
            IFileManager fileManager = new FileManager();
            try
            {
                ou.setBusyFlag(guidProcess, 1);
                List<string> listZips = fileManager.getListZipPaths(rfc, guidCompany, guidProcess);
                // An empty zip list counts as an error only when setErrorIfZeroZipFiles is on.
                // When it is off, the loop below does nothing and the stage completes normally.
                if (ou.setErrorIfZeroZipFiles() && listZips.Count == 0)
                {
                    SynchronizerLog.Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - ErrorCode: " + OrchestratorError.getEnumValue<int>(ProcessError.SSCi_106).ToString() + " Message: SSCi Error al acceder a los archivos zip en el directorio local de descarga. Si cuentas con antivirus, verifica su configuración", null);
                    SynchronizerLog.Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - Error no se tienen archivos zips para la empresa " + guidCompany + " con el guidProcess " + guidProcess, null);
                    ou.setError(guidProcess, OrchestratorError.getEnumValue<int>(ProcessError.SSCi_106).ToString(), "SSCi Error al acceder a los archivos zip en el directorio local de descarga. Si cuentas con antivirus, verifica su configuración");
                    ou.setDeleteReadyFlag(guidProcess, 1);
                    return;
                }
                foreach (string zipPath in listZips)
                {
                    // Cancellation is checked before each archive. Archives already extracted are
                    // left in place, and no error code is written.
                    if(ou.isCancelled(guidProcess))
                    {
                        SynchronizerLog.Logger.LogInfo(string.Format("La petición con el guidProcess: {0} fue cancelada", guidProcess));
                        ou.setDeleteReadyFlag(guidProcess, 1);
                        return;
                    }
                    // Only the file name is passed; the full path is rebuilt from rfc, company and
                    // process.
                    if (!fileManager.unzipFolder(rfc, guidCompany, guidProcess, Path.GetFileName(zipPath)))
                    {
                        SynchronizerLog.Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - ErrorCode: " + OrchestratorError.getEnumValue<int>(ProcessError.SSCi_107).ToString() + " Message: SSCi Error al descomprimir la información de los CFDIs en el directorio local de descarga. Verifica que cuentes con espacio suficiente", null);
                        SynchronizerLog.Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - Error al descomprimir el archivo " + zipPath,null);
                        ou.setError(guidProcess, OrchestratorError.getEnumValue<int>(ProcessError.SSCi_107).ToString(), "SSCi Error al descomprimir la información de los CFDIs en el directorio local de descarga. Verifica que cuentes con espacio suficiente");
                        ou.setDeleteReadyFlag(guidProcess, 1);
                        return;
                    }
                }
                // DoneFlag is written before BusyFlag returns to 0. A pass that sees the row free
                // will therefore also see it finished, and will advance it instead of unzipping
                // again.
                ou.setDoneFlag(guidProcess, 1);
                ou.setBusyFlag(guidProcess, 0);
                
            }
            catch(Exception e)
            {
                SynchronizerLog.Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + " - ErrorCode: " + OrchestratorError.getEnumValue<int>(ProcessError.SSCi_100).ToString() + " Message: SSCi Error en el proceso de sincronización de información. Consulta a tu distribuidor", null);
                SynchronizerLog.Logger.LogError(GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ERROR_MESSAGE, e);
                ou.setError(guidProcess, OrchestratorError.getEnumValue<int>(ProcessError.SSCi_100).ToString(), "SSCi Error en el proceso de sincronización de información. Consulta a tu distribuidor");
                ou.setDeleteReadyFlag(guidProcess, 1);
            } 
        }
    }
}
