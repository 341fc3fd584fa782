/*
 * Builds a generic unknown-error message and logs it, so that a caller can serialize it as the
 * body of an error response.
 */
using DSLCommon.ErrorHandling;
using System.ServiceModel.Web;

namespace AlneRen.ErrorHandling
{
    public class ErrorHandlerService<H>
    {
        public static StorageExceptionMsg defaultException(string method, string msg, H className)
        {
            // The method name is put first, so "GetTest" and "Timeout" give "GetTest - Timeout".
            // The same text is both returned and logged.
            msg = string.Format("{0} - {1}", method, msg);

            StorageExceptionMsg toReturn = new StorageExceptionMsg();

            // The code, type and category are fixed to the unknown and database values whatever
            // msg holds.
            toReturn.code = ADDERRORCODE.ERROR_DESCONOCIDO;
            toReturn.message = msg;
            toReturn.cause = "Ocurrio un error durante el proceso";
            toReturn.clientMessage = "Error al realizar el proceso";
            toReturn.type = StorageErrors.getDescription(AddErrorType.DESCONOCIDO);
            toReturn.category = StorageErrors.getDescription(AddErrorCategory.ERROR_BD);

            LoggerMessage<H>.loggerError(method, msg, className);

            return toReturn;
        }
    }
}
