/*
 * Runs SQL Server stored procedures against the company content databases and maps the results to
 * plain objects. Each public method builds its SqlParameter list and calls one of three private
 * helpers. Each helper opens a fresh connection from the connection string the caller passes in.
 * Results are read from the first row of the returned table by column name, and absent columns
 * become empty strings or zeros. Exceptions are caught and logged as critical and do not reach the
 * caller. Instead, the caller gets 0, false, an empty list, or an object whose fields were not
 * filled.
 */
using DSLCommon.ErrorHandling;
using ContentManager.Common;
using ContentManager.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace ContentManager.Database
{
    public class SQLProvider
    {
        /// <summary>
        /// Created lazily with double-checked locking, the same pattern DefaultDatabase uses;
        /// volatile keeps a half-built instance from being seen.
        /// </summary>
        private static volatile SQLProvider instance = null;
        private static object syncInst = new Object();
        private SqlConnection conn;

        #region "Singleton"

        public static SQLProvider Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncInst)
                    {
                        if (instance == null)
                        {
                            instance = new SQLProvider();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion "Singleton"

        //Ejecutar storeprocedures
        private DataTable executeStoredProcWithResult(string storedProcName, List<IDataParameter> parameters, string connString)
        {
            // Opens a new connection on every call and loads only the first result set into the
            // table. CommandTimeout 0 removes the time limit, so a slow procedure holds the caller
            // until it ends. CloseConnection ties the connection's lifetime to the reader, and the
            // using blocks dispose both in any case.
            DataTable dt = new DataTable();
            using (SqlConnection connection = new SqlConnection(connString))
            {
                connection.Open();
                using (SqlCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = storedProcName;
                    cmd.Parameters.AddRange(parameters.ToArray());
                    cmd.CommandTimeout = 0;
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        dt.Load(reader);
                        reader.Close();
                        reader.Dispose();
                    }
                    // Clearing detaches the SqlParameter objects from this command, because
                    // ADO.NET will not add a parameter that still belongs to another command's
                    // collection.
                    cmd.Parameters.Clear();
                }
            }
            return dt;
        }

        //Ejecuta SP que no tiene resultado
        private int executeStoredProc(string storedProcName, List<IDataParameter> parameters, string connString)
        {
            // Has the same setup as executeStoredProcWithResult but returns the count that
            // ExecuteNonQuery reports instead of rows.
            int result = 0;
            using (SqlConnection connection = new SqlConnection(connString))
            {
                connection.Open();
                SqlCommand cmd = connection.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = storedProcName;
                cmd.Parameters.AddRange(parameters.ToArray());
                cmd.CommandTimeout = 0;
                result = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
            }
            return result;
        }

        private DataSet executeStoreProMulti(string storedProcName, string connString)
        {
            // Takes no parameters and fills a DataSet, so each result set of the procedure becomes
            // its own table in order: Tables[0], Tables[1], and so on. The adapter leaves an
            // already open connection open, and the using block closes it.
            DataSet dt = new DataSet();
            using (SqlConnection connection = new SqlConnection(connString))
            {
                connection.Open();
                using (SqlCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = storedProcName;
                    cmd.CommandTimeout = 0;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(dt);
                    da.Dispose();
                }
            }
            return dt;
        }

        /// <summary>
        /// Obtiene los datos del espacio disponible y usado
        /// </summary>
        /// <param name="connString"></param>
        /// <returns></returns>
        public DBDetails getSpaceUsed(string connString)
        {
            // Every figure defaults to 0, so a failed call or a missing column yields a DBDetails
            // of zeros rather than an exception.
            DBDetails datos = new DBDetails();
            DataTable tbSpace = new DataTable();
            DataTable tbData = new DataTable();
            try
            {
                double databaseUnalocated = 0.0;
                double databaseReserved = 0.0;
                double databaseIndex = 0.0;
                double databaseSize = 0.0;
                double usedSpace = 0.0;
                double usedMBReserved = 0.0;
                double usedMBData = 0.0;

                // Run with no arguments, sp_spaceused reports on the whole database in two result
                // sets. The first holds database size and unallocated space; the second holds
                // reserved, data, index and unused space.
                DataSet dsAll = executeStoreProMulti("sp_spaceused", connString);
                if (dsAll.Tables.Count > 0)
                {
                    tbSpace = dsAll.Tables[0];
                    tbData = dsAll.Tables[1];

                    if (tbSpace.Rows.Count > 0)
                    {
                        // Unallocated space is read by position as column 2, while database_size
                        // is read by name. Both values are text with a unit, for example 16.00 MB.
                        string unallocated = tbSpace.Rows[0][2].ToString();
                        string dbSize = tbSpace.Columns.Contains("database_size") ? tbSpace.Rows[0]["database_size"].ToString() : string.Empty;

                        string[] auxUnall = unallocated.Split(' ');
                        string[] auxDbSize = dbSize.Split(' ');

                        // A value is parsed only when it splits into exactly a number and a unit.
                        // For example, 16.00 MB gives 16.0, while an empty string splits into one
                        // part and gives 0. The invariant culture treats the dot as the decimal
                        // separator whatever the current culture.
                        databaseUnalocated = auxUnall.Length == 2 ? Convert.ToDouble(auxUnall[0], CultureInfo.InvariantCulture) : 0;
                        databaseSize = auxDbSize.Length == 2 ? Convert.ToDouble(auxDbSize[0], CultureInfo.InvariantCulture) : 0;
                    }

                    if (tbData.Rows.Count > 0)
                    {
                        // Values in the second result set are text in KB, for example 2048 KB.
                        string data = tbData.Columns.Contains("data") ? tbData.Rows[0]["data"].ToString() : string.Empty;
                        string reserved = tbData.Columns.Contains("reserved") ? tbData.Rows[0]["reserved"].ToString() : string.Empty;
                        string index_size = tbData.Columns.Contains("index_size") ? tbData.Rows[0]["index_size"].ToString() : string.Empty;
                        string[] auxReserved = reserved.Split(' ');
                        string[] auxIndex = index_size.Split(' ');
                        string[] auxData = data.Split(' ');

                        // These three values parse with the current culture, not the invariant
                        // culture used for the first result set.
                        databaseReserved = auxReserved.Length == 2 ? Convert.ToDouble(auxReserved[0]) : 0;
                        databaseIndex = auxIndex.Length == 2 ? Convert.ToDouble(auxIndex[0]) : 0;
                        usedMBData = auxData.Length == 2 ? Convert.ToDouble(auxData[0]) : 0;
                        // Reserved already includes index size, so with reserved 2048 KB usedSpaceMb
                        // is 2 MB.
                        usedSpace = databaseReserved / 1024;
                        // Converts data from KB to MB; for example, 1536 KB gives 1.5, which
                        // becomes dataSize.
                        usedMBReserved = usedMBData / 1024;
                    }
                }
                // Free space and database size keep the MB figures from the first set unrounded,
                // while the two KB-derived figures are rounded to four decimals.
                datos.freeSpaceMb = databaseUnalocated;
                datos.usedSpaceMb = Math.Round(usedSpace, 4);
                datos.databaseSize = databaseSize;
                datos.dataSize = Math.Round(usedMBReserved, 4);
            }
            catch (Exception e)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodInfo.GetCurrentMethod().Name, e.Message, this);
            }
            finally
            {
                // Runs on success and on failure alike, disposing either the fresh empty tables or
                // the ones taken from the DataSet.
                tbSpace.Dispose();
                tbData.Dispose();
            }

            return datos;
        }

        //Obitene el directorio de las BD (cada tipo por su cuenta)
        public DBDirectory getCompanyDatabase(string guidCompany, string connString)
        {
            // Returns null only when running spGetDD itself fails. The object is created before
            // any row is read. If the procedure returns no row, the first Rows[0] read of a
            // present column throws, the catch logs it, and a DBDirectory with null fields is
            // returned.
            DBDirectory directory = null;
            try
            {
                LoggerMessage<SQLProvider>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, "El Stored Procedure a ejecutar es spGetDD", this);
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@pGuid", guidCompany));
                DataTable dt = executeStoredProcWithResult("spGetDD", parameters, connString);
                directory = new DBDirectory();
                // A column missing from the result gives an empty string; a present column is read
                // from the first row only.
                directory.dbDocumentContent = dt.Columns.Contains("DB_DocumentsContent") ? dt.Rows[0]["DB_DocumentsContent"].ToString() : string.Empty;
                directory.dbOtherContent = dt.Columns.Contains("DB_OthersContent") ? dt.Rows[0]["DB_OthersContent"].ToString() : string.Empty;
                directory.dbDocumentMetadata = dt.Columns.Contains("DB_DocumentsMetadata") ? dt.Rows[0]["DB_DocumentsMetadata"].ToString() : string.Empty;
                directory.dbOtherMetadata = dt.Columns.Contains("DB_OthersMetadata") ? dt.Rows[0]["DB_OthersMetadata"].ToString() : string.Empty;
            }
            catch (Exception e)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodInfo.GetCurrentMethod().Name, e.Message, this);
            }

            return directory;
        }

        /// <summary>
        /// Obtiene los datos del espacioi disponible y usado en la Base de datos
        /// </summary>
        /// <param name="connString"></param>
        /// <param name="maxSizeDB"></param>
        /// <param name="maxSizeLogDB"></param>
        /// <param name="usedSpace"></param>
        public double getFreeSpaceInDB(string connString, int maxSizeDB, int maxSizeLogDB, out double usedSpace)
        {
            // The return value and usedSpace both start at 0 and stay 0 when spLenDB fails,
            // returns no row or lacks the column.
            double freeSpace = 0.0;
            usedSpace = 0.0;
            LoggerMessage<SQLProvider>.loggerStart(MethodInfo.GetCurrentMethod().Name, "Inicia la ejecucion", this);
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                // Both limits go to spLenDB unchanged; the free and used figures come from the
                // first row it returns.
                parameters.Add(new SqlParameter("@MaxSizeDBMB", maxSizeDB));
                parameters.Add(new SqlParameter("@MaxSizeLogDB", maxSizeLogDB));
                DataTable dt = executeStoredProcWithResult("spLenDB", parameters, connString);
                // Figures arrive as text and are parsed with the current culture.
                freeSpace = dt.Columns.Contains("FreeSpaceMB") ? Convert.ToDouble(dt.Rows[0]["FreeSpaceMB"].ToString()) : 0.0;
                usedSpace = dt.Columns.Contains("UsedSpaceMB") ? Convert.ToDouble(dt.Rows[0]["UsedSpaceMB"].ToString()) : 0.0;
            }
            catch (Exception e)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodInfo.GetCurrentMethod().Name, e.Message, this);
            }
            LoggerMessage<SQLProvider>.loggerStop(MethodInfo.GetCurrentMethod().Name, "Termina la ejecucion", this);
            return freeSpace;
        }

        /// <summary>
        /// Persiste el contenido de un documento en la base de datos
        /// </summary>
        /// <param name="guidDoc"></param>
        /// <param name="filename"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public int insertDocumentContent(string connString, string guidDoc, string docType, string filename, string content, string subDirectory = "", string documentDate = "")
        {
            // Returns the Result value from spSaveDocument, or 0 when that column is missing or
            // the call fails.
            LoggerMessage<SQLProvider>.loggerStart(MethodInfo.GetCurrentMethod().Name, "Incia la inserción en la base de datos", this);
            int result = 0;
            // A single timestamp is taken so that CreationDate and a defaulted DocumentDate carry
            // the same second.
            DateTime currentDate = DateTime.Now;
            string execDate = currentDate.ToString("yyyy-MM-dd HH:mm:ss");
            // A supplied documentDate is parsed with Convert.ToDateTime before the try block, so
            // unparseable text throws to the caller instead of being logged. A null or empty value
            // falls back to the execution time. Both dates are sent as yyyy-MM-dd HH:mm:ss
            // strings.
            if (documentDate != null && !documentDate.Equals(""))
            {
                documentDate = Convert.ToDateTime(documentDate).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                documentDate = execDate;
            }
            try
            {                
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@GuidDocument", guidDoc));
                parameters.Add(new SqlParameter("@DocumentType", docType));
                parameters.Add(new SqlParameter("@FileName", filename));
                // A null content is sent as DBNull because ADO.NET treats a parameter whose value
                // is null as not supplied.
                parameters.Add(content == null ? new SqlParameter("@Content", DBNull.Value) : new SqlParameter("@Content", content));
                // Unlike content, subDirectory is sent as given, and its default is an empty
                // string.
                parameters.Add(new SqlParameter("@SubDirectory", subDirectory));
                parameters.Add(new SqlParameter("@DocumentDate", documentDate));
                parameters.Add(new SqlParameter("@CreationDate", execDate));
                DataTable dt = executeStoredProcWithResult("spSaveDocument", parameters, connString);
                result = dt.Columns.Contains("Result") ? Convert.ToInt32(dt.Rows[0]["Result"].ToString()) : 0;
            }
            catch (Exception e)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodInfo.GetCurrentMethod().Name, e.Message, this);
            }
            LoggerMessage<SQLProvider>.loggerStop(MethodInfo.GetCurrentMethod().Name, "Termina la insercion en la base de datos", this);
            return result;
        }

        /// <summary>
        /// Obtiene el documento más antiguo en la tabla TB_DocumentsContent
        /// </summary>
        /// <param name="connString"></param>
        /// <returns></returns>
        public DocContent getOldestContentDocument(string connString)
        {
            // The DocContent is created before the query, so an object is always returned; with no
            // rows or a failed call its fields stay null. documentDate is not filled here.
            DocContent content = null;
            try
            {
                // spGetOldestContentDoc takes no parameters, but the helper calls ToArray on the
                // list, so an empty list is passed.
                List<IDataParameter> parameters = new List<IDataParameter>();
                content = new DocContent();
                DataTable dt = executeStoredProcWithResult("spGetOldestContentDoc", parameters, connString);
                if (dt.Rows.Count > 0)
                {
                    content.guidDocument = dt.Columns.Contains("GuidDocument") ? dt.Rows[0]["GuidDocument"].ToString() : string.Empty;
                    content.content = dt.Columns.Contains("Content") ? dt.Rows[0]["Content"].ToString() : string.Empty;
                    content.filename = dt.Columns.Contains("FileName") ? dt.Rows[0]["FileName"].ToString() : string.Empty;
                    content.documentType = dt.Columns.Contains("DocumentType") ? dt.Rows[0]["DocumentType"].ToString() : string.Empty;
                    content.subDirectory = dt.Columns.Contains("SubDirectory") ? dt.Rows[0]["SubDirectory"].ToString() : string.Empty;
                }
            }
            catch(Exception e)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodInfo.GetCurrentMethod().Name, e.Message, this);
            }
            return content;
        }

        /// <summary>
        /// Actuliza el campo subdirectory de un documento
        /// </summary>
        /// <param name="guidDoc"></param>
        /// <param name="subDirectory"></param>
        /// <param name="connString"></param>
        /// <returns></returns>
        public bool updateDocument(string guidDoc, string subDirectory, string connString)
        {
            // Returns true only when spUpdContentDoc reports a Result of 1. Any other value, a
            // missing column or a failed call gives false.
            int result = 0;
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@GuidDocument", guidDoc));
                parameters.Add(new SqlParameter("@SubDirectory", subDirectory));
                DataTable dt = executeStoredProcWithResult("spUpdContentDoc", parameters, connString);
                result = dt.Columns.Contains("Result") ? Convert.ToInt32(dt.Rows[0]["Result"].ToString()) : 0;

            }
            catch(Exception e)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodInfo.GetCurrentMethod().Name, e.Message, this);
            }
            return result == 1;
        }

        /// <summary>
        /// Obtiene el documento de la tabla TB_DocumentsContent por su guid (guidDocument)
        /// </summary>
        /// <param name="guidDoc"></param>
        /// <returns></returns>
        public DocContent getDocumentContenByGuid(string guidDoc, string connString)
        {
            // Rows are not counted first. With no match, Rows[0] throws on the first present
            // column, the catch logs it, and a DocContent with null fields is returned. Absent
            // columns become empty strings.
            DocContent content = null;
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@GuidDocument", guidDoc));
                content = new DocContent();
                DataTable dt = executeStoredProcWithResult("spGetContentDoc", parameters, connString);
                content.guidDocument = dt.Columns.Contains("GuidDocument") ? dt.Rows[0]["GuidDocument"].ToString() : string.Empty;
                content.content = dt.Columns.Contains("Content") ? dt.Rows[0]["Content"].ToString() : string.Empty;
                content.filename = dt.Columns.Contains("FileName") ? dt.Rows[0]["FileName"].ToString() : string.Empty;
                content.documentType = dt.Columns.Contains("DocumentType") ? dt.Rows[0]["DocumentType"].ToString() : string.Empty;
                content.subDirectory = dt.Columns.Contains("SubDirectory") ? dt.Rows[0]["SubDirectory"].ToString() : string.Empty;
            }
            catch (Exception e)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodInfo.GetCurrentMethod().Name, e.Message, this);
            }
            return content;
        }

        /// <summary>
        /// Borra un documento de la tabla TB_DocumentsContent por su GuidDocument
        /// </summary>
        /// <param name="guidDoc"></param>
        /// <returns></returns>
        public bool deleteDocument(string guidDoc, string connString)
        {
            // Applies the same Result == 1 rule as updateDocument, here for spDelContentDoc.
            int result = 0;
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@GuidDocument", guidDoc));
                DataTable dt = executeStoredProcWithResult("spDelContentDoc", parameters, connString);
                result = dt.Columns.Contains("Result") ? Convert.ToInt32(dt.Rows[0]["Result"].ToString()) : 0;

            }
            catch (Exception e)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodInfo.GetCurrentMethod().Name, e.Message, this);
            }
            return result == 1;
        }

        /// <summary>
        /// Obtiene el contenido de los documentos bajo la condición ingresada por el usuario
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="connString"></param>
        /// <returns></returns>
        public List<DocContent> getContentDocument(string condition, string connString)
        {
            // Returns every row of spGetContentDocs, in the order received, as its own DocContent.
            // The condition text is passed unchanged as @Condition. An empty list means either no
            // rows or a failed call.
            List<DocContent> queryResult = new List<DocContent>();
            DocContent content = null;
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@Condition", condition));
                DataTable dt = executeStoredProcWithResult("spGetContentDocs", parameters, connString);
                if (dt.Rows.Count > 0)
                {
                    // If an exception occurs midway, the rows already added are kept and returned.
                    foreach (DataRow dr in dt.Rows)
                    {
                        content = new DocContent();
                        // DBNull maps to an empty string row by row. A column missing from the
                        // result makes IsNull throw, which ends the loop through the catch.
                        content.guidDocument = !dr.IsNull("GuidDocument") ? dr["GuidDocument"].ToString() : string.Empty;
                        content.content = !dr.IsNull("Content") ? dr["Content"].ToString() : string.Empty;
                        content.filename = !dr.IsNull("FileName") ? dr["FileName"].ToString() : string.Empty;
                        content.documentType = !dr.IsNull("DocumentType") ? dr["DocumentType"].ToString() : string.Empty;
                        content.subDirectory = !dr.IsNull("SubDirectory") ? dr["SubDirectory"].ToString() : string.Empty;
                        queryResult.Add(content);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodInfo.GetCurrentMethod().Name, e.Message, this);
            }
            return queryResult;
        }

        public double getMaxSizeDB(int maxSizeDB, int maxSizeLogDB, string connString)
        {

            double maxSize = 0;
            try
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                parameters.Add(new SqlParameter("@MAXSIZEDB", maxSizeDB));
                parameters.Add(new SqlParameter("@MAXSIZELOGDB", maxSizeLogDB));
                parameters.Add(new SqlParameter("@DISPLAYRESULT", 1));
                DataTable dt = executeStoredProcWithResult("spGetMaxSizeDBMB", parameters, connString);
                if (dt.Rows.Count > 0)
                {
                    // The text is parsed as Int32 and widened to double, so 512 gives 512.0. Text
                    // with a fraction, such as 512.5, fails to parse, and the catch leaves 0.
                    maxSize = Convert.ToInt32(dt.Rows[0][0].ToString());
                }
            }
            catch (Exception e)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodInfo.GetCurrentMethod().Name, e.Message, this);
            }
            return maxSize;
        }
    }
}
