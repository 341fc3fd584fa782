/*
 * Returns a new EmptyParameter from GetResult and an empty list from GetResults whatever parameter
 * is passed; each switch only reads the parameter's type name and no case changes the result. The
 * constructor creates a DataContext with no company guid, and these methods do not query it.
 */
using DigitalStorageRepository.Index;
using DigitalStorageRepository.Parameters.Index;
using DSLCommon;
using DigitalStorageRepository.Parameters;
using SQLStorage.Repository.SQLQM;
using SQLStorage.Repository.Parameters;
using System.Collections.Generic;

namespace SQLStorage.Repository.Index
{
    public class ReIndexRepository : DigitalStorageRepository.Index.ReIndexRepository
    {
        string jsonConfig;
        SQLQM.DataContext _dataContext;

        public ReIndexRepository()
        {
            jsonConfig = string.Empty;

            _dataContext = new SQLQM.DataContext();
           
        }

        /// <summary>
        /// A null parametros throws at GetType before the empty result is returned.
        /// </summary>
        public override EmptyParameter GetResult<TParameter>(TParameter parametros)
        {
            EmptyParameter result = new EmptyParameter();

            switch (parametros.GetType().ToString())
            {
                default:
                    string typeName = parametros.GetType().ToString();
                    break;
            }

            return result;
        }
       
        /// <summary>
        /// Callers get an empty sequence, never null.
        /// </summary>
        public override IEnumerable<EmptyParameter> GetResults<TParameter>(TParameter parametros)
        {
            IEnumerable<EmptyParameter> result = new List<EmptyParameter>();

            switch (parametros.GetType().ToString())
            {
                default:
                    string typeName = parametros.GetType().ToString();
                    break;
            }
            return result;

        }  

    }
}
