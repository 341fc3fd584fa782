/*
 * Validates raw string field values from a request and throws a ResponseException with code
 * SSCi_601 when a value is missing, malformed or too long. Each isValid method first handles null
 * and empty input itself, calling launchAttributeException when a required value is null. It then
 * hands the string to the matching ServiceErrorHandler parser, which throws on a bad format.
 * isValidField dispatches on a type name, and each launch method logs a warning before building
 * its exception through ErrorResponseHandler.
 */
using ErrorHandlerCommon.Enums;
using ErrorHandlerCommon.Handlers;
using SynchronizerLog;
using System;
using System.Reflection;

namespace ErrorHandlerCommon.Helpers
{
    public class ValidationHelper
    {
        private static volatile ValidationHelper instance = null;
        private static object syncInst = new object();
        public static ValidationHelper Instance
        {
            get
            {
                if (instance == null)
                { // instancia aún no fue instanciada
                    lock (syncInst)
                    { // bloque de únicamente un thread
                        if (instance == null) // 2da validacion de sincronización
                        {
                            // el código en esta parte es atomico y no puede ser modificado por otros threads
                            instance = new ValidationHelper();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Returns the value unchanged, or an empty string for null. A required null throws, and a
        /// required empty string throws through validString, while an optional empty string passes.
        /// </summary>
        public string isValidValue(string field, string value, bool isRequired = false)
        {
            if (value == null)
            {
                if (isRequired)
                {
                    launchAttributeException(field);
                }
                return "";
            }
            if (value.Equals(""))
            {
                if (isRequired)
                {
                    ServiceErrorHandler.validString(value, field, MethodBase.GetCurrentMethod().Name, this.GetType().Name);
                }
            }
            return value;
        }

        /// <summary>
        /// enumType is assigned only by validEnum, which runs last for every input. Since
        /// Enum.TryParse cannot read null or an empty string, those inputs end in a
        /// ResponseException whether or not isRequired is set.
        /// </summary>
        public void isValidEnum<T>(string field, string value, out T enumType, bool isRequired = false)
            where T : struct
        {
            if (value == null)
            {
                if (isRequired)
                {
                    launchAttributeException(field);
                }
            }
            else if (value.Equals(""))
            {
                if (isRequired)
                {
                    ServiceErrorHandler.validEnum<T>(value, field, MethodBase.GetCurrentMethod().Name, this.GetType().Name, out enumType);
                }
            }
            ServiceErrorHandler.validEnum<T>(value, field, MethodBase.GetCurrentMethod().Name, this.GetType().Name, out enumType);
        }

        /// <summary>
        /// Returns the value when bool.TryParse accepts it, such as True or false in any case. An
        /// empty string throws whether required or not, because validBool runs again after the
        /// empty check.
        /// </summary>
        public string isValidBool(string field, string value, bool isRequired = false)
        {
            if (value == null)
            {
                if (isRequired)
                {
                    launchAttributeException(field);
                }
                return "";
            }
            if (value.Equals(""))
            {
                if (isRequired)
                {
                    ServiceErrorHandler.validBool(value, field, MethodBase.GetCurrentMethod().Name, this.GetType().Name);
                }
            }
            ServiceErrorHandler.validBool(value, field, MethodBase.GetCurrentMethod().Name, this.GetType().Name);
            return value;
        }

        /// <summary>
        /// Unlike isValidBool, an optional empty value returns an empty string here. Any other text
        /// must parse as a 32-bit int, so 2147483648 or 1.5 throws.
        /// </summary>
        public string isValidInt(string field, string value, bool isRequired = false)
        {
            if (value == null)
            {
                if (isRequired)
                {
                    launchAttributeException(field);
                }
                return "";
            }
            if (value.Equals(""))
            {
                if (isRequired)
                {
                    ServiceErrorHandler.validInt(value, field, MethodBase.GetCurrentMethod().Name, this.GetType().Name);
                }
                return "";
            }
            ServiceErrorHandler.validInt(value, field, MethodBase.GetCurrentMethod().Name, this.GetType().Name);
            return value;
        }

        /// <summary>
        /// Length is counted in UTF-16 characters. A value of exactly length characters passes,
        /// while one character more throws SSCi_601.
        /// </summary>
        public void isValidLength(string field, string value, int length)
        {
            if (!value.Equals(""))
            {
                if (value.Length > length)
                {
                    string error = string.Format("El campo {0} excede el numero de caracteres", field);
                    Logger.LogWarn(this.GetType().Name, error);
                throw ErrorResponseHandler.Instance.getResponseException(
        ErrorCode.SSCi_601, error);
                }
            }
        }

        /// <summary>
        /// All three known types are checked as required. An unknown fieldType, such as date, is
        /// not validated at all.
        /// </summary>
        public void isValidField(string field, string value, string fieldType)
        {
            switch (fieldType)
            {
                case "bool":
                    isValidBool(field, value, true);
                    break;
                case "string":
                    isValidValue(field, value, true);
                    break;
                case "int":
                    isValidInt(field, value, true);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Always throws, so the return statements that follow its calls in the isValid methods are
        /// reached only for optional fields.
        /// </summary>
        public void launchAttributeException(string field)
        {
            string error = string.Format("El atributo {0} es obligatorio para la solicitud", field);
            Logger.LogWarn(this.GetType().Name, error);
            throw ErrorResponseHandler.Instance.getResponseException(
        ErrorCode.SSCi_601, error);
        }

        /// <summary>
        /// Works like launchAttributeException with only a different message. All three launch
        /// methods use SSCi_601.
        /// </summary>
        public void launchFieldException(string field)
        {
            string error = string.Format("El campo {0} no es editable o no existe en la base de datos", field);
            Logger.LogWarn(this.GetType().Name, error);
            throw ErrorResponseHandler.Instance.getResponseException(
        ErrorCode.SSCi_601, error);
        }

        public void launchDuplicatedException(string field)
        {
            string error = string.Format("La información del campo {0} está duplicado", field);
            Logger.LogWarn(this.GetType().Name, error);
            throw ErrorResponseHandler.Instance.getResponseException(
        ErrorCode.SSCi_601, error);
        }


    }
}
