using AlroRex.Repository;
using SyncCommon.Util;
using System;

namespace AlroRex.ErrorHandling
{
    /// <summary>
    /// Static validators that log a warning and throw a 601 SyncException on the first failed
    /// check; they return nothing on success.
    /// </summary>
    public class ErrorHandlerService
    {
        /// <summary>
        /// Función que valida sintácticamente que un valor de un campo es de tipo GUID
        /// </summary>
        /// <param name="value">Cadena a evaluar</param>
        /// <param name="field">Nombre del campo</param>
        /// <param name="method">Nombre del método en donde será utilizado</param>
        public static void validGuid(string guid, string field, string method, string className)
        {
            Guid guidOutput;
            string message;

            message = string.Format("El valor del campo {0} es inválido", field);

            // Only syntax is checked; the parsed Guid is discarded.
            if (!Guid.TryParse(guid, out guidOutput))
            {
                SynchronizerLog.Logger.LogWarn(className, method + " - " + message);
                throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_601, message);
            }
        }

        /// <summary>
        /// Función que valida sintácticamente que un valor de un campo es un string válido
        /// </summary>
        /// <param name="value">Cadena a evaluar</param>
        /// <param name="field">Nombre del campo</param>
        /// <param name="method">Nombre del método en donde será utilizado</param>
        public static void validString(string value, string field, string method, string className)
        {
            string message;

            message = string.Format("El valor del campo {0} es inválido", field);

            // Whitespace-only strings pass this check; only null and the empty string are
            // rejected.
            if (value == null || value.Equals(""))
            {
                SynchronizerLog.Logger.LogWarn(className, method + " - " + message);
                throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_601, message);
            }
        }

        /// <summary>
        /// Función que valida sintácticamente que un objeto no sea nulo
        /// </summary>
        /// <param name="value">Objeto a evaluar</param>
        /// <param name="method">Nombre del método en donde será utilizado</param>
        public static void validObject<T>(T value, string method, string className)
        {
            string message;

            message = "El valor del objeto JSON es inválido";

            if (value == null)
            {
                SynchronizerLog.Logger.LogWarn(className, method + " - " + message);
                throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_601, message);
            }
        }

        /// <summary>
        /// Método que evalúa si el valor de un campo es un valor booleano válido
        /// </summary>
        /// <param name="value">Cadena a evaluar</param>
        /// <param name="field">Nombre del campo</param>
        /// <param name="method">Nombre del método en donde será utilizado</param>
        public static void validBool(string value, string field, string method, string className)
        {
            Boolean output;
            string message;

            message = string.Format("El valor del campo {0} es inválido", field);

            // Boolean.TryParse accepts only "true" or "false" in any letter case, with surrounding
            // whitespace allowed; "1" or "yes" fail.
            if (!Boolean.TryParse(value, out output))
            {
                SynchronizerLog.Logger.LogWarn(className, method + " - " + message);
                throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_601, message);
            }
        }

        /// <summary>
        /// Método que evalúa si el valor de un campo es un tipo encumerado válido
        /// </summary>
        /// <param name="value">Cadena a evaluar</param>
        /// <param name="field">Nombre del campo</param>
        /// <param name="method">Nombre del método en donde será utilizado</param>
        public static void validEnum<T>(string value, string field, string method, string className, out T enumType) where T : struct
        {
            string message;

            message = string.Format("El valor del campo {0} es inválido", field);

            // TryParse alone accepts numeric strings such as "5" and ignores case. IsDefined then
            // requires the exact, case-sensitive member name, so "info" fails where "INFO" passes.
            // On failure, enumType still holds whatever TryParse set before the exception is
            // thrown.
            if (!Enum.TryParse(value, true, out enumType) || !Enum.IsDefined(typeof(T), value))
            {
                SynchronizerLog.Logger.LogWarn(className, method + " - " + message);
                throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_601, message);
            }
        }

        /// <summary>
        /// Función que valida sintácticamente que un valor de un campo es un entero
        /// </summary>
        /// <param name="value">Cadena a evaluar</param>
        /// <param name="field">Nombre del campo</param>
        /// <param name="method">Nombre del método en donde será utilizado</param>
        public static void validInt(string value, string field, string method, string className)
        {
            int intOutput = 0;
            string message;

            message = string.Format("El valor del campo {0} es inválido", field);

            // Values outside the Int32 range fail here just like non-numeric text.
            if (!Int32.TryParse(value, out intOutput))
            {
                SynchronizerLog.Logger.LogWarn(className, method + " - " + message);
                throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_601, message);
            }
        }

        /// <summary>
        /// Función que valida que un guidCompany exista en el ADD, tenga proveedor y ya no se encuentre en Lucene
        /// </summary>
        /// <param name="value">Guid a evaluar</param>
        /// <param name="field">Nombre del campo</param>
        /// <param name="method">Nombre del método en donde será utilizado</param>
        public static void validGuidCompany(string guid, string field, string method, string className)
        {
            // This makes a remote storage-info call on every validation, so it costs a network
            // round trip and fails if that service is unreachable.
            SACiInterface.ISaciConsummer saciConsummer = new SACiInterface.SaciConsummer();
            SyncCommon.ResponseRestCaller saciResult;
            string message;

            message = string.Format("La empresa con el guidCompany {0} no existe en el ADD", guid);

            // The check passes only if the call succeeds and the provider is present, non-empty
            // and not "lucene".
            saciResult = saciConsummer.saciGetStorageInfo(guid, "SSCi");

            if (!saciResult.IsSuccessful)
            {
                SynchronizerLog.Logger.LogWarn(className, method + " - " + message);
                throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_601, message);
            }
            else
            {
                dynamic companyInfo = JsonUtil.deserializeObject<dynamic>(saciResult.Content);
                // A null provider is reported with the same "not in ADD" message as a failed call.
                if (companyInfo.provider == null)
                {
                    SynchronizerLog.Logger.LogWarn(className, method + " - " + message);
                    throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_601, message);
                }
                else
                {
                    message = string.Format("La empresa con el guidCompany {0} no existe en SQL,", guid);
                    // Only the exact lowercase "lucene" is rejected; other casings or other
                    // providers pass.
                    if (((string)companyInfo.provider).Equals(""))
                    {
                        SynchronizerLog.Logger.LogWarn(className, method + " - " + message);
                        throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_601, message);
                    }
                    else
                    {
                        message = string.Format("La empresa con el guidCompany {0} aún se encuentra en Lucene", guid);
                        if (((string)companyInfo.provider).Equals("lucene"))
                        {
                            SynchronizerLog.Logger.LogWarn(className, method + " - " + message);
                            throw SynchronizerErrorHandling.GetSynchronizerException(ErrorCode.SSCi_601, message);
                        }
                    }
                }
            }
        }
    }
}
