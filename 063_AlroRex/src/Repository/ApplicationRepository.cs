/*
 * Reads the product version of the running assembly from its file on disk and returns it with a
 * fixed product name, turning a missing file into a logged synchronizer error.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using AlroRex.ErrorHandling;
using AlroRex.Entities;
using SynchronizerLog;

namespace AlroRex.Repository
{
    public class ApplicationRepository
    {
        /// <summary>
        /// Método para obtener la versión del producto
        /// </summary>
        /// <returns>Retorna la versión del producto.</returns>
        public ProductInfoEntity getAppInformation ()
        {
            try
            {
                FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().CodeBase.Replace("file:///", ""));

                var response = new ProductInfoEntity {
                    name = "Synchronizer",
                    productVersion = myFileVersionInfo.ProductVersion
                    
                };

                return response;
            }
            catch (FileNotFoundException fnf)
            {
                string message = "No es posible acceder a la ruta de la aplicación - " + fnf.Message;
                // The full exception is logged as fatal before a new error is thrown with code
                // SSCi_604, SEVERE type and SERVER category.
                Logger.LogFatal(this.GetType().Name, fnf);
                throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_604, message, ErrorType.SEVERE, ErrorCategory.SERVER);
            }          
        }
    }
}
