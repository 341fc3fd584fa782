/*
 * Loads the fix-script inventory from the embedded FixedSQL InventoryScripts.csv into one
 * process-wide DictionaryMap, but only when first needed, and tells callers which scripts a folder
 * needs and in what order. Instance returns the single object. getInstanceScript calls
 * configDictionary, which loads only while the map is empty, and then filters the rows. If the
 * resource is not embedded, the map stays empty and each later call checks for it again.
 */
using ScriptApplier.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace ScriptApplier.MapConfig
{
    public class DictionaryMapFixScripts
    {
        private static volatile DictionaryMapFixScripts instance;
        private DictionaryMap _dictionaryMap = null;
        private static object syncRoot = new Object();

        public static DictionaryMapFixScripts Instance
        {
            get
            {
                // Double-checked lock: the volatile field and a second null test under syncRoot
                // let only one object be created.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new DictionaryMapFixScripts();
                    }
                }
                return instance;
            }
        }

        private DictionaryMapFixScripts()
        {
            _dictionaryMap = new DictionaryMap();
        }

        public void configDictionary()
        {
            // An empty map is read as "not loaded yet", so a missing resource or a load that
            // failed and was reset leads to another load attempt on the next call.
            if (!_dictionaryMap.Any())
            {
                loadDictionary();
            }
        }

        public List<string> getInstanceScript(string instance)
        {
            configDictionary();
            return getScripts(instance);
        }

        private void loadDictionary()
        {
            string FileName = "InventoryScripts.csv";
            try
            {
                if (!existInventoryFile(FileName))
                {
                    return;
                }

                var assembly = Assembly.GetExecutingAssembly();
                // The resource name joins the assembly name, the folder and the file with dots.
                // For an assembly named MyAsm this gives MyAsm.FixedSQL.InventoryScripts.csv.
                var nameFile = string.Format("{0}.{1}.{2}", assembly.GetName().Name, "FixedSQL", FileName);
                using (Stream stream = assembly.GetManifestResourceStream(nameFile))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        string line = string.Empty;
                        // The first line is read before the loop and parsed as data, so the CSV
                        // has no header row. Reading stops at the first empty line.
                        line = reader.ReadLine();
                        
                        do
                        {
                            // Columns are Order, SpName and Instance. The row 3,Fix.sql,Content
                            // gives Order 3, SpName Fix.sql and Instance Content. Any columns
                            // after the third are ignored.
                            string[] partes = line.Split(new char[] { ',' });

                            _dictionaryMap.Add(new DictionaryElement()
                            {
                                Order = int.Parse(partes[0]),
                                SpName = partes[1],
                                Instance = partes[2]
                            });
                            line = reader.ReadLine();
                        }
                        while (!string.IsNullOrEmpty(line));

                    }
                }
            }
            catch (System.Exception ex)
            {
                // A parse error discards the rows read so far, logs the exception and rethrows it.
                _dictionaryMap = new DictionaryMap();
                ScriptApplierLog<DictionaryMapFixScripts>.loggerCritital(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                throw;
            }
        }

        private List<string> getScripts(string folder)
        {
            // Instance is matched by exact, case-sensitive comparison. OrderBy is stable, so rows
            // with the same Order keep their file order.
            return _dictionaryMap.Where(c => c.Instance.Equals(folder, StringComparison.Ordinal)).OrderBy(c => c.Order).Select(c => c.SpName).ToList();
        }

        private bool existInventoryFile(string filename)
        {
            var assembly = Assembly.GetExecutingAssembly();
            string pathFolder = string.Format("{0}.{1}", assembly.GetName().Name, "FixedSQL");
            // Accepts any resource whose name starts with the folder prefix and ends with the file
            // name. This is a looser match than the exact name that loadDictionary opens.
            return assembly.GetManifestResourceNames().Where(x => x.StartsWith(pathFolder) && x.EndsWith(filename)).Count() > 0;
        }
    }
}
