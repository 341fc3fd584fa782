using System;
using System.Collections.Generic;
using System.Reflection;
using DSLCommon;
using DSLCommon.ErrorHandling;
using System.IO;
using DSLCommon.Utilities;

namespace EmailConfiguration
{
    /// <summary>
    /// DKIM implementation - In this class we are reading the
    ///  config file and storing the information to a list.
    /// </summary>
    public class EmailConfigManager
    {
        #region Field
        private static volatile EmailConfigManager instance = null;
        private static object syncInst = new object();
        private string _pathMailList;

        #endregion Field

        #region Constructor
        private EmailConfigManager()
        {
            try
            {
                string _currentFolder = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                string _mailList_file = ConfigUtil.Instance.getAppSettingValue("Delivery", "EmailProvidersConfiguration");
                _pathMailList = Path.Combine(_currentFolder, _mailList_file);
            }
            catch (Exception ex)
            {
                LoggerMessage<EmailConfigManager>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            // Runs even when the path lookup failed, and its own failure is only logged, so an
            // unreadable file leaves the registry empty and the instance still usable.
            initListEmailDomainData();
        }

        public static EmailConfigManager Instance
        {
            get
            {
                // The second check inside the lock keeps two threads that both saw null from
                // building two instances, each of which would reload the file.
                if (instance == null)
                {
                    lock (syncInst)
                    {
                        if (instance == null)
                        {
                            instance = new EmailConfigManager();
                        }
                    }
                }

                return instance;
            }
        }

        #endregion Constructor

        #region Method

        public List<EmailDomainData> getListEmailDomainData()
        {
            // An empty registry triggers a reload from the file on every call, so removing every
            // entry brings the file's entries back.
            if (EmailConfigDictionary.getCountItems() == 0)
            {
                //We need to initlize the email provider list in case of any initlization issue or some string file replaced or updated or deleted
                //after the app is started
                initListEmailDomainData();
            }
            // Checked again because the reload may have failed or the file may have held no
            // entries.
            if (EmailConfigDictionary.getCountItems() <= 0)
            {
                return new List<EmailDomainData>();
            }
            return EmailConfigDictionary.getListEmailDomainData();
        }

        public bool addEmailDomainData(EmailDomainData provider)
        {
            try
            {

                // The reload runs before the add, so the file's entries load first and a new entry
                // with the same server name replaces the one from the file.
                if (EmailConfigDictionary.getCountItems() == 0)
                {
                    //We need to initlize the email provider list in case of any initlization issue or some string file replaced or updated or deleted
                    //after the app is started
                    initListEmailDomainData();
                }
                // Throws when provider is null; the exception is logged and false is returned.
                EmailConfigDictionary.setEmailDomainData(provider.serverName, provider);
                return true;
            }
            catch (Exception ex)
            {
                LoggerMessage<EmailConfigManager>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return false;
        }

        public bool removeEmailDomainData(string serverName)
        {
            return EmailConfigDictionary.removeEmailDomainData(serverName);
        }

        private void initListEmailDomainData()
        {
            try
            {
                // Entries are only added or replaced, never cleared, so entries missing from the
                // file stay in the registry.
                EmailDomainDataList data = Serializer.DeserializeObject<EmailDomainDataList>(File.ReadAllText(_pathMailList));
                if (data.emailDomainDataList.Length > 0)
                {
                    foreach (var item in data.emailDomainDataList)
                    {
                        EmailConfigDictionary.setEmailDomainData(item.serverName, item);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<EmailConfigManager>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }

        }
        #endregion Method

    }
}
