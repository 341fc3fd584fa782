/*
 * Lazily created singleton that reads settings from the SyncCommon component's configuration and
 * picks a random delay for the next request. getLastRequest adds that delay, in minutes, to the
 * given date. The delay is drawn from the TimeToDownload setting, which is read as a whole number
 * of hours.
 */
using SynchronizerLog;
using System;

namespace SyncCommon.Util
{
    public class SettingUtil
    {
        private SettingUtil() { }

        private static volatile SettingUtil instance = null;
        private static object syncInst = new object();

        public static SettingUtil Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncInst)
                    {
                        if (instance == null)
                        {
                            instance = new SettingUtil();
                        }
                    }
                }
                return instance;
            }
        }

        public DateTime getLastRequest(DateTime currentDate)
        {
            DateTime actualDate = currentDate;
            int min = this.getMinuteToAdd();
            return actualDate.AddMinutes(min);
        }
       

        /// <summary>
        /// Delegates to ConfigFileUtil with the fixed component name "SyncCommon", so a missing key
        /// throws after being logged there.
        /// </summary>
        public string getCommonAppSettingValue(string key)
        {

            return ConfigFileUtil.Instance.getAppSettingValue("SyncCommon", key);
        }
        
        /// <summary>
        /// A TimeToDownload of zero, a negative number or an empty string gives no delay. A
        /// positive value of h hours gives a random whole number in [10, h*60]: for "2", Next(10,
        /// 121) yields 10 to 120 minutes. Non-numeric text makes Convert.ToInt32 throw. A new
        /// Random is seeded on each call.
        /// </summary>
        private int getMinuteToAdd()
        {
            Random rnd = new Random();
            string timeToDownload = this.getCommonAppSettingValue("TimeToDownload");
            int timeToDownloadValue = (timeToDownload == null || timeToDownload.Equals("")) ? 0 : Convert.ToInt32(timeToDownload);
            int limitMinute = timeToDownloadValue > 0 ? timeToDownloadValue * 60 : 420;
 
            if (timeToDownloadValue <= 0)
                return 0;
            else
                return rnd.Next(10, limitMinute + 1);
        }      
      
    }
}
