/*
 * Gives a SQL-side IndexDocumentRefRepository whose lookups return empty values. GetResult returns
 * a new MetadataDocumentRef and GetResults returns an empty list, because each switch has only a
 * default branch.
 */
namespace SQLStorage.Repository.Index
{
    using DigitalStorageRepository.Index;
    using DigitalStorageRepository.Parameters.Index;
    using DSLCommon;
    using SQLStorage.Repository.SQLQM;
    using System;
    using System.Collections.Generic;

    public class IndexDocumentRefRepository: DigitalStorageRepository.Index.IndexDocumentRefRepository
    {
        #region Atributos en SQL

        string jsonConfig;
        DataContext _dataContext;

        #endregion

        #region Constructor SQL

        /// <summary>
        /// Unlike most repositories here, this constructor sets no GuidEmpresa on the data context.
        /// </summary>
        public IndexDocumentRefRepository()
        {
            this.jsonConfig = string.Empty;
            this._dataContext = new SQLStorage.Repository.SQLQM.DataContext();
        }

        #endregion

        #region Metodos CRUD en SQL

        public override MetadataDocumentRef GetResult<TParameter>(TParameter parametros)
        {
            MetadataDocumentRef result = new MetadataDocumentRef();
            // parametros.GetType() throws NullReferenceException for a null reference, so even
            // these empty results need a non-null argument.
            var parameter = parametros.GetType().ToString();
            switch (parameter)
            {
                default:
                    break;
            }

            return result;
        }

        public override IEnumerable<MetadataDocumentRef> GetResults<TParameter>(TParameter parametros)
        {
            IEnumerable<MetadataDocumentRef> result = new List<MetadataDocumentRef>();
            var parameter = parametros.GetType().ToString();
            switch (parameter)
            {
                default:
                    break;
            }
            return result;
        }

        #endregion
    }
}
