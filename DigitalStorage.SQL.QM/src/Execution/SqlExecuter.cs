using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using DSLCommon;

namespace DigitalStorage.SQL.QM.Execution
{
    /// <summary>
    /// Runs the queries and stored procedures of the storage on SQL Server. The server, user and password are the
    /// program's appSettings DBServerName, DBUserName and DBPassword (as the project writes them encrypted, or plain);
    /// without a user the connection uses the Windows account.
    /// </summary>
    public sealed class SqlExecuter
    {
        private static readonly SqlExecuter instance = new SqlExecuter();

        public static SqlExecuter Instance
        {
            get { return instance; }
        }

        private SqlExecuter()
        {
        }

        public string CreateConnectionString(string database)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder
            {
                DataSource = Util.DecodeValue(ConfigurationManager.AppSettings["DBServerName"]),
                InitialCatalog = database
            };
            string user = Util.DecodeValue(ConfigurationManager.AppSettings["DBUserName"]);
            if (string.IsNullOrEmpty(user))
            {
                builder.IntegratedSecurity = true;
            }
            else
            {
                builder.UserID = user;
                builder.Password = Util.DecodeValue(ConfigurationManager.AppSettings["DBPassword"]);
            }
            return builder.ConnectionString;
        }

        public DataTable ExecuteStoredProcWithResults(string storedProcName, List<IDataParameter> parameters, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = StoredProc(storedProcName, parameters, connection))
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                DataTable table = new DataTable();
                adapter.Fill(table);
                command.Parameters.Clear();
                return table;
            }
        }

        public void ExecuteStoredProc(string storedProcName, List<IDataParameter> parameters, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = StoredProc(storedProcName, parameters, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
                command.Parameters.Clear();
            }
        }

        private static SqlCommand StoredProc(string storedProcName, List<IDataParameter> parameters, SqlConnection connection)
        {
            SqlCommand command = new SqlCommand(storedProcName, connection) { CommandType = CommandType.StoredProcedure };
            foreach (IDataParameter parameter in parameters)
            {
                command.Parameters.Add(parameter);
            }
            return command;
        }
    }
}
