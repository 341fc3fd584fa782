/*
 * Validates request inputs and builds the error bodies that the business-rules service returns.
 * The valid* and invalidString checks log the cause through LoggerMessage and throw a
 * StorageException typed VALIDATION and categorised PROGRAM, all through the shared
 * throwValidation. defaultException instead builds a DATABASE/API body with code DEFAULT and
 * returns it without throwing, so the caller decides how to send or wrap it.
 */
using DSLCommon.ErrorHandling;
using LorveLor.Repository;
using System;

namespace LorveLor.ErrorHandling
{
    /// <summary>
    /// The checks and error bodies of the business-rules service: the rules of 038's
    /// AllaZa.CommonDC.ErrorHandling.ErrorHandlerService&lt;H&gt; for the members called here, the company being
    /// looked up through this service's own CompanyRepository. The validations throw StorageException.
    /// </summary>
    public class ErrorHandlerService<T>
    {
        public static void validGuid(String guid, String method, T className)
        {
            Guid validationGuid;
            // Only the format is checked here, and the parsed Guid is discarded.
            if (!Guid.TryParse(guid, out validationGuid))
            {
                throwValidation(ADDERRORCODE.INVALID_GUID, method, "El GUID no tiene el formato correcto", "El GUID es inválido", className);
            }
        }

        public static void validGuidCompany(String guid, String method, T className)
        {
            Guid validationGuid;
            if (!Guid.TryParse(guid, out validationGuid))
            {
                throwValidation(ADDERRORCODE.INVALID_GUID_COMPANY, method, "El GUID de la empresa no tiene el formato correcto", "El GUID de la empresa es inválido", className);
            }
            // The lookup is reached only for a well-formed GUID, because throwValidation above
            // always throws. A new CompanyRepository is created on each call.
            if (!new CompanyRepository().existsCompany(guid))
            {
                throwValidation(ADDERRORCODE.COMPANY_NOT_REGISTERED, method, "La empresa aún no está registrada en el directorio de base de datos", "La empresa aún no se encuentra registrada en el ADD", className);
            }
        }

        public static bool invalidString(String input, String method, T className)
        {
            // Whitespace-only text passes. Null or empty text throws, so whenever the method
            // returns, it returns true.
            if (input == null || input.Equals(""))
            {
                throwValidation(ADDERRORCODE.PARAMETER, method, "El contenido o algún caracter de la petición es inválido", "El contenido de la petición es inválido", className);
            }
            return true;
        }

        public static StorageExceptionMsg defaultException(String method, String msg, T className)
        {
            // The method name is prefixed to the text that goes to both the body and the log; for
            // example, method "ListEFOS" and msg "timeout" give "ListEFOS - timeout".
            msg = string.Format("{0} - {1}", method, msg);
            StorageExceptionMsg error = new StorageExceptionMsg()
            {
                code = ADDERRORCODE.DEFAULT,
                message = msg,
                cause = "Ocurrio un error durante el proceso",
                clientMessage = "Error al realizar el proceso",
                type = StorageErrors.getDescription(AddErrorType.DATABASE),
                category = StorageErrors.getDescription(AddErrorCategory.API)
            };
            LoggerMessage<T>.loggerError(method, msg, className);
            return error;
        }

        private static void throwValidation(ADDERRORCODE code, String method, String cause, String clientMessage, T className)
        {
            String msg = string.Format("{0} - {1}", method, cause);
            // The log receives the bare cause, while the exception message and its body carry the
            // method-prefixed form.
            LoggerMessage<T>.loggerError(method, cause, className);
            throw new StorageException(msg, new StorageExceptionMsg()
            {
                code = code,
                message = msg,
                cause = cause,
                clientMessage = clientMessage,
                type = StorageErrors.getDescription(AddErrorType.VALIDATION),
                category = StorageErrors.getDescription(AddErrorCategory.PROGRAM)
            });
        }
    }
}
