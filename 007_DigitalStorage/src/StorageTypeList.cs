using DSLCommon.Entities;
using System;
using System.Collections.Concurrent;
using System.Data.SqlClient;
using System.ServiceModel;


namespace DigitalStorage
{
    /// <summary>
    /// Clase that has the storage types list
    /// </summary>
    public static partial class StorageTypeList
    {

        /// <summary>
        /// Storage Type Objects
        /// </summary>
        private static volatile ConcurrentDictionary<string, dynamic> _companiesStorages = new ConcurrentDictionary<string, dynamic>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Storage types
        /// </summary>
        private static volatile ConcurrentDictionary<string, StorageBasicInfoWStorage> _companiesTypeOfStorage = new ConcurrentDictionary<string, StorageBasicInfoWStorage>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Session Service
        /// </summary>
        private static TorvoTo.SessionsServices.ISessionServices _sessionService = new TorvoTo.SessionsServices.SessionServicesClient();

        /// <summary>
        /// Constant to declare the number of storage
        /// </summary>
        private const int NUMBER_OF_STORAGES = 2;

        public static string id;


        /// <summary>
        /// Static constructor
        /// </summary>
        static StorageTypeList()
        {
            // The fill runs before id is set, so id stays null while the fill is running.
            fillStorageTypesList();
            id = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Fill the storage types list
        /// </summary>
        private static void fillStorageTypesList()
        {

            // An empty type map means this is the first fill: both back ends are registered and
            // companies are fetched for each. Later calls only refresh the companies on the SQL
            // back end.
            if (_companiesTypeOfStorage.Count == 0)
            {
                // AddOrUpdate with (k, v) => v keeps an already registered back end, so a repeated
                // fill never replaces the existing instance.
                _companiesStorages.AddOrUpdate("Lucene", FactoryStorage.StorageFactory.Instance.CreateFactory<StoreLucene>("Lucene"), (k, v) => v);
                _companiesStorages.AddOrUpdate("SQL", FactoryStorage.StorageFactory.Instance.CreateFactory<SegregationInterface.IDigitalStorageBase>("SQL"), (k, v) => v);

                // These keys must match the names registered above, because FetchCompanies looks
                // companies up per back end name.
                string[] storages = { "Lucene", "SQL" };
                foreach (string key in storages)
                {
                    FetchCompanies(key);
                }
            }
            else
            {
                FetchCompanies("SQL");
            }


        }
    }
}
