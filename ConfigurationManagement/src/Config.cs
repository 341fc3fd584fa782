using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ConfigurationManagement.AddConfigManager;

namespace ConfigurationManagement
{
    /// <summary>
    /// Configuration read from the component files, e.g. ConfigurationClient.config:
    /// &lt;configuration&gt;&lt;SaciClient&gt;&lt;add key="SaciEndPoint" value="..."/&gt;&lt;/SaciClient&gt;&lt;/configuration&gt;
    /// </summary>
    public class Config : IConfigurationManagement
    {
        private readonly Dictionary<string, XDocument> components = new Dictionary<string, XDocument>();

        /// <param name="loadAll">true reads every component file of the folder now; false reads each on first use.</param>
        public Config(bool loadAll)
        {
            if (loadAll)
            {
                foreach (string file in Directory.GetFiles(Path.GetDirectoryName(ConfigFileManager.GetFilePath("x")), "*.config"))
                {
                    Load(Path.GetFileNameWithoutExtension(file));
                }
            }
        }

        public void Load(string componentName)
        {
            string path = ConfigFileManager.GetFilePath(componentName);
            components[componentName] = File.Exists(path) ? XDocument.Load(path) : null;
        }

        /// <summary>
        /// The value of the key, or null when the component, section or key is missing.
        /// </summary>
        public string GetValueToString(string componentName, string sectionName, string keyName)
        {
            if (!components.ContainsKey(componentName))
            {
                Load(componentName);
            }
            XDocument document = components[componentName];
            XElement section = document?.Root?.Element(sectionName);
            return section?.Elements("add").FirstOrDefault(e => (string)e.Attribute("key") == keyName)?.Attribute("value")?.Value;
        }
    }
}
