// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe), which no package registry serves.
// It keeps the database file with SQLite (System.Data.SQLite) and offers the members that the
// project calls. SQL Server CE's own SQL is handed on, with these changes:
// - INFORMATION_SCHEMA.TABLES, COLUMNS and KEY_COLUMN_USAGE are filled from SQLite's catalog before
//   a statement that reads them;
// - CONVERT(type, value) becomes CAST(value AS type).
// The connection-string keys Password, Encrypt Database, Case Sensitive, Max Database Size and
// LCID are not applied.
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    public class SqlCeEngine
    {
        private readonly string connectionString;

        public SqlCeEngine(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// Creates the empty database file; fails when it already exists, as SQL Server CE does.
        /// </summary>
        public void CreateDatabase()
        {
            string path = SqlCeConnection.GetDataSource(connectionString);
            if (File.Exists(path))
            {
                throw new IOException("The database file already exists: " + path);
            }
            SQLiteConnection.CreateFile(path);
        }
    }

    public class SqlCeConnection
    {
        private static readonly Regex ConvertCall = new Regex(@"convert\s*\(\s*([a-z]+\s*(?:\(\s*\d+\s*\))?)\s*,\s*([^(),]+?)\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex TypeName = new Regex(@"^\s*([a-z]+)\s*(?:\(\s*(\d+)\s*\))?", RegexOptions.IgnoreCase);

        internal readonly SQLiteConnection Connection;
        private bool catalogAttached;

        public SqlCeConnection(string connectionString)
        {
            Connection = new SQLiteConnection(new SQLiteConnectionStringBuilder
            {
                DataSource = GetDataSource(connectionString),
                FailIfMissing = true,
                // SQL Server CE waits for a lock held by another connection; SQLite then waits up to this (ms).
                BusyTimeout = 5000,
                // The callers use no ambient transactions (TransactionScope): the connection does not enlist in one.
                Enlist = false,
                DateTimeFormat = SQLiteDateFormats.InvariantCulture
            }.ToString());
        }

        public void Open()
        {
            Connection.Open();
            catalogAttached = false;
        }

        public void Close()
        {
            Connection.Close();
        }

        public ConnectionState State
        {
            get { return Connection.State; }
        }

        public SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand(null, this);
        }

        /// <summary>
        /// The file named by "Data Source"; backslashes are taken as folder separators where the
        /// runtime does so (MONO_IOMAP on Mono).
        /// </summary>
        internal static string GetDataSource(string connectionString)
        {
            foreach (string pair in connectionString.Split(';'))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0 && pair.Substring(0, equals).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    return pair.Substring(equals + 1).Trim().Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
                }
            }
            throw new ArgumentException("The connection string names no Data Source");
        }

        internal string ToSQLite(string sql)
        {
            if (sql.IndexOf("information_schema", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                FillCatalog();
            }
            // Only a two-argument CONVERT whose value holds no parentheses or commas is rewritten,
            // so CONVERT(nvarchar(10), d, 103) reaches SQLite unchanged, unlike SQL Server CE,
            // which accepts CONVERT's optional style argument.
            return ConvertCall.Replace(sql, "CAST($2 AS $1)");
        }

        private void Execute(string sql, params object[] values)
        {
            using (SQLiteCommand command = new SQLiteCommand(sql, Connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                }
                command.ExecuteNonQuery();
            }
        }

        private void FillCatalog()
        {
            if (!catalogAttached)
            {
                Execute("ATTACH DATABASE ':memory:' AS information_schema");
                Execute("CREATE TABLE information_schema.tables (TABLE_NAME TEXT, TABLE_TYPE TEXT)");
                Execute("CREATE TABLE information_schema.columns (TABLE_NAME TEXT, COLUMN_NAME TEXT, ORDINAL_POSITION INTEGER, DATA_TYPE TEXT, CHARACTER_MAXIMUM_LENGTH INTEGER, IS_NULLABLE TEXT, COLUMN_DEFAULT TEXT)");
                Execute("CREATE TABLE information_schema.key_column_usage (CONSTRAINT_NAME TEXT, TABLE_NAME TEXT, COLUMN_NAME TEXT, ORDINAL_POSITION INTEGER)");
                catalogAttached = true;
            }
            Execute("DELETE FROM information_schema.tables");
            Execute("DELETE FROM information_schema.columns");
            Execute("DELETE FROM information_schema.key_column_usage");
            // Views in the SQLite file are listed with TABLE_TYPE VIEW, whereas SQL Server CE has
            // no views, so its TABLES lists only tables.
            Execute("INSERT INTO information_schema.tables SELECT name, CASE type WHEN 'view' THEN 'VIEW' ELSE 'TABLE' END FROM main.sqlite_master " +
                    "WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite%' ORDER BY name");

            var columns = new List<object[]>();
            using (SQLiteCommand command = new SQLiteCommand("SELECT m.name, p.cid, p.name, p.type, p.\"notnull\", p.dflt_value, p.pk FROM main.sqlite_master AS m " +
                "JOIN pragma_table_info(m.name) AS p WHERE m.type IN ('table', 'view') AND m.name NOT LIKE 'sqlite%' ORDER BY m.name, p.cid", Connection))
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var row = new object[7];
                    reader.GetValues(row);
                    columns.Add(row);
                }
            }
            foreach (object[] column in columns)
            {
                Match type = TypeName.Match(column[3] as string ?? "");
                long pk = System.Convert.ToInt64(column[6]);
                Execute("INSERT INTO information_schema.columns VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                    column[0], column[2], System.Convert.ToInt64(column[1]) + 1, type.Groups[1].Value.ToLowerInvariant(),
                    type.Groups[2].Success ? (object)long.Parse(type.Groups[2].Value) : null,
                    System.Convert.ToInt64(column[4]) == 1 || pk > 0 ? "NO" : "YES", column[5]);
                if (pk > 0)
                {
                    // Only primary-key columns are listed, each under the name PK_ plus the table
                    // name, whereas SQL Server CE also lists foreign-key and unique-key columns
                    // under their constraints' own names.
                    Execute("INSERT INTO information_schema.key_column_usage VALUES (@p0, @p1, @p2, @p3)", "PK_" + column[0], column[0], column[2], pk);
                }
            }
        }
    }

    public class SqlCeCommand
    {
        private readonly SqlCeConnection connection;

        public string CommandText { get; set; }

        public SqlCeParameterCollection Parameters { get; } = new SqlCeParameterCollection();

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            this.connection = connection;
        }

        /// <summary>The statement for SQLite, with the parameters' values.</summary>
        internal SQLiteCommand ToSQLite()
        {
            SQLiteCommand command = new SQLiteCommand(connection.ToSQLite(CommandText), connection.Connection);
            foreach (SqlCeParameter parameter in Parameters)
            {
                // The parameter's SqlDbType is ignored here, and the value goes to SQLite with the
                // type of its .NET object, unlike SQL Server CE, which converts the value to the
                // parameter's SqlDbType.
                command.Parameters.AddWithValue(parameter.ParameterName, parameter.Value ?? DBNull.Value);
            }
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (SQLiteCommand command = ToSQLite())
            {
                return command.ExecuteNonQuery();
            }
        }

        public SqlCeDataReader ExecuteReader()
        {
            return new SqlCeDataReader(ToSQLite());
        }
    }

    public class SqlCeParameter
    {
        public string ParameterName { get; set; }
        public SqlDbType SqlDbType { get; set; }
        public object Value { get; set; }
    }

    public class SqlCeParameterCollection : List<SqlCeParameter>
    {
        public SqlCeParameter Add(string parameterName, SqlDbType type)
        {
            SqlCeParameter parameter = new SqlCeParameter { ParameterName = parameterName, SqlDbType = type };
            Add(parameter);
            return parameter;
        }
    }

    /// <summary>The rows of a query, read forward; the columns by position.</summary>
    public class SqlCeDataReader : IDisposable
    {
        private readonly SQLiteCommand command;
        private readonly SQLiteDataReader reader;

        internal SqlCeDataReader(SQLiteCommand command)
        {
            this.command = command;
            reader = command.ExecuteReader();
        }

        public bool Read() { return reader.Read(); }
        public bool IsDBNull(int i) { return reader.IsDBNull(i); }
        public Guid GetGuid(int i) { return reader.GetGuid(i); }
        public DateTime GetDateTime(int i) { return reader.GetDateTime(i); }
        public int GetInt32(int i) { return reader.GetInt32(i); }
        public string GetString(int i) { return reader.GetString(i); }

        public void Dispose()
        {
            reader.Dispose();
            command.Dispose();
        }
    }

    public class SqlCeDataAdapter
    {
        public SqlCeCommand SelectCommand { get; }

        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection connection)
        {
            SelectCommand = new SqlCeCommand(selectCommandText, connection);
        }

        public int Fill(DataTable dataTable)
        {
            using (SQLiteCommand command = SelectCommand.ToSQLite())
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
            {
                return adapter.Fill(dataTable);
            }
        }
    }
}
