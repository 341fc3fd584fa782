/*
 * Builds error responses. The number of an ErrorCode is appended to constant-name prefixes, the
 * texts are fetched from ErrorHandlerMsg by reflection, and the result is wrapped in a
 * ResponseEntity that is logged as a JSON warning. getResponseException wraps that entity in a
 * ResponseException for callers to throw. The static helpers fetch titles and details for plain
 * numbers, such as download status ids.
 */
using ErrorHandlerCommon.Entities;
using ErrorHandlerCommon.Enums;
using ErrorHandlerCommon.Exceptions;
using SynchronizerLog;
using SyncCommon.ErrorHandling;
using SyncCommon.Util;
using System;
using System.Collections.Generic;


namespace ErrorHandlerCommon.Handlers
{
    public class ErrorResponseHandler
    {
        private const string LBL_MSG_SSCI = "MSG_SSCI_";
        private const string LBL_TITLE_SSCI = "TITLE_SSCI_";
        private const string LBL_DETAIL_SSCI = "DETAIL_SSCI_";
        /// <summary>
        /// The single instance is created lazily with double-checked locking. Marking it volatile
        /// keeps another thread from seeing a partly built object.
        /// </summary>
        private static volatile ErrorResponseHandler instance = null;
        private static object syncInst = new object();
        public static ErrorResponseHandler Instance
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
                            instance = new ErrorResponseHandler();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Does not throw. It returns the exception with msg as both its Message and the only entry
        /// in the entity's errors list.
        /// </summary>
        public ResponseException getResponseException(ErrorCode errCode, string msg)
        {
            ResponseEntity res = getResponseExceptionMsg(errCode, msg);
            return new ResponseException(msg, res);
        }

        public ResponseEntity getResponseExceptionMsg(ErrorCode errCode, string msg)
        {
            List<string> errorsEmpty = new List<string>();
            errorsEmpty.Add(msg);
            return getResponseMsg(errCode, errorsEmpty);
        }


        /// <summary>
        /// Unlike the other lookups, this one goes through SyncError.getConstMsgSSCi rather than
        /// ErrorHandlerMsg, so its texts come from that class.
        /// </summary>
        public static ErrorDetailsEntity getErrorDetails(int errorCode)
        {
            String title; string detail;
            title = LBL_TITLE_SSCI + errorCode.ToString();
            detail = LBL_DETAIL_SSCI + errorCode.ToString();
            return new ErrorDetailsEntity()
            {
                details = SyncError.getConstMsgSSCi(detail),
                title = SyncError.getConstMsgSSCi(title),
            };
        }


        public static string getTitleStatus(int statusId)
        {
            return ErrorHandlerMsg.getConstMsgSSCi(LBL_TITLE_SSCI + statusId.ToString());
        }

        public static string getDetailStatus(int statusId)
        {
            return ErrorHandlerMsg.getConstMsgSSCi(LBL_DETAIL_SSCI + statusId.ToString());
        }


        private ResponseEntity getResponseMsg(ErrorCode status, List<string> errors)
        {
            // (int)status picks the number, so aliases such as InvalidToken and SSCi_401 produce
            // the same TITLE_SSCI_401 and DETAIL_SSCI_401 lookups. traceId is always the fixed
            // string "0".
            String title = LBL_TITLE_SSCI + ((int)status);
            String detail = LBL_DETAIL_SSCI + ((int)status);
            ResponseEntity response = new ResponseEntity()
            {
                status = status,
                title = ErrorHandlerMsg.getConstMsgSSCi(title),
                detail = ErrorHandlerMsg.getConstMsgSSCi(detail),
                traceId = "0",
                errors = errors
            };
            Logger.LogWarn(JsonUtil.serializeObject(response));
            return response;
        }


    } 
}
