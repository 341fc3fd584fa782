/*
 * Lazily created singleton that reads appSettings from the configuration file belonging to a named
 * component assembly in the same folder as the running assembly. Callers reach it only through
 * Instance, because the constructor is private.
 */
using SynchronizerLog;
using System;
using System.Configuration;
using System.IO;
using System.Reflection;

namespace SyncCommon.Util
{
    public class ConfigFileUtil
    {
        private ConfigFileUtil() { }

        private static volatile ConfigFileUtil instance = null;
        private static object syncInst = new object();

        public static ConfigFileUtil Instance
        {
            get
            {
                // Double-checked locking: the lock is only taken while the instance is still null,
                // and the volatile field makes the finished object visible to other threads.
                if (instance == null)
                {
                    lock (syncInst)
                    {
                        if (instance == null)
                        {
                            instance = new ConfigFileUtil();
                        }
                    }
                }
                return instance;
            }
        }

        public string getAppSettingValue(string componentName, string keyName)
        {
            string assemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string value = string.Empty;

            try
            {
                // OpenExeConfiguration is given "<assembly folder>\<componentName>.dll" and loads
                // that path plus ".config". If the key is absent, the settings indexer yields
                // null, so reading Value throws; the error is logged and rethrown to the caller.
                value = ConfigurationManager.OpenExeConfiguration(Path.Combine(assemblyFolder, componentName) + ".dll")
                                                .AppSettings.Settings[keyName].Value;
            }
            catch (Exception ex)
            {
                Logger.LogError("No se pudo leer el valor: " + keyName, ex);
                throw ex;
            }
            return value;
        }
    }
}
