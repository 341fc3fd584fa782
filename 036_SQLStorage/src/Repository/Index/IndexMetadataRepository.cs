/*
 * Looks up one index's metadata by guid through a stored procedure whose name comes from the
 * CompanyInfo app setting, and maps the first returned row onto an IndexMetadata. Only a
 * MetadataIndexParameter is recognised; any other type yields a new, empty IndexMetadata.
 * GetResults has no cases in its switch and always returns an empty list.
 */
using DigitalStorageRepository.Index;
using DigitalStorageRepository.Parameters.Index;
using Newtonsoft.Json;
using SQLStorage.Repository.SQLQM;
using StorageBaseEntities;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace SQLStorage.Repository.Index
{
    /// <summary>
    /// clase que maneja acceso a datos de busqueda de metadatos del indice
    /// </summary>
    public class IndexMetadataRepository : DigitalStorageRepository.Index.IndexMetadataRepository
    {
        private string jsonConfig;
        #region "private properties"

        SQLStorage.Repository.SQLQM.DataContext _dataContext;
        #endregion


        public IndexMetadataRepository()
        {
            jsonConfig = String.Empty;
            _dataContext = new SQLStorage.Repository.SQLQM.DataContext();
        }
        public override IndexMetadata GetResult<TParameter>(TParameter parametros)
        {
            // Returned as is when the type does not match or the procedure returns no rows, so
            // callers always get a non-null object.
            IndexMetadata indexInfo = new IndexMetadata();

            switch (parametros.GetType().ToString())
            {
                case "DigitalStorageRepository.Parameters.Index.MetadataIndexParameter":

                    var list = new List<IDataParameter>();
                    string consulta = string.Empty;
                    var param = parametros as MetadataIndexParameter;
                    // The CompanyInfo key must be configured; AppSettings returns null for a
                    // missing key, and ToString on it throws.
                    consulta = ConfigurationManager.AppSettings["CompanyInfo"].ToString();

                    list.Add(new SqlParameter("@pGuid", param.Index));

                    var rows = _dataContext.ExecuteStoredProcWithResults(consulta, list, "DB_Directory");
                    if (rows.Rows.Count > 0)
                    {
                        // Dates are read as text; a DBNull column becomes an empty string through
                        // ToString.
                        var date = rows.Rows[0]["Syncronized"].ToString();
                        var timeStamp = rows.Rows[0]["TimeStamp"].ToString();

                        indexInfo.alias = rows.Rows[0]["Alias"].ToString();
                        indexInfo.guid = rows.Rows[0]["GuidCompany"].ToString();
                        indexInfo.version = rows.Rows[0]["Version"].ToString();
                        // An empty date is replaced by the current local time rather than left
                        // null. Non-empty text is parsed by DateTime.Parse under the current
                        // culture and throws if it is not a date.
                        indexInfo.synchronized = new DateTime?(date == String.Empty ? DateTime.Now : DateTime.Parse(date));
                        indexInfo.timeStamp = new DateTime?(timeStamp == String.Empty ? DateTime.Now : DateTime.Parse(timeStamp));
                    }

                    break;
            }
            return indexInfo;
        }

        public override IEnumerable<IndexMetadata> GetResults<TParameter>(TParameter parametros)
        {
            List<IndexMetadata> objIndexMetadatas = new List<IndexMetadata>();
            string table = typeof(TParameter).GetType().ToString();

            switch (table)
            {
            }
            return objIndexMetadatas;
        }
    }
}
