/*
 * Keeps one parsed XML document per component name in a static table, with names matched ignoring
 * case, and serves reads and edits of its sections' add entries. A document is loaded on first
 * use, or for every config file at construction. A component whose file is missing is cached as
 * null. Reads and edits hold the table's lock. SetValues only changes the cached document, so
 * Write must follow to reach the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using ConfigurationManagement.AddConfigManager;

namespace SaciConfig
{
    /// <summary>
    /// Reads and writes the component files "&lt;component&gt;.config" beside the program (the same
    /// files ConfigurationManagement reads):
    /// &lt;configuration&gt;&lt;Section&gt;&lt;add key="..." value="..."/&gt;&lt;/Section&gt;&lt;/configuration&gt;.
    /// The loaded components are shared by the whole process, so the hosted service and the server see
    /// the same values.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class Configuration : IConfiguration
    {
        /// <summary>
        /// Static, so every Configuration instance sees the same cached documents. The lock is
        /// taken on this table.
        /// </summary>
        private static readonly Dictionary<string, XDocument> components = new Dictionary<string, XDocument>(StringComparer.OrdinalIgnoreCase);

        public Configuration() : this(false)
        {
        }

        /// <param name="loadAll">true reads every component file of the folder now; false reads each on first use.</param>
        public Configuration(bool loadAll)
        {
            if (loadAll)
            {
                // Every "*.config" file in the folder of the main configuration file is loaded,
                // each under its file name without extension.
                foreach (string file in Directory.GetFiles(Path.GetDirectoryName(ConfigFileManager.GetFilePath(ConfigFileManager.CONFIGURATION_FILE_WE)), "*.config"))
                {
                    Load(Path.GetFileNameWithoutExtension(file));
                }
            }
        }

        public void Load(string componentName)
        {
            string path = ConfigFileManager.GetFilePath(componentName);
            // A missing file is stored as null, and GetDocument does not retry it, so the file is
            // read again only through Load or Reload.
            XDocument document = File.Exists(path) ? XDocument.Load(path) : null;
            // Load is also reached from GetDocument while the caller already holds this lock. C#
            // locks are reentrant, so the same thread is not blocked.
            lock (components)
            {
                components[componentName] = document;
            }
        }

        public void Reload(string componentName)
        {
            Load(componentName);
        }

        public object GetValue(string componentName, string sectionName, string keyName)
        {
            return GetValueToString(componentName, sectionName, keyName);
        }

        /// <summary>
        /// The value of the key, or null when the component, section or key is missing.
        /// </summary>
        public string GetValueToString(string componentName, string sectionName, string keyName)
        {
            entry value = GetEntryValue(componentName, sectionName, keyName);
            return value == null ? null : value.value;
        }

        public entry GetEntryValue(string componentName, string sectionName, string keyName)
        {
            entry value;
            // Key lookup is case-sensitive, because the dictionary built by GetValues uses the
            // default comparer.
            return GetValues(componentName, sectionName).TryGetValue(keyName, out value) ? value : null;
        }

        public Dictionary<string, entry> GetValues(string componentName, string sectionName)
        {
            Dictionary<string, entry> values = new Dictionary<string, entry>();
            // Returns a fresh dictionary, so callers can change it without touching the cached
            // document.
            lock (components)
            {
                XElement section = GetSection(GetDocument(componentName), sectionName);
                if (section != null)
                {
                    foreach (XElement add in section.Elements("add"))
                    {
                        // If two add elements share a key, the later one wins.
                        values[(string)add.Attribute("key")] = new entry
                        {
                            key = (string)add.Attribute("key"),
                            value = (string)add.Attribute("value"),
                            description = (string)add.Attribute("description"),
                            lockAttributes = (bool?)add.Attribute("lockAttributes") ?? false,
                            lockItem = (bool?)add.Attribute("lockItem") ?? false
                        };
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// Sets the entries in the section (in memory; Write saves the component).
        /// </summary>
        public void SetValues(string componentName, string sectionName, Dictionary<string, entry> values)
        {
            lock (components)
            {
                XDocument document = GetDocument(componentName);
                if (document == null)
                {
                    // A component with no document gets an empty configuration root, so SetValues
                    // can create a new file once Write runs.
                    document = new XDocument(new XElement("configuration"));
                    components[componentName] = document;
                }
                XElement section = GetSection(document, sectionName);
                if (section == null)
                {
                    section = new XElement(sectionName);
                    document.Root.Add(section);
                }
                foreach (KeyValuePair<string, entry> value in values)
                {
                    // Keys are matched case-sensitively here. An existing add element is updated
                    // in place, and otherwise a new one is appended.
                    XElement add = section.Elements("add").FirstOrDefault(e => (string)e.Attribute("key") == value.Key);
                    if (add == null)
                    {
                        add = new XElement("add", new XAttribute("key", value.Key));
                        section.Add(add);
                    }
                    add.SetAttributeValue("value", value.Value.value);
                    // A null description leaves any existing description attribute as it was.
                    if (value.Value.description != null)
                    {
                        add.SetAttributeValue("description", value.Value.description);
                    }
                }
            }
        }

        public void Write(string componentName)
        {
            lock (components)
            {
                XDocument document = GetDocument(componentName);
                // A component that has no file and no SetValues call has nothing to save, so
                // nothing is written.
                if (document != null)
                {
                    document.Save(ConfigFileManager.GetFilePath(componentName));
                }
            }
        }

        /// <summary>
        /// The names of the sections of the loaded components.
        /// </summary>
        public string[] GetValidSections()
        {
            lock (components)
            {
                // Only components already in the table are counted, and null documents are
                // skipped. Distinct compares the names with case, so "appSettings" and
                // "AppSettings" both appear.
                return components.Values.Where(d => d != null && d.Root != null)
                    .SelectMany(d => d.Root.Elements().Select(e => e.Name.LocalName)).Distinct().ToArray();
            }
        }

        /// <summary>
        /// The section, its name matched without case: a program's own file names AppSettings "appSettings".
        /// </summary>
        private static XElement GetSection(XDocument document, string sectionName)
        {
            return document?.Root?.Elements().FirstOrDefault(e => string.Equals(e.Name.LocalName, sectionName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Callers hold the components lock, since this reads and may fill the table.
        /// </summary>
        private XDocument GetDocument(string componentName)
        {
            XDocument document;
            if (!components.TryGetValue(componentName, out document))
            {
                Load(componentName);
                // After Load the entry always exists, though it may be null.
                document = components[componentName];
            }
            return document;
        }
    }
}
