/*
 * Validates request data and email configuration, and turns each failure into a StorageException
 * carrying a StorageExceptionMsg with a code, a developer message, a cause, a client-facing
 * message, a type and a category. The guards follow one path: test a condition, log the
 * method-prefixed text through LoggerMessage<H>.loggerError, fill the message object, then throw.
 * When the condition holds they return without effect. defaultException builds the same structure
 * but returns it, and defaultEmailCredentials only answers a question. validGuidCompany runs
 * validGuid before the company lookup in CompanyRepository, so a malformed identifier never
 * reaches the repository.
 */
using DSLCommon.ErrorHandling;
using DSLCommon.Parameters;
using EmailManager.Factory;
using EVVIMEXDelivery.Repository;
using System;

namespace EVVIMEXDelivery.ErrorHandling
{
    /// <summary>
    /// H has no constraint and is used only to type the className argument that every method
    /// forwards to LoggerMessage&lt;H&gt;.loggerError.
    /// </summary>
    public class ErrorHandlerService<H>
    {
        /// <summary>
        /// Ejecuta una excepción personalizada para un identificador de base de datos DSL
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="method"></param>
        /// <param name="className"></param>
        public static void validGuidCompany(string guid, string method, H className)
        {
            // The error text stays empty unless the company lookup fails. It then becomes both the
            // exception message and the message field.
            string error = string.Empty;

            // Runs first so that a non-GUID string throws INVALID_GUID here, and the repository
            // query below is never made with it.
            ErrorHandlerService<H>.validGuid(guid, method, className);

            // A new repository is created on each call. A false result from existsCompany leads to
            // ADD_COMPANY_ONDIRECTORY.
            CompanyRepository cmpRepository = new CompanyRepository();
            if (!cmpRepository.existsCompany(guid))
            {
                // For method "upload" this reads "upload - La empresa aún no está registrada en el
                // directorio de base de datos", while the log call below passes the unprefixed
                // sentence.
                error = string.Format("{0} - {1}", method, "La empresa aún no está registrada en el directorio de base de datos");
                LoggerMessage<H>.loggerError(method, "La empresa aún no está registrada en el directorio de base de datos", className);
                // Classified as ERROR with PETITION, the same pair validGuid uses, so both
                // failures of validGuidCompany share type and category and differ only in code.
                StorageExceptionMsg add = new StorageExceptionMsg
                {
                    code = ADDERRORCODE.ADD_COMPANY_ONDIRECTORY,
                    message = error,
                    cause = "La empresa aún no está registrada en el directorio de base de datos",
                    clientMessage = "La empresa aún no se encuentra registrada en el ADD",
                    type = StorageErrors.getDescription(AddErrorType.ERROR),
                    category = StorageErrors.getDescription(AddErrorCategory.PETITION)
                };
                // Thrown only after logging. The exception message and add.message carry the same
                // prefixed text.
                throw new StorageException(error, add);
            }
        }

        /// <summary>
        /// Ejecuta una excepción personalizada para el identificador GUID de la DSL
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="method"></param>
        /// <param name="className"></param>
        public static void validGuid(string guid, string method, H className)
        {
            // Receives the parsed value, which is not used afterwards; only the success flag
            // matters.
            Guid uniqueGuid;
            string err = string.Empty;
            // Guid.TryParse returns false for null, empty or malformed input, so each of those
            // throws INVALID_GUID. Standard forms such as hyphenated or brace-wrapped GUIDs pass.
            if (!Guid.TryParse(guid, out uniqueGuid))
            {
                err = string.Format("{0} - {1}", method, "El GUID no tiene el formato correcto");
                LoggerMessage<H>.loggerError(method, "El GUID no tiene el formato correcto", className);
                // Only the format is checked here. Whether the GUID belongs to a registered
                // company is checked by validGuidCompany.
                StorageExceptionMsg e = new StorageExceptionMsg
                {
                    code = ADDERRORCODE.INVALID_GUID,
                    message = err,
                    cause = "El GUID no tiene el formato correcto",
                    clientMessage = "El GUID es inválido",
                    type = StorageErrors.getDescription(AddErrorType.ERROR),
                    category = StorageErrors.getDescription(AddErrorCategory.PETITION)
                };
                throw new StorageException(err, e);
            }
        }

