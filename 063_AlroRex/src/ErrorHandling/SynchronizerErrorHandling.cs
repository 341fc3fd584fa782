using SynchronizerLog;
using AlroRex.Entities;
using SyncCommon.ErrorHandling;
using SyncCommon.Util;
using System.Collections.Generic;

namespace AlroRex.ErrorHandling
{
    /// <summary>
    /// Builds error payloads from the ErrorCode number and the prefixed constant names, and logs
    /// each payload as JSON.
    /// </summary>
    public class SynchronizerErrorHandling
    {
        private const string LBL_MSG_SSCI = "MSG_SSCI_";
        private const string LBL_TITLE_SSCI = "TITLE_SSCI_";
        private const string LBL_DETAIL_SSCI = "DETAIL_SSCI_";

        /// <summary>
        /// Permite crear una excepción SynchronizerException y loguear el json del objeto de error
        /// </summary>
        /// <param name="errCode">Código de error</param>
        /// <param name="msg">Mensaje para logs y para el parámetro Cause</param>
        /// <returns></returns>
        public static SynchronizerException GetSynchronizerException(ErrorCode errCode, string msg, ErrorType errType, ErrorCategory errCategory)
        {
            // getExceptionMsg logs the payload while this builds the exception, so each call logs
            // once even if the exception is never thrown.
            SynchronizerExceptionMsg exceptionDetails = getExceptionMsg(errCode, msg, errType, errCategory);
            return new SynchronizerException(msg, exceptionDetails);
        }

        public static SyncException GetSynchronizerException(ErrorCode errCode, string msg)
        {
            // The message is both the exception text and the only entry in errors.
            List<string> errors = new List<string>();
            errors.Add(msg);
            SyncExceptionMsg exceptionDetails = getExceptionMsg(errCode, errors);
            return new SyncException(msg, exceptionDetails);
        }

        public static SyncExceptionMsg getSyncExceptionMsg(ErrorCode errCode, string msg)
        {
            List<string> errors = new List<string>();
            errors.Add(msg);
            // This logs the message as an error, and getExceptionMsg then logs the whole payload
            // as a warning, so there are two log lines per call.
            SynchronizerLog.Logger.LogError(msg);
            return getExceptionMsg(errCode, errors);
        }


        /// <summary>
        /// Extrae los labels correspondientes al número del errorCode
        /// </summary>
        /// <param name="status"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static SynchronizerExceptionMsg getExceptionMsg(ErrorCode errCode, string msg, ErrorType errType, ErrorCategory errCategory)
        {
            //Se construye el label correspondiente al código de error
            string msgLabel = LBL_MSG_SSCI + ((int)errCode);


            // Only the client message is looked up; type and category use enum member names, and
            // SSCi_605 yields an empty client message.
            SynchronizerExceptionMsg exceptionMsg = new SynchronizerExceptionMsg
            {
                code = errCode,
                cause = msg,
                clientMessage = SynchronizerError.getConstMsgSSCi(msgLabel),
                type = errType.ToString(),
                category = errCategory.ToString()
            };

            SynchronizerLog.Logger.LogWarn(JsonUtil.serializeObject(exceptionMsg));

            return exceptionMsg;
        }





        /// <summary>
        /// Extrae los labels correspondientes al número del errorCode
        /// </summary>
        /// <param name="status"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        private static SyncExceptionMsg getExceptionMsg(ErrorCode status, List<string> errors)
        {
            //Se construye el label correspondiente al código de error
            string titleLabel = LBL_TITLE_SSCI + ((int)status);
            // For 605, and for 600 whose constants are empty, title and detail both come out as
            // empty strings.
            string detailLabel = LBL_DETAIL_SSCI + ((int)status);


            // traceId is always the literal "0".
            SyncExceptionMsg exceptionMsg = new SyncExceptionMsg
            {
                status = status,
                title = SynchronizerError.getConstMsgSSCi(titleLabel),
                detail = SynchronizerError.getConstMsgSSCi(detailLabel),
                traceId = "0",
                errors = errors
            };

            SynchronizerLog.Logger.LogWarn(JsonUtil.serializeObject(exceptionMsg));

            return exceptionMsg;
        }

        /// <summary>
        /// Extrae los labels correspondientes al número del código de error
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static ErrorDetailsEntity getErrorDetails(int errorCode)
        {
            // Looks up SyncError from SyncCommon instead of the local SynchronizerError, so
            // results depend on that class's constants.
            string titleLabel = LBL_TITLE_SSCI + errorCode;
            string detailLabel = LBL_DETAIL_SSCI + errorCode;

            ErrorDetailsEntity errorDetails = new ErrorDetailsEntity
            {
                details = SyncError.getConstMsgSSCi(detailLabel),
                title = SyncError.getConstMsgSSCi(titleLabel),
            };

            return errorDetails;
        }

    }
}
