using LorveLor.SQLQM;
using System.Collections.Generic;
using System.Data;

namespace LorveLor.Repository
{
    /// <summary>
    /// Base of the repositories: the data context over DB_Directory and the parameter list of the stored procedure
    /// being called.
    /// </summary>
    public class RepositoryBase
    {
        protected DataContext _dataContext;
        protected List<IDataParameter> spParams;

        public RepositoryBase()
        {
            this._dataContext = new DataContext();
            this.spParams = new List<IDataParameter>();
        }

        protected DataTable ExecuteStoreProcedureWtihResults(List<IDataParameter> parameters, string storedProcName, string database)
        {
            return this._dataContext.ExecuteStoredProcWithResults(database, storedProcName, parameters);
        }
    }
}
