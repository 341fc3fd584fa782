/*
 * Turns JSON error replies into ServiceErrorEntity objects through one lazily created, shared
 * ToolHelper. Both readers parse the same way but read different field names; a missing field, or
 * a reply that parses to null, yields 0 or an empty string.
 */
using SyncCommon.Entities;
using SyncCommon.Util;

namespace SyncCommon.Helper
{
    public class ToolHelper
    {
        /// <summary>
        /// Volatile so a thread reading it outside the lock never sees a half-built object.
        /// </summary>
        private static volatile ToolHelper instance = null;
        private static object syncInst = new object();

        public static ToolHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncInst)
                    {
                        // Checked again inside the lock so two threads that both passed the first
                        // check create only one instance.
                        if (instance == null)
                        {
                            instance = new ToolHelper();
                        }
                    }
                }

                return instance;
            }
        }
        #region -------------- getErrorAndDesc --------------
        public ServiceErrorEntity getErrorAndDesc(string response)
        {
            dynamic jObj = JsonUtil.deserializeObject<object>(response);
            ServiceErrorEntity eo = new ServiceErrorEntity();
            // Fields map as code to errorCode, cause to errorDetail and clientMessage to message;
            // for example {"code":404,"cause":"x"} gives 404, "x" and "".
            eo.errorCode = (jObj != null && jObj.code != null) ? (int)jObj.code : 0;
            eo.errorDetail = (jObj != null && jObj.cause != null) ? (string)jObj.cause : "";
            eo.message = (jObj != null && jObj.clientMessage != null) ? jObj.clientMessage : "";
            return eo;
        }
        #endregion

        /// <summary>
        /// Reads the error that a successful status response of the SSCi carries
        /// ({"errorCode":..,"errorTitle":..,"errorDetail":..}); errorCode 0 means no error.
        /// </summary>
        public ServiceErrorEntity getErrorInResponse(string response)
        {
            dynamic jObj = JsonUtil.deserializeObject<object>(response);
            ServiceErrorEntity eo = new ServiceErrorEntity();
            eo.errorCode = (jObj != null && jObj.errorCode != null) ? (int)jObj.errorCode : 0;
            eo.errorDetail = (jObj != null && jObj.errorDetail != null) ? (string)jObj.errorDetail : "";
            // errorTitle fills message, so callers read both reply shapes from the same property.
            eo.message = (jObj != null && jObj.errorTitle != null) ? (string)jObj.errorTitle : "";
            return eo;
        }
    }
}
