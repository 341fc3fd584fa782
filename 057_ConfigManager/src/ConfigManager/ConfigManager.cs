/*
 * Reads the SaciClient settings of the ConfigurationClient section through a fresh Config(false)
 * on each call, and picks the plain or SSL variant of each key from the UseSSL value. The SSCi
 * lookup also checks that the chosen port is free on this machine, through
 * CoreConfigManager.IsFreePort, before returning the endpoint. Failures in the two getters are
 * logged as fatal and raised as ConfigManagerException, and the class keeps no state between
 * calls.
 */
using System;
using CoreConfigurationManager;
using ConfigurationManagement;
using SynchronizerLog;



namespace ConfigManager
{
    public class ConfigManager
    {
       
        public ConfigManager()
        {
        
        }



        public string GetSSCiIP()
        {
            try
            {
                string ssciEndPoint = "";
                string ssciPort = "";
                IConfigurationManagement myConfigMgr = new Config(false);
                myConfigMgr.GetValueToString("ConfigurationClient", "SaciClient", "Saci");
                // Only the exact string "false" selects the plain keys; any other value, such as
                // "False" or an empty value, selects the SSL keys.
                if (myConfigMgr.GetValueToString("ConfigurationClient", "SaciClient", "UseSSL") == "false")
                {
                    ssciPort = myConfigMgr.GetValueToString("ConfigurationClient", "SaciClient", "SsciPort");
                    ssciEndPoint = myConfigMgr.GetValueToString("ConfigurationClient", "SaciClient", "SsciEndPoint");
                }
                else
                {
                    ssciPort = myConfigMgr.GetValueToString("ConfigurationClient", "SaciClient", "SsciSSLPort");
                    ssciEndPoint = myConfigMgr.GetValueToString("ConfigurationClient", "SaciClient", "SsciEndPointSSL");
                }

                
                // int.Parse throws on a non-numeric port value. That exception and the one thrown
                // below both reach the catch, which logs again and wraps the message in another
                // ConfigManagerException.
                if (!IsPortAvailable(int.Parse(ssciPort)))
                {
                    SynchronizerLog.Logger.LogFatal("ConfigManager.GetSSCiIP", "Port not available", null);
                    throw new CoreConfigurationManager.ConfigManagerException("Port not available");
                }





                return ssciEndPoint;
            }
            catch (Exception ex)
            {
                SynchronizerLog.Logger.LogFatal("ConfigManager.GetSSCiIP", ex.Message, null);
                throw new CoreConfigurationManager.ConfigManagerException(ex.Message);
            
            }
          

        }



        public string GetSACiIP()
        {

            try
            {
                string saciEndPoint = "";
                IConfigurationManagement myConfigMgr = new Config(false);
                myConfigMgr.GetValueToString("ConfigurationClient", "SaciClient", "Saci");


                if (myConfigMgr.GetValueToString("ConfigurationClient", "SaciClient", "UseSSL") == "false")
                {
                    saciEndPoint = myConfigMgr.GetValueToString("ConfigurationClient", "SaciClient", "SaciEndPoint");
                }
                else
                {
                    saciEndPoint = myConfigMgr.GetValueToString("ConfigurationClient", "SaciClient", "SaciEndPointSSL");

                }
                return saciEndPoint;

            }
            catch (Exception ex)
            {
                SynchronizerLog.Logger.LogFatal("ConfigManager.GetSACiIP", ex.Message, null);
                throw new CoreConfigurationManager.ConfigManagerException(ex.Message);
            }

        }


        /// <summary>
        /// The getters test for "false", but this returns true only for the exact string "true". So
        /// a value such as "True" gives false here while the getters still use the SSL keys.
        /// Exceptions from Config are neither caught nor wrapped here.
        /// </summary>
        public bool UsesSSL()
        {
            bool usesssl = false;

            IConfigurationManagement myConfigMgr = new Config(false);

            if (myConfigMgr.GetValueToString("ConfigurationClient", "SaciClient", "UseSSL").Equals("true"))
            {
                usesssl = true;
            }

            return usesssl;
        }

        private bool IsPortAvailable(int Port)
        {

            return CoreConfigManager.IsFreePort(Port);
        }
    }
}
