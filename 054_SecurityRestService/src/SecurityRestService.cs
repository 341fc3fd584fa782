using System;
using DSLCommon.ErrorHandling;
using SecurityRestService.Entities;
using SecurityRestService.Utils;

namespace SecurityRestService
{
    /// <summary>
    /// Implementación del Web Service Rest para verificar el token de seguridad generado válido o no válido gracias a los parámetros actuales del systema del usaurio
    /// </summary>
    public class SecurityRestService : ISecurityRestService
    {

        /// <summary>
        /// Método para verificar el token generado de seguridad
        /// </summary>
        /// <param name="token">    Token de seguridad generado por el usuario  </param>
        /// <returns>  true: token válido, false: token inválido    </returns>
        public bool verifyToken(string token)
        {
            try
            {
                if (token == null || token.Equals(string.Empty))
                {
                    LoggerMessage<SecurityRestService>.loggerError(System.Reflection.MethodInfo.GetCurrentMethod().Name, "El token de seguridad es inválido", this);
                    return false;
                }
                
                return TokenUtil.decryptToken(token);
            }
            catch (Exception e)
            {
                LoggerMessage<SecurityRestService>.loggerCritical(System.Reflection.MethodInfo.GetCurrentMethod().Name, e.Message, this);

                ErrorHadler.ErrorTokenDictionary.setErrorToken(token, ErrorTokenStatus.INVALID_REQUEST, ErrorTokenDescription.INVALID_REQUEST_MSG);
            }
            return false;
        }
    }
}
