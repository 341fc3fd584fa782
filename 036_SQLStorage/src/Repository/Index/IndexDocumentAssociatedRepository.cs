/*
 * Gives a SQL-side IndexDocumentAssociatedRepository whose lookups return empty values. GetResult
 * returns a new DocumentRef and GetResults returns an empty list, because each switch has only a
 * default branch.
 */
namespace SQLStorage.Repository.Index
{
    using DigitalStorageRepository.Index;
    using DigitalStorageRepository.Parameters.Index;
    using DSLCommon;
    using SQLStorage.Repository.SQLQM;
    using StorageBaseEntities;
    using System;
    using System.Collections.Generic;

    public class IndexDocumentAssociatedRepository : DigitalStorageRepository.Index.IndexDocumentAssociatedRepository
    {
        #region Atributos en SQL

        string jsonConfig;
        DataContext _dataContext;

        #endregion

        #region Constructor SQL

        /// <summary>
        /// Unlike most repositories here, this constructor sets no GuidEmpresa on the data context.
        /// </summary>
        public IndexDocumentAssociatedRepository()
        {
            this.jsonConfig = string.Empty;
            this._dataContext = new SQLStorage.Repository.SQLQM.DataContext();
        }

        #endregion

        #region Metodos CURD en SQL

        public override DocumentRef GetResult<TParameter>(TParameter parametros)
        {
            DocumentRef result = new DocumentRef();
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

        public override IEnumerable<DocumentRef> GetResults<TParameter>(TParameter parametros)
        {
            IEnumerable<DocumentRef> result = new List<DocumentRef>();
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
