/*
 * Builds a web address from the SaciClient section of a configuration file and opens it with
 * explorer.exe. The UseSSL setting picks either https with the SaciHttpSSLPort key or http with
 * the SaciHttpPort key.
 */
using ConfigurationManagement;
using ConfigurationManagement.AddConfigManager;

using System.Diagnostics;

namespace WebPageAdd
{
    public class Program
    {
        static void Main(string[] args)
        {
            IConfigurationManagement config = new Config(false);
            string ssl = config.GetValueToString(ConfigFileManager.CONFIGURATION_FILE_WE, "SaciClient", "UseSSL");
            bool useSSL = false;
            // TryParse leaves useSSL false when the text is null or not a valid boolean, so the
            // http branch runs.
            bool.TryParse(ssl, out useSSL);
            string rawWebSite = "";
            if (useSSL)
            {
                rawWebSite = "https://" + config.GetValueToString(ConfigFileManager.CONFIGURATION_FILE_WE, "SaciClient", "Saci");
                rawWebSite = rawWebSite + ":" + config.GetValueToString(ConfigFileManager.CONFIGURATION_FILE_WE, "SaciClient", "SaciHttpSSLPort");
            }
            else
            {
                rawWebSite = "http://" + config.GetValueToString(ConfigFileManager.CONFIGURATION_FILE_WE, "SaciClient", "Saci");
                rawWebSite = rawWebSite + ":" + config.GetValueToString(ConfigFileManager.CONFIGURATION_FILE_WE, "SaciClient", "SaciHttpPort");
            }
            // The address is passed as explorer.exe's argument, and the program does not wait for
            // it to exit.
            Process.Start("explorer.exe", rawWebSite);
        }
    }
}
