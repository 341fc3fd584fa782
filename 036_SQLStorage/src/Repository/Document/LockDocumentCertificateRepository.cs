/*
 * Returns a new EmptyParameter from GetResult and an empty list from GetResults for every
 * parameter; each switch reads only the parameter's type name and no case alters the result. The
 * DataContext is created without a company guid.
 */
using DigitalStorageRepository.Document;
using DigitalStorageRepository.Parameters.Index;
using DSLCommon;
using DigitalStorageRepository.Parameters;
using SQLStorage.Repository.SQLQM;
using SQLStorage.Repository.Parameters;
using System.Collections.Generic;

namespace SQLStorage.Repository.Document
{
    public class LockDocumentCertificateRepository : DigitalStorageRepository.Document.LockDocumentCertificateRepository
    {
        string jsonConfig;
        SQLQM.DataContext _dataContext;

        public LockDocumentCertificateRepository()
        {
            jsonConfig = string.Empty;
            
            _dataContext = new SQLQM.DataContext();
        }

        /// <summary>
        /// A null parametros throws at the GetType call before anything is returned.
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
        /// The empty list is typed as IEnumerable, so callers receive an empty sequence, never
        /// null.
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
