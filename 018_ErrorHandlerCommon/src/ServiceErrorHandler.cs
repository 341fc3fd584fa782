/*
 * Static format checks for request values. Each one parses or tests its input and, on failure,
 * logs a warning tagged with the caller's class and method names, then throws a ResponseException
 * with ErrorCode.SSCi_601 built by ErrorResponseHandler. Parsed results are discarded, except in
 * validEnum, which returns the enum through its out parameter. validGuidCompany asks
 * saciGetStorageInfo about the company and rejects it when the call fails or when the reply's
 * provider is missing, empty or lucene.
 */
using ErrorHandlerCommon.Enums;
using ErrorHandlerCommon.Handlers;
using SACiInterface;
using SynchronizerLog;
using SyncCommon.Util;
using System;
using System.Reflection;

namespace ErrorHandlerCommon
{
    public class ServiceErrorHandler
    {


        /// <summary>
        /// Guid.TryParse accepts the common text forms, with or without braces and dashes. A null
        /// value fails and throws.
        /// </summary>
        public static void validGuid(string guid, string field, string method, string className)
        {
            Guid guidResult;
            String message = string.Format("El valor del campo {0} es inválido", field);
            if (!Guid.TryParse(guid, out guidResult))
            {
                Logger.LogWarn(className, method + " - " + message);
                throw ErrorResponseHandler.Instance.getResponseException(
        ErrorHandlerCommon.Enums.ErrorCode.SSCi_601, message);
            }
        }

        public static void validString(string value, string field, string method, string className)
        {
            String message = string.Format("El valor del campo {0} es inválido", field);
            if (value == null || value.Equals(""))
            {
                Logger.LogWarn(className, method + " - " + message);
                throw ErrorResponseHandler.Instance.getResponseException(
        ErrorHandlerCommon.Enums.ErrorCode.SSCi_601, message);
            }
        }

        /// <summary>
        /// Checks only for null, for example a request body that did not deserialize. For a value
        /// type T, this check never fails.
        /// </summary>
        public static void validObject<T>(T value, string method, string className)
        {
            String message = "El valor del objeto JSON es inválido";
            if (value == null)
            {
                Logger.LogWarn(className, method + " - " + message);
                throw ErrorResponseHandler.Instance.getResponseException(
        ErrorHandlerCommon.Enums.ErrorCode.SSCi_601, message);
            }
        }

        public static void validBool(string value, string field, string method, string className)
        {
            bool boolResult;
            String message = string.Format("El valor del campo {0} es inválido", field);
            if (!bool.TryParse(value, out boolResult))
            {
                Logger.LogWarn(className, method + " - " + message);
                throw ErrorResponseHandler.Instance.getResponseException(
        ErrorHandlerCommon.Enums.ErrorCode.SSCi_601, message);
            }
        }

        public static void validEnum<T>(string value, string field, string method, string className, out T enumType)
            where T : struct
        {
            String message = string.Format("El valor del campo {0} es inválido", field);
            // Both tests must pass. TryParse ignores case and accepts numbers, but IsDefined with
            // a string matches member names exactly, so "SSCi_100" passes while "ssci_100" and
            // "100" both throw.
            if (!(Enum.TryParse<T>(value, true, out enumType) && Enum.IsDefined(typeof(T), value)))
            {
                Logger.LogWarn(className, method + " - " + message);
                throw ErrorResponseHandler.Instance.getResponseException(
        ErrorHandlerCommon.Enums.ErrorCode.SSCi_601, message);
            }
        }


        public static void validInt(string value, string field, string method, string className)
        {
            int numberResult = 0;
            String message = string.Format("El valor del campo {0} es inválido", field);
            // int.TryParse uses the current culture. Values outside the Int32 range fail like any
            // other non-number.
            if (!int.TryParse(value, out numberResult))
            {
                Logger.LogWarn(className, method + " - " + message);
                throw ErrorResponseHandler.Instance.getResponseException(
        ErrorHandlerCommon.Enums.ErrorCode.SSCi_601, message);
            }
        }

        /// <summary>
        /// Calls saciGetStorageInfo with the company guid and the fixed name SSCi, then checks the
        /// reply in three steps. Each step throws SSCi_601 with its own message.
        /// </summary>
        public static void validGuidCompany(string guid, string field, string method, string className)
        {

            ISaciConsummer sacc = new SaciConsummer();
            String message = string.Format("La empresa con el guidCompany {0} no existe en el ADD", guid);
            var res = sacc.saciGetStorageInfo(guid, "SSCi");
            //Empresa No exist en ADD
            if (!res.IsSuccessful ) {
                Logger.LogWarn(className, method + " - " + message); 
                throw ErrorResponseHandler.Instance.getResponseException(
        ErrorHandlerCommon.Enums.ErrorCode.SSCi_601, message);
            }
            // The reply content is read as dynamic, and only its provider property is used.
            dynamic dyn = JsonUtil.deserializeObject<object>(res.Content);
            if (dyn.provider == null) { 
                Logger.LogWarn(className, method + " - " + message);
                throw ErrorResponseHandler.Instance.getResponseException(
        ErrorHandlerCommon.Enums.ErrorCode.SSCi_601, message);
            }

            message = string.Format("La empresa con el guidCompany {0} no existe en SQL,", guid);
            // The message is reassigned before each check, so the thrown text names the step that
            // failed. An empty provider reports the company as absent from SQL, and provider
            // lucene reports it as still in Lucene.
            if (((string)dyn.provider).Equals(""))
            {
                Logger.LogWarn(className, method + " - " + message);
                throw ErrorResponseHandler.Instance.getResponseException(
    ErrorHandlerCommon.Enums.ErrorCode.SSCi_601, message);
            }

            message = string.Format("La empresa con el guidCompany {0} aún se encuentra en Lucene", guid);
            // The comparison is case-sensitive, so only the exact lowercase lucene is rejected.
            // Any other non-empty provider passes.
            if (((string)dyn.provider).Equals("lucene"))
            {
                Logger.LogWarn(className, method + " - " + message);
                throw ErrorResponseHandler.Instance.getResponseException(
    ErrorHandlerCommon.Enums.ErrorCode.SSCi_601, message);
            }

           
        }
    }
}
