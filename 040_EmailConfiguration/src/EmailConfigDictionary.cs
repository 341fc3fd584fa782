/*
 * Keeps one process-wide, thread-safe map of EmailDomainData keyed by lower-cased server name.
 * Looking up an unknown key stores a null entry, so listing and counting skip nulls.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using DSLCommon;
using DSLCommon.ErrorHandling;

namespace EmailConfiguration
{
    public class EmailConfigDictionary
    {
        #region Field

        private static volatile ConcurrentDictionary<string, EmailDomainData> listEmailDomainData = new ConcurrentDictionary<string, EmailDomainData>();

        #endregion Field

        #region Method
        public static void setEmailDomainData(string key, EmailDomainData data)
        {
            string _key = key.ToLower();

            // Insert and update both store data, so the last write wins: "Mail.X" then "mail.x"
            // leaves one entry.
            listEmailDomainData.AddOrUpdate(_key, data, (k, v) => v = data);
        }

        public static EmailDomainData getEmailDomainData(string key)
        {
            EmailDomainData data = null;
            string _key = key.ToLower();

            // A missing key is added with a null value, and null is returned.
            return listEmailDomainData.GetOrAdd(_key, data);
        }

        public static bool removeEmailDomainData(string key)
        {
            EmailDomainData data = null;
            string _key = key.ToLower();

            return listEmailDomainData.TryRemove(_key, out data);
        }

        public static List<EmailDomainData> getListEmailDomainData()
        {

            return listEmailDomainData.Where(x => x.Value != null).Select(_ => _.Value).ToList();
        }

        public static int getCountItems()
        {
            // Counts only non-null values, so null entries from lookup misses are not included.
            return listEmailDomainData.Where(x => x.Value != null).Select(_ => _.Value).Count(); ;
        }

        
        #endregion Method
    }
}
