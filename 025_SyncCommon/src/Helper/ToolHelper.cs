using SyncCommon.Entities;
using SyncCommon.Util;

namespace SyncCommon.Helper
{
    public class ToolHelper
    {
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
                        if (instance == null)
                        {
                            instance = new ToolHelper();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Reads an error body of the services ({"code":..,"cause":..,"clientMessage":..}); a
        /// missing field gives 0 or "".
        /// </summary>
        public ServiceErrorEntity getErrorAndDesc(string response)
        {
            dynamic jObj = JsonUtil.deserializeObject<object>(response);
            ServiceErrorEntity eo = new ServiceErrorEntity();
            eo.errorCode = (jObj != null && jObj.code != null) ? (int)jObj.code : 0;
            eo.errorDetail = (jObj != null && jObj.cause != null) ? (string)jObj.cause : "";
            eo.message = (jObj != null && jObj.clientMessage != null) ? (string)jObj.clientMessage : "";
            return eo;
        }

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
            eo.message = (jObj != null && jObj.errorTitle != null) ? (string)jObj.errorTitle : "";
            return eo;
        }
    }
}