        /// <summary>
        /// Ejecuta una excepción personalizada con una estructura definida
        /// </summary>
        /// <param name="method"></param>
        /// <param name="msg"></param>
        /// <param name="className"></param>
        public static StorageExceptionMsg defaultException(string method, string msg, H className)
        {
            // Overwrites the parameter, so the logged text and e.message both read "method - msg".
            // For example, "save" and "timeout" give "save - timeout".
            msg = string.Format("{0} - {1}", method, msg);
            StorageExceptionMsg e = new StorageExceptionMsg();
            e.code = ADDERRORCODE.DEFAULT;
            e.message = msg;
            e.cause = "Ocurrio un error durante el proceso";
            e.clientMessage = "Error al realizar el proceso";
            // Uses INTERNALERROR and INTERNAL, not the ERROR and PETITION pair that the request
            // guards use.
            e.type = StorageErrors.getDescription(AddErrorType.INTERNALERROR);
            e.category = StorageErrors.getDescription(AddErrorCategory.INTERNAL);
            LoggerMessage<H>.loggerError(method, msg, className);
            // Nothing is thrown here. The caller receives the filled object and decides whether to
            // wrap it in a StorageException.
            return e;
        }

        /// <summary>
        /// Busca un valor de un Enum definido por el usuario
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input"></param>
        /// <param name="method"></param>
        /// <param name="className"></param>
        /// <param name="enumType"></param>
        public static bool invalidEnum<T>(string input, string method, H className, out T enumType) where T : struct
        {
            // Parsing ignores case, so for T = DeliveryType the input "saci" yields SACI. On
            // failure invalidParameter throws, so the method never returns with the unparsed
            // default.
            if (!Enum.TryParse(input, true, out enumType))
            {
                // isTag is false, so a bad enum value is reported as REQUIRED_PARAMETER with the
                // invalid-content text.
                ErrorHandlerService<H>.invalidParameter(method, className, false);
            }

            // Reached only after a successful parse, so any returned value is true. Failure is
            // signalled by the exception, not by false.
            return true;
        }

        /// <summary>
        /// Ejecuta una excepción para una estructura inválida
        /// </summary>
        /// <param name="method"></param>
        /// <param name="isTag">Define si el valor fue uno de las etiquetas</param>
        /// <param name="className"></param>
        public static void invalidParameter(string method, H className, bool isTag = false)
        {
            // isTag selects one of two message sets in every field. True gives TAG_IN_DICTIONARY
            // with the dictionary text; false, the default, gives REQUIRED_PARAMETER with the
            // invalid-content text. The category is INVALID_PARAMETER either way.
            string error = string.Format("{0} - {1}", method, isTag ? "Las etiquetas no se encuentran en el diccionario de datos" : "El contenido o algún caracter de la petición es inválido");
            // The logged text already holds the method prefix, and the method name is also passed
            // separately.
            LoggerMessage<H>.loggerError(method, error, className);
            StorageExceptionMsg e = new StorageExceptionMsg
            {
                code = isTag ? ADDERRORCODE.TAG_IN_DICTIONARY : ADDERRORCODE.REQUIRED_PARAMETER,
                message = error,
                cause = isTag ? "Las etiquetas no se encuentran en el diccionario de datos" : "El contenido o algún caracter de la petición es inválido",
                clientMessage = isTag ? "Las etiquetas enviadas son invalidas" : "El contenido de la petición es inválido",
                type = StorageErrors.getDescription(AddErrorType.ERROR),
                category = StorageErrors.getDescription(AddErrorCategory.INVALID_PARAMETER)
            };
            throw new StorageException(error, e);
        }

        /// <summary>
        /// Ejecuta una excepción de validación de configuración para los dominios de correo
        /// </summary>
        /// <param name="existsDomain">Define si el dominio del correo es configurado o no</param>
        /// <param name="method"></param>
        /// <param name="className"></param>
        public static void invalidEmailDomain(bool existsDomain, string method, H className)
        {
            // Receives the lookup result as a bool instead of doing the lookup itself. The caller
            // checks the domain configuration, and this method only turns false into an exception.
            if (!existsDomain)
            {
                // This message has no method prefix, and the same sentence fills message, cause
                // and clientMessage.
                string error = "Es requerido un dominio existente en la configuración del ADD";
                LoggerMessage<H>.loggerError(method, error, className);
                // INTERNALERROR with INTERNALCONFIG is the pair also used by the password, address
                // and default-credential checks.
                StorageExceptionMsg add = new StorageExceptionMsg
                {
                    code = ADDERRORCODE.REQUIRED_EXISTEMAILDOMAINCONFIG,
                    message = error,
                    cause = error,
                    clientMessage = error,
                    type = StorageErrors.getDescription(AddErrorType.INTERNALERROR),
                    category = StorageErrors.getDescription(AddErrorCategory.INTERNALCONFIG)
                };
                throw new StorageException(error, add);
            }
        }

