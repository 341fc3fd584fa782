/*
 * Runs SQL Server scripts and administrative queries over a single lazily opened connection built
 * from the server, credentials and database given at construction. Every query and command goes
 * through connection(), which creates the SqlConnection on first use and reopens it when it is
 * closed, so callers only pick the database with changeDB (existsDB switches to master itself) and
 * finish with closeDB. Script text comes either from embedded resources (readScript) or from .sql
 * files on disk, is cut by splitBatches at GO lines, and each batch runs as its own command with
 * no transaction around them. The single-script, backup and restore operations log a failure and
 * report false, while the multi-script runs let the exception escape.
 */
using ScriptApplier.Common;
using ScriptApplier.MapConfig;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace ScriptApplier.Database
{
    /// <summary>
    /// The one SQL Server connection of a ScriptApplier: it runs the embedded scripts (or the .sql files of a folder)
    /// batch by batch, split at the GO lines, and answers the version, validation, backup and restore questions.
    /// </summary>
    public class SQLProvider
    {
        /// <summary>
        /// Holds the current connection settings; changeDB edits its InitialCatalog, so a
        /// connection created after that starts in the new database.
        /// </summary>
        private readonly SqlConnectionStringBuilder builder;
        /// <summary>
        /// Created on first use by connection() and reused by every later call; closeDB closes it
        /// without discarding it, so the next call reopens the same object.
        /// </summary>
        private SqlConnection conn;

        public SQLProvider(string server, string user, string password, string dataBase)
        {
            builder = new SqlConnectionStringBuilder { DataSource = server, UserID = user, Password = password, InitialCatalog = dataBase };
        }

        /// <summary>
        /// Hands out the shared connection: it creates it from builder only when none exists yet
        /// and opens it whenever its state is anything other than Open, so query and execute never
        /// receive a closed connection.
        /// </summary>
        private SqlConnection connection()
        {
            if (conn == null)
            {
                conn = new SqlConnection(builder.ConnectionString);
            }
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            return conn;
        }

        public void changeDB(string dataBase)
        {
            builder.InitialCatalog = dataBase;
            // Only an open connection needs ChangeDatabase; a connection not yet created picks the
            // new catalog up from builder when connection() builds it.
            if (conn != null && conn.State == ConnectionState.Open)
            {
                conn.ChangeDatabase(dataBase);
            }
        }

        public void closeDB()
        {
            if (conn != null)
            {
                conn.Close();
            }
        }

        private DataTable query(string sql, params SqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            using (SqlCommand cmd = new SqlCommand(sql, connection()))
            {
                // Zero removes the command timeout, so long scripts, backups and restores wait as
                // long as the server needs.
                cmd.CommandTimeout = 0;
                cmd.Parameters.AddRange(parameters);
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    // Load drains the whole reader into the table before the reader is disposed,
                    // so the caller gets a detached DataTable.
                    dt.Load(rdr);
                }
            }
            return dt;
        }

        private void execute(string sql, params SqlParameter[] parameters)
        {
            using (SqlCommand cmd = new SqlCommand(sql, connection()))
            {
                cmd.CommandTimeout = 0;
                cmd.Parameters.AddRange(parameters);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The batches of a script: the text between lines that hold only GO.
        /// </summary>
        public static List<string> splitBatches(string script)
        {
            // Multiline makes ^ and $ match at every line, so GO splits only when it stands alone
            // on its line, in any case, with optional spaces and a semicolon. A script of A, a GO
            // line, B and a go; line yields pieces holding A and B plus a blank tail, which the
            // Where drops. A word such as GOTO inside a longer line is not a separator.
            return Regex.Split(script, @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase)
                        .Where(b => b.Trim().Length > 0).ToList();
        }

        /// <summary>
        /// Runs each batch as a separate command in order; a failing batch throws, and the batches
        /// before it stay applied.
        /// </summary>
        private void execScript(string script)
        {
            foreach (string batch in splitBatches(script))
            {
                execute(batch);
            }
        }

        /// <summary>
        /// The text of an embedded script: &lt;assembly&gt;.ScriptsSQL.&lt;folder&gt;.&lt;file&gt; (FixedSQL for fix scripts).
        /// </summary>
        public static string readScript(string folder, string fileName, bool isFix)
        {
            // The resource name starts with the executing assembly's name: for an assembly named
            // App, folder Tables and file a.sql, isFix false gives App.ScriptsSQL.Tables.a.sql and
            // isFix true gives App.FixedSQL.Tables.a.sql.
            Assembly assembly = Assembly.GetExecutingAssembly();
            string name = string.Format("{0}.{1}.{2}.{3}", assembly.GetName().Name, isFix ? "FixedSQL" : "ScriptsSQL", folder, fileName);
            using (Stream stream = assembly.GetManifestResourceStream(name))
            {
                // GetManifestResourceStream yields null for an unknown name; this turns that case
                // into a FileNotFoundException that names the resource.
                if (stream == null)
                {
                    throw new FileNotFoundException("No existe el script " + name);
                }
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        public bool existsDB(string dataBase)
        {
            // Queries sys.databases from master, which leaves the connection in master for every
            // later call until changeDB picks another database.
            changeDB("master");
            return Convert.ToInt32(query("SELECT COUNT(*) FROM sys.databases WHERE name = @name", new SqlParameter("@name", dataBase)).Rows[0][0]) > 0;
        }

        public bool execSimpleSqlFile(string folder, string fileName, bool isFix)
        {
            try
            {
                execScript(readScript(folder, fileName, isFix));
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including a missing resource, is logged with the folder and file
                // and reported as false instead of thrown.
                ScriptApplierLog<SQLProvider>.loggerError(MethodBase.GetCurrentMethod().Name, folder + "/" + fileName + ": " + ex.Message, this);
                return false;
            }
        }

        /// <summary>
        /// Every script of the folder's inventory in order; the first that fails stops the run with its exception.
        /// </summary>
        public void execMultipleSqlFile(string folder)
        {
            // getInstanceScript supplies the file names to run; readScript throws for a name that
            // has no embedded resource, and that also ends the run.
            foreach (string fileName in DictionaryMapScripts.Instance.getInstanceScript(folder))
            {
                execScript(readScript(folder, fileName, false));
            }
        }

        /// <summary>
        /// Every .sql file of a folder on disk, in name order.
        /// </summary>
        public void execMultipleSqlFileSystem(string directory)
        {
            // OrdinalIgnoreCase compares character by character, so 10_b.sql runs before 2_a.sql;
            // numeric prefixes need equal width to run in numeric order.
            foreach (string file in Directory.GetFiles(directory, "*.sql").OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
            {
                execScript(File.ReadAllText(file));
            }
        }

        /// <summary>
        /// Compares the instance with the objects its template lists in DB_Directory's dbo.SchemaTemplate:
        /// 1 all present, 2 some missing (the fix scripts mend it), 3 none present (the full scripts rebuild it).
        /// </summary>
        public int validateDB(string template, string instance)
        {
            // One row comes back. Total counts the objects the template lists, and Missing counts
            // those that OBJECT_ID cannot find in dbo of the instance database; QUOTENAME brackets
            // both the database name and each object name.
            DataTable dt = query("SELECT COUNT(*) AS Total, SUM(CASE WHEN OBJECT_ID(QUOTENAME(@instance) + '.dbo.' + QUOTENAME(ObjectName)) IS NULL THEN 1 ELSE 0 END) AS Missing FROM dbo.SchemaTemplate WHERE Template = @template",
                new SqlParameter("@instance", instance), new SqlParameter("@template", template));
            int total = Convert.ToInt32(dt.Rows[0]["Total"]);
            // SUM over no rows is NULL, so a template with no listed objects gives Missing 0.
            int missing = dt.Rows[0]["Missing"] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[0]["Missing"]);
            // Worked cases: Total 10 and Missing 0 give 1; Missing 3 gives 2; Missing 10 gives 3.
            // A template with no rows (Total 0, Missing 0) counts as 1.
            return missing == 0 ? 1 : missing < total ? 2 : 3;
        }

        /// <summary>
        /// The schema version recorded in the current database (dbo.SchemaVersion), empty when there is none.
        /// </summary>
        public string getSchemaVersion()
        {
            // The IF/ELSE keeps the query valid when the table does not exist, returning one empty
            // Version instead of failing; when several versions are recorded, the newest AppliedOn
            // wins.
            DataTable dt = query("IF OBJECT_ID('dbo.SchemaVersion') IS NOT NULL SELECT TOP 1 Version FROM dbo.SchemaVersion ORDER BY AppliedOn DESC ELSE SELECT '' AS Version");
            // An existing but empty SchemaVersion table returns no rows, which also ends as the
            // empty string.
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : string.Empty;
        }

        public string getSQLVersion()
        {
            return query("SELECT @@VERSION").Rows[0][0].ToString();
        }

        public string getAllDBVersions()
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataRow row in query("SELECT name, compatibility_level FROM sys.databases ORDER BY name").Rows)
            {
                sb.AppendLine(row["name"] + ": " + row["compatibility_level"]);
            }
            return sb.ToString();
        }

        public string getDBProperties(string dataBase)
        {
            StringBuilder sb = new StringBuilder();
            // The name is bound as a parameter; when no database matches, the table is empty and
            // the method returns an empty string.
            DataTable dt = query("SELECT name, state_desc, recovery_model_desc, collation_name, compatibility_level FROM sys.databases WHERE name = @name", new SqlParameter("@name", dataBase));
            foreach (DataRow row in dt.Rows)
            {
                foreach (DataColumn col in dt.Columns)
                {
                    // Each column becomes its own name: value line, in the column order of the
                    // SELECT.
                    sb.AppendLine(col.ColumnName + ": " + row[col]);
                }
            }
            return sb.ToString();
        }

        public bool createBackupDB(string dataBase, string path)
        {
            try
            {
                // The database name and the path are bound as parameters, which BACKUP accepts;
                // WITH INIT overwrites the backup sets already in the file.
                execute("BACKUP DATABASE @db TO DISK = @path WITH INIT", new SqlParameter("@db", dataBase), new SqlParameter("@path", path));
                return true;
            }
            catch (Exception ex)
            {
                ScriptApplierLog<SQLProvider>.loggerError(MethodBase.GetCurrentMethod().Name, ex.Message, this);
                return false;
            }
        }

        public string getServerName(string path)
        {
            DataTable dt = query("RESTORE HEADERONLY FROM DISK = @path", new SqlParameter("@path", path));
            // Answers the ServerName of the first backup set in the file, or an empty string when
            // the header has no rows or no such column.
            return dt.Rows.Count > 0 && dt.Columns.Contains("ServerName") ? dt.Rows[0]["ServerName"].ToString() : string.Empty;
        }

        public string getLogicalNameBackup(string path)
        {
            DataTable dt = query("RESTORE FILELISTONLY FROM DISK = @path", new SqlParameter("@path", path));
            // Picks the first logical file whose name does not end in _log: for Sales and
            // Sales_log it answers Sales, and it gives an empty string when every name ends in
            // _log.
            return dt.AsEnumerable().Select(r => r["LogicalName"].ToString()).FirstOrDefault(n => !n.EndsWith("_log")) ?? string.Empty;
        }

        /// <summary>
        /// Restores the backup over the database (its files stay where the database has them).
        /// </summary>
        public bool restoreDB(string path, string dataBase, string originalDataBase, string serverName, string logicalName)
        {
            try
            {
                // ALTER DATABASE takes no parameter for the database, hence quoteName; SINGLE_USER
                // WITH ROLLBACK IMMEDIATE rolls back and disconnects other sessions so RESTORE can
                // get exclusive use.
                execute("ALTER DATABASE " + quoteName(dataBase) + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE");
                // WITH REPLACE lets the restore overwrite the existing database even when the
                // backup was taken from a different one.
                execute("RESTORE DATABASE @db FROM DISK = @path WITH REPLACE", new SqlParameter("@db", dataBase), new SqlParameter("@path", path));
                execute("ALTER DATABASE " + quoteName(dataBase) + " SET MULTI_USER");
                return true;
            }
            catch (Exception ex)
            {
                // originalDataBase, serverName and logicalName only feed this log message; the
                // restore itself uses only dataBase and path.
                ScriptApplierLog<SQLProvider>.loggerError(MethodBase.GetCurrentMethod().Name, originalDataBase + "@" + serverName + " (" + logicalName + "): " + ex.Message, this);
                return false;
            }
        }

        /// <summary>
        /// A database name as a bracketed identifier (ALTER DATABASE takes no variable).
        /// </summary>
        public static string quoteName(string name)
        {
            // Doubling each ] keeps the whole name inside one bracketed identifier: a]b becomes
            // [a]]b].
            return "[" + name.Replace("]", "]]") + "]";
        }
    }
}
