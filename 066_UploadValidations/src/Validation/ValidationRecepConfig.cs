/*
 * Reads single keys from the Fiscal/AppSettingsDescriptionManager configuration section through
 * one shared static ConfigurationClient. It returns either an entry's value parsed as a bool or
 * its description text.
 */
using TorvoTo.ConfigurationServices;

namespace UploadValidations.Validation
{
    public class ValidationRecepConfig
    {
        private static ConfigurationClient ser = new ConfigurationClient();
        /// <summary>
        /// A missing entry gives false. A value that bool.Parse cannot read throws FormatException.
        /// </summary>
        public static bool getValueKey(string key)
        {
            entry valueConfig = ser.GetEntryValue("Fiscal", "AppSettingsDescriptionManager", key);
            if (valueConfig != null && valueConfig != null)
            {
                return bool.Parse(valueConfig.valueField);
            }
            else
                return false;
        }

        /// <summary>
        /// A missing entry gives null.
        /// </summary>
        public static string getDescriptionKey(string key)
        {
            entry valueConfig = ser.GetEntryValue("Fiscal", "AppSettingsDescriptionManager", key);
            if (valueConfig != null && valueConfig != null)
            {
                return valueConfig.descriptionField;
            }
            else
                return null;
        }
    }
}
