/*
 * Both lookups for index tags have no cases in their type switch, so GetResult always returns a
 * new empty IndexTag and GetResults always returns an empty list, whatever the parameter.
 */
using DigitalStorageRepository.Index;
using SQLStorage.Repository.SQLQM;
using StorageBaseEntities;
using System;
using System.Collections.Generic;

namespace SQLStorage.Repository.Index
{
    /// <summary>
    /// clase que maneja acceso a datos del indice
    /// </summary>
    public class IndexTagRepository : DigitalStorageRepository.Index.IndexTagRepository
    {
        private string jsonConfig;
        #region "private properties"

        /// <summary>
        /// Created in the constructor with no company guid assigned, unlike the repositories that
        /// take one.
        /// </summary>
        SQLStorage.Repository.SQLQM.DataContext _dataContext;
        #endregion


        public IndexTagRepository()
        {
            jsonConfig = String.Empty;
            _dataContext = new SQLStorage.Repository.SQLQM.DataContext();
        }

        public override IndexTag GetResult<TParameter>(TParameter parametros)
        {
            IndexTag indexTag = new IndexTag();
            // The runtime type name is computed, but with no cases every value falls through to
            // the return.
            string table = parametros.GetType().ToString();

            switch (table)
            {
            }
            return indexTag;
        }

        public override IEnumerable<IndexTag> GetResults<TParameter>(TParameter parametros)
        {
            IEnumerable<IndexTag> indexTag = new List<IndexTag>();
            string table = parametros.GetType().ToString();

            switch (table)
            {
            }
            return indexTag;
        }
    }
}
