/*
 * Runs SQL text and stored procedures on SQL Server through one shared instance. Each result call
 * ends either in Fill, which loads the result set into a DataTable, or in ExecuteNonQuery, which
 * reads a single scalar. Both build their command with Command and clear its parameters in a
 * finally block. Clearing matters because a SqlParameter may belong to only one command's
 * collection at a time, so the caller's list could not be added to another command otherwise.
 * Calls made without a connection string use the DbConnection of the first data source held by
 * DictionaryMapContext.
 */
using DSLCommon.SQLStorage;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DigitalStorage.SQL.QM.Execution
{
    /// <summary>
    /// Runs queries and stored procedures on SQL Server. Each call takes a connection string, or
    /// uses the one of the data source set last in DictionaryMapContext. The parameters are taken
    /// off the command after each call, so callers may run the same list again on another database.
    /// </summary>
    public sealed class SqlExecuter
    {
        /// <summary>
        /// The instance is created by the static initializer; the class has no instance fields, so
        /// calls share no state through it.
        /// </summary>
        private static readonly SqlExecuter instance = new SqlExecuter();

        private SqlExecuter() { }

        public static SqlExecuter Instance
        {
            get { return instance; }
        }

        /// <summary>The connection string of that database on the storage's server (AppSettings DBServerName, DBUserName, DBPassword).</summary>
        public string CreateConnectionString(string database)
        {
            // Delegates entirely to SqlConnector and adds nothing to the string.
            return SqlConnector.getConnectionString(database);
        }

        public DataTable GetDataReader(SqlQuery query)
        {
            return GetDataReader(query, CurrentConnection());
        }

        public DataTable GetDataReader(SqlQuery query, string connectionString)
        {
            // Each element of query.Parameters is cast to IDataParameter; an element of any other
            // type throws InvalidCastException while the command is built.
            return Fill(connectionString, query.Text, CommandType.Text, query.Parameters.Cast<IDataParameter>(), null, null);
        }

        public DataTable GetDataReader(string query)
        {
            return GetDataReader(query, CurrentConnection());
        }

        public DataTable GetDataReader(string query, string connectionString)
        {
            // Sends the text with no parameters, so any values in it reach the server exactly as
            // written.
            return Fill(connectionString, query, CommandType.Text, null, null, null);
        }

        public DataTable ExecuteQueryText(string query)
        {
            return GetDataReader(query);
        }

        public DataTable ExecuteStoredProcWithResults(string storedProcName, List<IDataParameter> parameters)
        {
            return ExecuteStoredProcWithResults(storedProcName, parameters, CurrentConnection());
        }

        public DataTable ExecuteStoredProcWithResults(string storedProcName, List<IDataParameter> parameters, string connectionString)
        {
            return Fill(connectionString, storedProcName, CommandType.StoredProcedure, parameters, null, null);
        }

        /// <summary>Also fills outValues with the output parameters, by name (DBNull as null).</summary>
        public DataTable ExecuteStoredProcWithResults(string storedProcName, List<IDataParameter> parameters, List<IDataParameter> outputs, string connectionString, ref Dictionary<string, object> outValues)
        {
            // A null outValues gets a fresh dictionary that is handed back through the ref; an
            // existing dictionary is filled in place, keeping its other keys and overwriting keys
            // with the same name.
            Dictionary<string, object> values = outValues ?? new Dictionary<string, object>();
            DataTable result = Fill(connectionString, storedProcName, CommandType.StoredProcedure, parameters, outputs, values);
            // Assigned only after Fill returns, so if Fill throws, a null outValues stays null.
            outValues = values;
            return result;
        }

        /// <summary>Runs the procedure; answers the first value it selects as text, empty when it selects none.</summary>
        public string ExecuteNonQuery(string storedProcName, List<IDataParameter> parameters)
        {
            return ExecuteNonQuery(storedProcName, parameters, CurrentConnection());
        }

        public string ExecuteNonQuery(string storedProcName, List<IDataParameter> parameters, string connectionString)
        {
            // Unlike Fill, this path opens the connection itself, because ExecuteScalar needs an
            // open connection while SqlDataAdapter.Fill opens and closes its own.
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = Command(connection, storedProcName, CommandType.StoredProcedure, parameters, null))
            {
                try
                {
                    connection.Open();
                    // ExecuteScalar gives the first column of the first row; a procedure ending in
                    // SELECT 42 returns "42", while no rows (null) or SQL NULL (DBNull) both
                    // return an empty string.
                    object value = command.ExecuteScalar();
                    return value == null || value == DBNull.Value ? string.Empty : value.ToString();
                }
                finally
                {
                    // Clearing in finally releases the parameters even when the call throws, so
                    // reusing the same list on another command doesn't fail because the parameters
                    // are still owned by this one.
                    command.Parameters.Clear();
                }
            }
        }

        public void ExecuteStoredProc(string storedProcName, List<IDataParameter> parameters, string connectionString)
        {
            // The scalar text that ExecuteNonQuery returns is discarded here.
            ExecuteNonQuery(storedProcName, parameters, connectionString);
        }

        private static string CurrentConnection()
        {
            // DataSources returns a locked copy, so FirstOrDefault is null until ConfigDictionary
            // has run; the resulting null connection string makes the call fail when the
            // connection opens.
            var dataSource = DictionaryMapContext.Instance.DataSources.FirstOrDefault();
            return dataSource == null ? null : dataSource.DbConnection;
        }

        private static DataTable Fill(string connectionString, string text, CommandType type, IEnumerable<IDataParameter> parameters, IEnumerable<IDataParameter> outputs, Dictionary<string, object> outValues)
        {
            DataTable table = new DataTable();
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = Command(connection, text, type, parameters, outputs))
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                try
                {
                    // The output values are read only after the adapter has consumed the result
                    // set, which is when SQL Server returns them.
                    adapter.Fill(table);
                    foreach (IDataParameter output in outputs ?? Enumerable.Empty<IDataParameter>())
                    {
                        // Values are keyed by ParameterName: an output "@Total" set to 15 gives
                        // outValues["@Total"] = 15, and DBNull becomes null. outValues must not be
                        // null whenever outputs are passed.
                        outValues[output.ParameterName] = output.Value == DBNull.Value ? null : output.Value;
                    }
                }
                finally
                {
                    command.Parameters.Clear();
                }
            }
            return table;
        }

        private static SqlCommand Command(SqlConnection connection, string text, CommandType type, IEnumerable<IDataParameter> parameters, IEnumerable<IDataParameter> outputs)
        {
            SqlCommand command = new SqlCommand(text, connection) { CommandType = type };
            // Input parameters are added first, then outputs; this method doesn't set Direction,
            // so the caller must mark the output parameters.
            foreach (IDataParameter parameter in (parameters ?? Enumerable.Empty<IDataParameter>()).Concat(outputs ?? Enumerable.Empty<IDataParameter>()))
            {
                // Add throws if the parameter still sits in another command's collection, which
                // the clearing in Fill and ExecuteNonQuery prevents for calls made through this
                // class.
                command.Parameters.Add(parameter);
            }
            return command;
        }
    }
}
