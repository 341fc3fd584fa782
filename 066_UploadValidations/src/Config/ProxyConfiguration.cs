/*
 * Builds proxy connection settings from the Saci AppSettings configuration, returning null when
 * the ProxyEnabled flag is false.
 */
using System;
using TorvoTo.ConfigurationServices;
using UploadValidations.Entities;

namespace UploadValidations.Config
{
    class ProxyConfiguration
    {
        public const string PortKey = "ProxyPort";
        public const string PasswordKey = "ProxyPassword";
        public const string ServerKey = "ProxyServer";
        public const string UserKey = "ProxyUser";
        public const string Enabled = "ProxyEnabled";

        public static ConnectionSettings GetProxyConfiguration()
        {
            var config = new ConfigurationClient();
            var settings = new ConnectionSettings();

            try
            {
                // Boolean.Parse throws on a missing or non-boolean flag. The catch below rethrows,
                // so callers get that exception rather than a null.
                var value = (string)config.GetValue("Saci", "AppSettings", Enabled);
                if (Boolean.Parse(value))
                {
                    settings.Password = (string)config.GetValue("Saci", "AppSettings", PasswordKey);
                    // The port must parse as an int. FolderName is never set here.
                    settings.Port = int.Parse((string)config.GetValue("Saci", "AppSettings", PortKey));
                    settings.Server = (string)config.GetValue("Saci", "AppSettings", ServerKey);
                    settings.User = (string)config.GetValue("Saci", "AppSettings", UserKey);
                }
                else
                {
                    settings = null;
                }
            }
            catch (Exception)
            {
                settings = null;
                throw;
            }

            return settings;
        }
    }
}
