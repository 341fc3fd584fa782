/*
 * Works like the fix inventory map, but reads the embedded ScriptsSQL InventoryScripts.csv, which
 * lists the normal setup and schema scripts. getInstanceScript loads the map on first use and
 * returns one folder's script names in Order sequence. It leaves out CreateDataBase.sql, because
 * database creation runs that file on its own.
 */
using ScriptApplier.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace ScriptApplier.MapConfig
{
    public class DictionaryMapScripts
    {
        private static volatile DictionaryMapScripts instance;
        private DictionaryMap _dictionaryMap = null;
        private static object syncRoot = new Object();

        public static DictionaryMapScripts Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new DictionaryMapScripts();
                    }
                }
                return instance;
            }
        }

        private DictionaryMapScripts()
        {
            _dictionaryMap = new DictionaryMap();
        }

        /// <summary>
        /// The ScriptApplier constructor calls this before its try block, so a missing or malformed
        /// resource makes that constructor throw the rethrown exception.
        /// </summary>
        public void configDictionary()
        {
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
            try
            {
                // There is no existence check here. A missing resource gives a null stream, which
                // the reader rejects; the exception is logged and rethrown, and the map stays empty.
                var assembly = Assembly.GetExecutingAssembly();
                var nameFile = string.Format("{0}.{1}.{2}", assembly.GetName().Name, "ScriptsSQL", "InventoryScripts.csv");
                using (Stream stream = assembly.GetManifestResourceStream(nameFile))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        // Rows are collected in a local list and copied into the map only after
                        // the whole file has parsed. A bad row therefore leaves the map empty
                        // rather than half filled.
                        var loaded = new List<DictionaryElement>();
                        string line = string.Empty;
                        line = reader.ReadLine();

                        do
                        {
                            // Same layout as the fix inventory: Order, SpName, Instance, with no
                            // header row and the first empty line ending the read.
                            string[] partes = line.Split(new char[] { ',' });

                            loaded.Add(new DictionaryElement()
                            {
                                Order = int.Parse(partes[0]),
                                SpName = partes[1],
                                Instance = partes[2]
                            });
                            line = reader.ReadLine();
                        }
                        while (!string.IsNullOrEmpty(line));

                        foreach (var element in loaded)
                        {
                            _dictionaryMap.Add(element);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ScriptApplierLog<DictionaryMapScripts>.loggerCritital(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                throw;
            }
        }

        private List<string> getScripts(string instance)
        {
            // CreateDataBase.sql is excluded by its exact, case-sensitive name. createDababase in
            // ScriptApplier runs that file before the listed scripts.
            return _dictionaryMap.Where(c => c.Instance.Equals(instance, StringComparison.Ordinal) && c.SpName != "CreateDataBase.sql")
                                 .OrderBy(c => c.Order)
                                 .Select(c => c.SpName).ToList();
        }
    }
}
