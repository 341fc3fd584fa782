using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Delivery.Utilities
{
    /// <summary>
    /// The mail providers' settings, kept in "MailConfigs.xml" in the program's folder (the host loads
    /// the service's assembly from bytes, so it has no location of its own) and read once per process
    /// (then served from the cache).
    /// </summary>
    public class MailConfigSettings
    {
        private static List<MailConfigsMailConfig> cache;
        private static readonly object sync = new object();

        private static string File
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MailConfigs.xml"); }
        }

        public List<MailConfigsMailConfig> GetConfigurationFromCache()
        {
            lock (sync)
            {
                if (cache == null)
                {
                    cache = new List<MailConfigsMailConfig>();
                    if (System.IO.File.Exists(File))
                    {
                        using (StreamReader reader = new StreamReader(File))
                        {
                            cache = (List<MailConfigsMailConfig>)new XmlSerializer(typeof(List<MailConfigsMailConfig>), new XmlRootAttribute("MailConfigs")).Deserialize(reader);
                        }
                    }
                }
                return cache.ToList();
            }
        }

        /// <summary>The account kept for a mail's provider and server name (the server name in any case).</summary>
        public static bool SameAccount(MailConfigsMailConfig kept, MailConfigsMailConfig config)
        {
            return kept.mailService == config.mailService && string.Equals(kept.servername, config.servername, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Adds (or replaces, by provider and server name) or removes a provider and writes the file.</summary>
        public bool SaveProvider(MailConfigsMailConfig conToSave, SaveType saveType)
        {
            List<MailConfigsMailConfig> configs = GetConfigurationFromCache();
            lock (sync)
            {
                configs.RemoveAll(c => SameAccount(c, conToSave));
                if (saveType == SaveType.Insert)
                {
                    configs.Add(conToSave);
                }
                using (StreamWriter writer = new StreamWriter(File))
                {
                    new XmlSerializer(typeof(List<MailConfigsMailConfig>), new XmlRootAttribute("MailConfigs")).Serialize(writer, configs);
                }
                cache = configs;
                return true;
            }
        }
    }
}
