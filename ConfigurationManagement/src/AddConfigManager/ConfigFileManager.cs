using System;
using System.IO;

namespace ConfigurationManagement.AddConfigManager
{
    /// <summary>
    /// Names and places the configuration files: each component is the file
    /// "&lt;component&gt;.config" in the program's folder.
    /// </summary>
    public static class ConfigFileManager
    {
        /// <summary>
        /// The client configuration component (file name without extension).
        /// </summary>
        public const string CONFIGURATION_FILE_WE = "ConfigurationClient";

        /// <summary>
        /// The component "Saci.exe" is the SACi program's own settings, Dalriren.exe.config here.
        /// </summary>
        public static string GetFilePath(string componentName)
        {
            if (string.Equals(componentName, "Saci.exe", StringComparison.OrdinalIgnoreCase))
            {
                componentName = "Dalriren.exe";
            }
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, componentName + ".config");
        }
    }
}
