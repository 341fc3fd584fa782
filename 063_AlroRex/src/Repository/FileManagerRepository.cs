using AlroRex.ErrorHandling;
using SACiInterface;
using System;
using SyncCommon.Util;
using System.Reflection;
using System.IO;
using SynchronizerLog;
using SynchronizerFileManager;

namespace AlroRex.Repository
{
    /// <summary>
    /// Reads a process's request summary file, locating its folder through the RFC that the
    /// database holds for the company and process pair.
    /// </summary>
    public class FileManagerRepository
    {
        private DBManagerRepository repository;
        private IFileManager fm;

        public FileManagerRepository()
        {
            this.repository = new DBManagerRepository();
            this.fm = new FileManager();
        }

        /// <summary>
        /// Se lee el archivo json que contiene el resumen de la solicitud solicitado
        /// </summary>
        /// <param name="guidCompany"></param>
        /// <param name="guidProcess"></param>
        /// <returns></returns>
        public byte[] readJson(string guidCompany, string guidProcess)
        {
            // Known SynchronizerExceptions pass through unchanged; any other exception is logged
            // as an error before being rethrown.
            try
            {
                //Se recupera RFC
                string rfc = repository.getRFCById(guidProcess, guidCompany);

                //Se valida que el rfc existe con base al guidProcess enviado
                if (rfc.Equals(""))
                {
                    // An empty RFC means no row matched, so the caller gets a client-category 601
                    // error rather than a missing-file result.
                    string errorMessage = "No se encontró ningún registro con el guidProcess: " + guidProcess;
                    Logger.LogWarn(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + errorMessage);
                    throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_601, errorMessage,
                                                                             ErrorType.INFO,
                                                                             ErrorCategory.CLIENT);
                }

                //Se construye la ruta del archivo a leer
                string filePath = Path.Combine(fm.getFolderPath(rfc, guidCompany, guidProcess),
                                               "RequestSummary.json1");

                //Se valida la existencia del archivo
                if (!File.Exists(filePath))
                {
                    Logger.LogInfo(this.GetType().Name,
                                    MethodBase.GetCurrentMethod().Name + " - " + "El archivo de resumen aun no se encuentra disponible");

                    // A missing file is not an error: null tells the caller the summary is not
                    // ready yet, so callers must check for null.
                    return null;
                }

                // The bytes are returned as stored, with no parsing, so any content in the file
                // reaches the caller.
                return File.ReadAllBytes(filePath);

            }
            catch (SynchronizerException sEx)
            {
                throw sEx;
            }
            catch (Exception ex)
            {
                Logger.LogError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw ex;
            }

        }


    }
}
