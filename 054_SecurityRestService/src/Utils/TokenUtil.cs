using System;
using DSLCommon.ErrorHandling;
using Newtonsoft.Json;
using SecurityRestService.ErrorHadler;
using SecurityRestService.Entities;
using UtilsCryptography;

namespace SecurityRestService.Utils
{
    /// <summary>
    ///  Clase para generar y verificar el token de seguridad
    /// </summary>
    public class TokenUtil
    {
        private static string KEY = "<SECURITY_TOKEN_KEY>";

        private static TokenUtil _instance = new TokenUtil();

        /// <summary>
        /// Intercambiar la llave de encriptación del token de seguridad generado por el usuario con la llave generada por el sistema para verificar autenticación
        /// </summary>
        /// <param name="token">    Token de seguridad generado por el usuario  </param>
        /// <returns>  true: verificación exitosa, false: verificación incorrecta   </returns>
        public static Boolean decryptToken(string token)
        {
            DateTime date = DateTime.Now;
            // Local server date as an eight-digit yyyyMMdd string. The token's currentDate must
            // use the same format, because the two are compared as strings.
            string currentDate = date.ToString("yyyyMMdd");

            // A decrypted text of JSON null deserializes to null and is rejected as an invalid
            // request.
            dynamic jsonReadyForDecrypt = JsonConvert.DeserializeObject<object>(CryptoProvider.Decrypt(token));
            if (jsonReadyForDecrypt == null)
            {
                LoggerMessage<TokenUtil>.loggerError(System.Reflection.MethodInfo.GetCurrentMethod().Name, "El token de seguridad es inválido", _instance);
                ErrorHadler.ErrorTokenDictionary.setErrorToken(token, ErrorTokenStatus.INVALID_REQUEST, ErrorTokenDescription.INVALID_REQUEST_MSG);
                return false;
            }

            // Both key and currentDate must be present in the JSON object.
            if (jsonReadyForDecrypt.key == null || jsonReadyForDecrypt.currentDate == null)
            {
                LoggerMessage<TokenUtil>.loggerError(System.Reflection.MethodInfo.GetCurrentMethod().Name, "La estructura del token de seguridad es inválida", _instance);
                ErrorHadler.ErrorTokenDictionary.setErrorToken(token, ErrorTokenStatus.INVALID_CLIENT, ErrorTokenDescription.INVALID_CLIENT_MSG);
                return false;
            }

            // The date is checked only after the key matches.
            if (fixedTimeEquals((string)jsonReadyForDecrypt.key, KEY))
            {
                // The token is accepted only on the same local calendar day it names.
                return ((string)jsonReadyForDecrypt.currentDate).Equals(currentDate);
            }

            return false;
        }

        /// <summary>
        /// Método para verificar si el token generado por el usuario es igual a la llave que se provee
        /// </summary>
        /// <param name="token">    Token de seguridad generado por el usuario  </param>
        /// <returns>   true: Token válido, false: Token inválido  </returns>
        public static  Boolean checkToken(string token)
        {
            return fixedTimeEquals(token, KEY);
        }

        /// <summary>
        /// Compara dos cadenas recorriendo siempre todos sus caracteres, sin terminar en la primera diferencia
        /// </summary>
        private static bool fixedTimeEquals(string value, string expected)
        {
            // XOR of the lengths makes strings of unequal length fail, even when one is a prefix
            // of the other. Neither argument may be null.
            int diff = value.Length ^ expected.Length;
            for (int i = 0; i < value.Length && i < expected.Length; i++)
            {
                // Example: "abc" against "abd" gives 0 from the lengths, 0 for 'a' and 'b', and a
                // nonzero value for 'c' against 'd', so the result is false.
                diff |= value[i] ^ expected[i];
            }
            return diff == 0;
        }



    }
}