        /// <summary>
        /// Returns true only when both user and pass are null or empty. With one filled and one
        /// empty, such as user "a" and pass "", it returns false. Nothing is logged or thrown.
        /// </summary>
        public static bool defaultEmailCredentials(string user, string pass)
        {
            if (string.IsNullOrEmpty(user) && string.IsNullOrEmpty(pass))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Ejecuta una excepción de validación de configuración de password para los dominios de correo
        /// </summary>
        /// <param name="password">Dictamina si la configuración obtenida es válida</param>
        /// <param name="method"></param>
        /// <param name="className"></param>
        public static void invalidEmailPassword(string password, string method, H className)
        {
            // A null password or one shorter than two characters throws: "" and "x" fail, "ab"
            // passes. The content is not checked any further.
            if (password == null || password.Length < 2)
            {
                string err = string.Format("{0} - {1}", method, "Se requiere un usuario y contraseña válidos para el envío de correos");
                LoggerMessage<H>.loggerError(method, err, className);

                StorageExceptionMsg add = new StorageExceptionMsg
                {
                    code = ADDERRORCODE.REQUIRED_USERANDPASSWORDCONFIG,
                    message = err,
                    cause = "Se requiere un usuario y contraseña válidos para el envío de correos",
                    clientMessage = "Se requiere un usuario y contraseña válidos para el envío de correos",
                    type = StorageErrors.getDescription(AddErrorType.INTERNALERROR),
                    category = StorageErrors.getDescription(AddErrorCategory.INTERNALCONFIG)
                };
                throw new StorageException(err, add);
            }
        }

        /// <summary>
        /// Ejecuta una excepción de validación de configuración del usuario y origen de correo
        /// </summary>
        /// <param name="emailProvider"></param>
        /// <param name="emailAdress"></param>
        /// <param name="method"></param>
        /// <param name="className"></param>
        public static void invalidAddressStructure(EmailFactory emailProvider, string emailAdress, string method, H className)
        {
            // The address check is delegated to the EmailFactory instance, so what counts as valid
            // depends on that provider. A null emailProvider throws NullReferenceException before
            // any logging.
            if (!emailProvider.isValidEmailAdress(emailAdress))
            {
                string err = string.Format("{0} - {1}", method, "Se requiere solamente una dirección de correo válida para el origen y el nombre de usuario");
                LoggerMessage<H>.loggerError(method, err, className);

                StorageExceptionMsg add = new StorageExceptionMsg
                {
                    code = ADDERRORCODE.REQUIRED_SENDERNAMEVALIDATION,
                    message = err,
                    cause = "Se requiere solamente una dirección de correo válida para el origen y el nombre de usuario",
                    clientMessage = "Se requiere solamente una dirección de correo válida para el origen y el nombre de usuario",
                    type = StorageErrors.getDescription(AddErrorType.INTERNALERROR),
                    category = StorageErrors.getDescription(AddErrorCategory.INTERNALCONFIG)
                };
                throw new StorageException(err, add);
            }
        }

        /// <summary>
        /// Uses the same error code as invalidEmailPassword, but the decision comes from
        /// emailProvider.validDefaultCredentials() instead of inspecting a password string.
        /// </summary>
        public static void invalidDefaultCredentials(EmailFactory emailProvider, string method, H className)
        {
            if (!emailProvider.validDefaultCredentials())
            {
                string err = string.Format("{0} - {1}", method, "Se requiere un usuario y contraseña válidos para el envío de correos");
                LoggerMessage<H>.loggerError(method, err, className);

                StorageExceptionMsg add = new StorageExceptionMsg();
                add.code = ADDERRORCODE.REQUIRED_USERANDPASSWORDCONFIG;
                // Here add.message is the unprefixed sentence, while the thrown exception message
                // err carries the method prefix. The cause uses a different sentence about invalid
                // mail configuration.
                add.message = "Se requiere un usuario y contraseña válidos para el envío de correos";
                add.cause = "La configuración para el envío de correo es inválida";
                add.clientMessage = "Se requiere un usuario y contraseña válidos para el envío de correos";
                add.type = StorageErrors.getDescription(AddErrorType.INTERNALERROR);
                add.category = StorageErrors.getDescription(AddErrorCategory.INTERNALCONFIG);
                throw new StorageException(err, add);
            }
        }

        /// <summary>
        /// Ejecuta una excepción de datos nulos o vacíos enviados desde el grid
        /// </summary>
        /// <param name="value"></param>
        /// <param name="method"></param>
        /// <param name="className"></param>
        public static void invalidToken(string value, string method, H className)
        {
            // IsNullOrWhiteSpace also rejects tokens made only of spaces or tabs, so "   " throws
            // TOKEN_REQUIRED.
            if (string.IsNullOrWhiteSpace(value))
            {
                string err = string.Format("{0} - {1}", method, "Se requiere un token para envío de correos");
                LoggerMessage<H>.loggerError(method, err, className);

                // Token, configuration and data problems are classified as PETITIONERROR with
                // PETITION, unlike the INTERNALERROR with INTERNALCONFIG pair used for mail
                // settings.
                StorageExceptionMsg add = new StorageExceptionMsg
                {
                    code = ADDERRORCODE.TOKEN_REQUIRED,
                    message = "Se requiere un token para envío de correos",
                    cause = "Se requiere un token para envío de correos",
                    clientMessage = "Es necesario contar con un token para el envío de correo",
                    type = StorageErrors.getDescription(AddErrorType.PETITIONERROR),
                    category = StorageErrors.getDescription(AddErrorCategory.PETITION)
                };
                throw new StorageException(err, add);
            }
        }

        /// <summary>
        /// Ejecuta una excepción de datos nulos o vacíos enviados desde el grid
        /// </summary>
        /// <param name="value"></param>
        /// <param name="method"></param>
        /// <param name="className"></param>
        public static void invalidEmailConfiguration(InputMailDocument value, string method, H className)
        {
            // Reads value.emailConfiguration directly, so value must be non-null. invalidData
            // checks that, and it has to run first to get EMTPY_DATA instead of a
            // NullReferenceException.
            if (value.emailConfiguration == null)
            {
                string err = string.Format("{0} - {1}", method, "Se requiere la configuración para envío de correo");
                LoggerMessage<H>.loggerError(method, err, className);

                StorageExceptionMsg add = new StorageExceptionMsg
                {
                    code = ADDERRORCODE.EMPTY_EMAILCONFIG,
                    message = "Se requiere la configuración para envío de correo",
                    cause = "Se requiere la configuración para envío de correo",
                    clientMessage = "La configuración para el envío de correo es inválida",
                    type = StorageErrors.getDescription(AddErrorType.PETITIONERROR),
                    category = StorageErrors.getDescription(AddErrorCategory.PETITION)
                };
                throw new StorageException(err, add);
            }
        }

        /// <summary>
        /// Ejecuta una excepción de datos nulos o vacíos enviados desde el grid
        /// </summary>
        /// <param name="value"></param>
        /// <param name="method"></param>
        /// <param name="className"></param>
        public static void invalidData(InputMailDocument value, string method, H className)
        {
            // Checks only the top-level object. Missing fields inside it are left to the other
            // guards.
            if (value == null)
            {
                string err = string.Format("{0} - {1}", method, "La petición no puede procesarse sin los datos requeridos");
                LoggerMessage<H>.loggerError(method, err, className);

                StorageExceptionMsg add = new StorageExceptionMsg
                {
                    code = ADDERRORCODE.EMTPY_DATA,
                    message = "La petición no puede procesarse sin los datos requeridos",
                    cause = "La petición no puede procesarse sin los datos requeridos",
                    clientMessage = "Es necesario enviar por lo menos los datos requeridos",
                    type = StorageErrors.getDescription(AddErrorType.PETITIONERROR),
                    category = StorageErrors.getDescription(AddErrorCategory.PETITION)
                };
                throw new StorageException(err, add);
            }
        }
    }
}
