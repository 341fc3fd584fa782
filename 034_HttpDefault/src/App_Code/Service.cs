using System;
using System.Web;
using DSLCommon;

namespace HttpDefault.App_Code
{
    public class Service
    {

        /// <summary>
        ///     Obtiene los datos de metadata solicitados
        /// </summary>
        /// <param name="guidSession">Guid de session</param>
        /// <param name="guidDocument">Guid del documento</param>
        /// <param name="type">Tipo del objeto a obtener</param>
        /// <returns>Objeto serializado</returns>
        public static string GetMetadataApp(string guidSession, string guidDocument, MetadataAppType type)
        {

            string metaData = string.Empty;
            try
            {
            }
            catch (Exception ex)
            {
                throw;
            }
            return metaData;
        }
    }
}
