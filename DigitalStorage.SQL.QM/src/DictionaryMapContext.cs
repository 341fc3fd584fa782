using DigitalStorage.SQL.QM.ADD.Interface;
using DigitalStorage.SQL.QM.ADD.MapsConfig;
using DigitalStorage.SQL.QM.Config.DataSources;
using DigitalStorage.SQL.QM.ErrorHandling;
using System;
using System.Collections.Generic;
using System.IO;

namespace DigitalStorage.SQL.QM
{
    /// <summary>
    /// Process-wide holder of the data source the queries run on and of the dictionaries read so
    /// far, one per file, each read once on first use.
    /// </summary>
    public class DictionaryMapContext
    {
        private static volatile DictionaryMapContext instance;
        private static object syncRoot = new Object();
        private readonly Dictionary<string, DictionaryMap> _maps = new Dictionary<string, DictionaryMap>(StringComparer.OrdinalIgnoreCase);
        private List<ConfigQueryDataSource> _dataSources = new List<ConfigQueryDataSource>();

        public static DictionaryMapContext Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new DictionaryMapContext();
                    }
                }
                return instance;
            }
        }

        private DictionaryMapContext() { }

        /// <summary>The company database the callers set for the joins of the tables.</summary>
        public string TableJoinConnectionString { get; set; }

        /// <summary>The data source of the last ConfigDictionary.</summary>
        public List<ConfigQueryDataSource> DataSources
        {
            get { lock (syncRoot) { return new List<ConfigQueryDataSource>(_dataSources); } }
        }

        /// <summary>The dictionary of the current data source.</summary>
        public DictionaryMap Dictionay
        {
            get
            {
                ConfigQueryDataSource current;
                lock (syncRoot) { current = _dataSources.Count > 0 ? _dataSources[0] : new ConfigQueryDataSource(); }
                return GetDictionary(current.Diccionario);
            }
        }

        /// <summary>Makes the data source the one the queries and the executer use.</summary>
        public void ConfigDictionary(ConfigQueryDataSource dataSource)
        {
            lock (syncRoot)
            {
                _dataSources = new List<ConfigQueryDataSource>() { dataSource };
            }
        }

        /// <summary>The tag of that name in the current dictionary, null when it has none.</summary>
        public IDiccionarioElement GetDictionaryElement(string etiqueta)
        {
            return Dictionay.Find(etiqueta);
        }

        /// <summary>The dictionary in that file (relative to the program's folder), read on first use.</summary>
        public DictionaryMap GetDictionary(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new QueryManagerException("No se configuro el diccionario (AppSetting DictionaryPath)");
            }
            string fullPath = Path.IsPathRooted(path) ? path : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            lock (syncRoot)
            {
                DictionaryMap map;
                if (!_maps.TryGetValue(fullPath, out map))
                {
                    map = DictionaryMap.Load(fullPath);
                    _maps[fullPath] = map;
                }
                return map;
            }
        }
    }
}
