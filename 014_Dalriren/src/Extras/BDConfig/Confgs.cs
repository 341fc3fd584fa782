/*
 * Compares the database server and credentials in this executable's appSettings with those held by
 * ConfigurationManagement, and rewrites the executable's config to the latter when they differ.
 * The constructor loads both sets into fields. The caller checks isBDChanged, then calls
 * updateConfig. When the instance text differs, the caller runs a script applier, and
 * validateApplier reads its JSON reply. rollBack restores the values captured at construction,
 * which updateConfig leaves untouched in the fields, so it must run on the same instance.
 */
using System;
using System.Configuration;

using Newtonsoft.Json.Linq;
using ConfigurationManagement;
using TorvoTo.ConfigurationServices;
using System.ServiceProcess;
using SaciLog;

namespace Dalriren.Extras.BDConfig
{
    class Confgs
    {
        private const string saciConfName = "";
        private const string configConfName = "";

        // DATOS SENSIBLES
        private string instanceSaci = string.Empty;
        private string usserSaci = string.Empty;
        private string passSaci = string.Empty;


        // DATOS SENSIBLES
        private string instanceConfig = string.Empty;
        private string usserConfig = string.Empty;
        private string passConfig = string.Empty;

        public Confgs()
        {
            loadConfigs();
        }

        private void loadConfigs()
        {
            // LOAD SACI CONFIG
            this.instanceSaci = ConfigurationManager.AppSettings["DBServerName"];
            this.usserSaci = ConfigurationManager.AppSettings["DBUserName"];
            this.passSaci = ConfigurationManager.AppSettings["DBPassword"];

            //LOAD CONFIG CONFIG
            IConfigurationManagement cm = new Config(false);
            
            // Server and instance are joined with a backslash: "DBSRV" and "SQL01" give
            // "DBSRV\SQL01". Because the backslash is always added, instanceConfig is never blank.
            this.instanceConfig = cm.GetValueToString("ConfigurationClient","AddViewer","AddSQLServer")+"\\"+cm.GetValueToString("ConfigurationClient","AddViewer","AddSQLInstance");
            this.usserConfig = cm.GetValueToString("ConfigurationClient", "AddViewer", "AddSQLUser");
            this.passConfig = cm.GetValueToString("ConfigurationClient", "AddViewer", "AddSQLUserPswd");
        }

        public Boolean needsRunScriptApplier() {
            // Only the instance text is compared, so a change of user or password alone returns
            // false.
            return ! (instanceConfig == instanceSaci);
        }

        public Boolean isBDChanged() {
            Boolean hasChanged = false;
            // A change counts only when all three config values are non-blank and at least one
            // differs. The non-short-circuit & gives the same result as && here.
            if (!string.IsNullOrWhiteSpace(instanceConfig) && !string.IsNullOrWhiteSpace(usserConfig) & !string.IsNullOrWhiteSpace(passConfig)) {
                if (instanceConfig != instanceSaci || usserConfig != usserSaci || passConfig != passSaci)
                {
                    hasChanged = true;
                }
            }
            return hasChanged;
        }

        public Boolean updateConfig() {
            Boolean updete = true;
            try {
                System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                ConnectionStringsSection connectionStringsSection = (ConnectionStringsSection)config.GetSection("connectionStrings");
                // String.Replace throws on an empty search text, so the connection strings are
                // rewritten only when an old instance is known. Every occurrence of the old
                // instance text in them is replaced.
                if (!string.IsNullOrEmpty(instanceSaci))
                {
                    connectionStringsSection.ConnectionStrings["DB_Directory"].ConnectionString = connectionStringsSection.ConnectionStrings["DB_Directory"].ConnectionString.Replace(instanceSaci, instanceConfig);
                    connectionStringsSection.ConnectionStrings["MASTER"].ConnectionString = connectionStringsSection.ConnectionStrings["MASTER"].ConnectionString.Replace(instanceSaci, instanceConfig);
                }
                // The three appSettings are overwritten unconditionally. A missing key throws, and
                // the method then returns false.
                config.AppSettings.Settings["DBServerName"].Value = instanceConfig;
                config.AppSettings.Settings["DBUserName"].Value = usserConfig;
                config.AppSettings.Settings["DBPassword"].Value = passConfig;

                // Save writes the file, and RefreshSection makes ConfigurationManager read the new
                // values on next access. The fields here keep the old values for rollBack.
                config.Save(ConfigurationSaveMode.Modified);

                ConfigurationManager.RefreshSection("connectionStrings");
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (Exception e) {
                updete = false;
            }
            return updete;
        }

        public Boolean validateApplier(String strResult) {
            // Parse throws on text that is not a JSON object, and the cast throws on a missing or
            // non-boolean status.
            return (Boolean)JObject.Parse(strResult)["status"];
        }

        public void rollBack() {
            // Unlike updateConfig, this has no catch, so a missing key or unreadable file throws
            // to the caller. It swaps the instance texts back and restores the captured
            // appSettings.
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            ConnectionStringsSection connectionStringsSection = (ConnectionStringsSection)config.GetSection("connectionStrings");
            connectionStringsSection.ConnectionStrings["DB_Directory"].ConnectionString = connectionStringsSection.ConnectionStrings["DB_Directory"].ConnectionString.Replace(instanceConfig, instanceSaci);
            connectionStringsSection.ConnectionStrings["MASTER"].ConnectionString = connectionStringsSection.ConnectionStrings["MASTER"].ConnectionString.Replace(instanceConfig, instanceSaci);
            config.AppSettings.Settings["DBServerName"].Value = instanceSaci;
            config.AppSettings.Settings["DBUserName"].Value = usserSaci;
            config.AppSettings.Settings["DBPassword"].Value = passSaci;

            config.Save(ConfigurationSaveMode.Modified);

            ConfigurationManager.RefreshSection("connectionStrings");
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
