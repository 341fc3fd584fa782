/*
 * Wraps the SqlExecuter singleton. Each call builds a connection string from a database name, then
 * runs the named stored procedure with it, returning a DataTable or nothing.
 */
using DigitalStorage.SQL.QM.Execution;
using System.Collections.Generic;
using System.Data;

namespace LorveLor.SQLQM
{
    public class DataContext
    {
        private SqlExecuter _sqlExecuter;

        public DataContext()
        {
            _sqlExecuter = SqlExecuter.Instance;
        }

        public DataTable ExecuteStoredProcWithResults(string database, string storedProcName, List<IDataParameter> parameters)
        {
            string connectionString = _sqlExecuter.CreateConnectionString(database);
            return _sqlExecuter.ExecuteStoredProcWithResults(storedProcName, parameters, connectionString);
        }

        public void ExecuteStoredProc(string database, string storedProcName, List<IDataParameter> parameters)
        {
            string connectionString = _sqlExecuter.CreateConnectionString(database);
            _sqlExecuter.ExecuteStoredProc(storedProcName, parameters, connectionString);
        }

        /// <summary>
        /// The database argument comes last here and defaults to DB_Directory. A two-argument call
        /// binds to this overload and forwards to the first one.
        /// </summary>
        public DataTable ExecuteStoredProcWithResults(string storedProcName, List<IDataParameter> parameters, string database = "DB_Directory")
        {
            return this.ExecuteStoredProcWithResults(database, storedProcName, parameters);
        }
    }
}
