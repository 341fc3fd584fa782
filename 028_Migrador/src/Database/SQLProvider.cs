/*
 * Runs stored procedures on a connection string supplied by the caller and turns their results
 * into plain values. Instance hands out one shared object created on first use; the class keeps no
 * other state, so each call opens its own connection. Public methods build a parameter list, run
 * it through executeStoredProcWithResult or executeStoredProc, and read a Result column from the
 * first returned row. Any exception is logged as critical and not rethrown, so callers get 0,
 * false or an unfilled DbNames instead.
 */
using System;
using DSLCommon.ErrorHandling;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Reflection;
using Migrador.Entities;
using DSLCommon.SQLStorage;


namespace Migrador.Database
{
    public class SQLProvider
    {
        /// <summary>
        /// volatile stops the unlocked null check in Instance from seeing a partly built object
        /// published by another thread.
        /// </summary>
        private static volatile SQLProvider instance = null;
        private static object syncInst = new Object();

        public static SQLProvider Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check stops
                // two threads that both passed the outer check from each building an instance.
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

        /// <summary>
        /// Each DbNames field gets the matching column from the first row of spGetDD's result, or
        /// an empty string when that column is absent. A result that has the columns but no rows
        /// throws on Rows[0], and the catch then returns the object as it was constructed.
        /// </summary>
        public DbNames getDBNames(string guidCompany, string connString)
        {
            DbNames result = new DbNames();
            DataTable dt = new DataTable();

            try
            {
                List<IDataParameter> paramenter = new List<IDataParameter>();
                paramenter.Add(new SqlParameter("@pGuid", guidCompany));

                dt = executeStoredProcWithResult("spGetDD", paramenter,connString);

                result.documentContent = (dt.Columns.Contains("DB_DocumentsContent")) ? dt.Rows[0]["DB_DocumentsContent"].ToString() : string.Empty;
                result.otherContent = (dt.Columns.Contains("DB_OthersContent")) ? dt.Rows[0]["DB_OthersContent"].ToString() : string.Empty;
                result.documentMetadata = (dt.Columns.Contains("DB_DocumentsMetadata")) ? dt.Rows[0]["DB_DocumentsMetadata"].ToString() : string.Empty;
                result.otherMetadata = (dt.Columns.Contains("DB_OthersMetadata")) ? dt.Rows[0]["DB_OthersMetadata"].ToString() : string.Empty;
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            finally
            {
                // The table is disposed even when the procedure call or the row access throws.
                dt.Dispose();
            }

            return result;
        }

        public int insertMetadata(string content, string pathFile, string connString)
        {
            int result = 0;
            DataTable dt = new DataTable();

            try
            {
                List<IDataParameter> paramenter = new List<IDataParameter>();
                paramenter.Add(new SqlParameter("@pXmlFile", content));
                // These two parameters are given a SQL type but no value.
                paramenter.Add(new SqlParameter("@pDeleteDocument", SqlDbType.BigInt));
                paramenter.Add(new SqlParameter("@pSobreEscribe", SqlDbType.BigInt));
                paramenter.Add(new SqlParameter("@fileName", pathFile));

                dt = executeStoredProcWithResult("spInsUpdDocument", paramenter, connString);

                // A missing Result column gives 0. A Result column with no rows throws on Rows[0]
                // and also ends in 0 through the catch, as does a value that Convert.ToInt32 can't
                // parse.
                result = (dt.Columns.Contains("Result")) ? Convert.ToInt32(dt.Rows[0]["Result"].ToString()) : 0;
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            finally
            {
                dt.Dispose();
            }

            return result;
        }

        public int insertConcept(string guidDocument, int conceptNumber, string content, string pathFile, string connString)
        {
            int result = 0;
            DataTable dt = new DataTable();

            try
            {
                List<IDataParameter> paramenter = new List<IDataParameter>();
                paramenter.Add(new SqlParameter("@pGuidDocument", guidDocument));
                paramenter.Add(new SqlParameter("@pXml_Node", content));
                paramenter.Add(new SqlParameter("@fileName", pathFile));
                paramenter.Add(new SqlParameter("@conceptNumber", conceptNumber));

                dt = executeStoredProcWithResult("spInsConcept", paramenter, connString);

                result = (dt.Columns.Contains("Result")) ? Convert.ToInt32(dt.Rows[0]["Result"].ToString()) : 0;
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            finally
            {
                dt.Dispose();
            }

            return result;
        }

        /// <summary>
        /// Writes a fixed error message with origin DocumentExtractor for the document through
        /// spInsMigradorLog; a failure is only logged.
        /// </summary>
        public void insertMigragorLog(string guidDocument, string pathFile, string connString)
        {
            try
            {
                List<IDataParameter> paramenter = new List<IDataParameter>();
                paramenter.Add(new SqlParameter("@GuidDocument", guidDocument));
                paramenter.Add(new SqlParameter("@ErrorMessage", "El XML contiene un error de estructura"));
                paramenter.Add(new SqlParameter("@Origen", "DocumentExtractor"));
                paramenter.Add(new SqlParameter("@FileName", pathFile));

                executeStoredProc("spInsMigradorLog", paramenter, connString);
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
        }

        /// <summary>
        /// Returns true whenever spDelDD runs without throwing; the affected-row count from
        /// executeStoredProc is not checked.
        /// </summary>
        public bool deleteCompany(string guidCompany,string connStr)
        {
            try
            {
                List<IDataParameter> paramenter = new List<IDataParameter>();
                paramenter.Add(new SqlParameter("@GuidCompany", guidCompany));

                executeStoredProc("spDelDD", paramenter, connStr);

                return true;
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }

            return false;
        }

        public bool deleteDuplicates(string guidProcess , string connStr)
        {
            try
            {
                List<IDataParameter> paramenter = new List<IDataParameter>();
                paramenter.Add(new SqlParameter("@GuidProcess", guidProcess));
                // The literal 3 binds to the SqlParameter(string, object) constructor as the
                // value. Only a literal 0 would convert to SqlDbType and select the type-only
                // constructor instead.
                paramenter.Add(new SqlParameter("@Process", 3));

                executeStoredProc("spDelDuplicateDocuments", paramenter, connStr);

                return true;
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }

            return false;
        }

        /// <summary>
        /// Follows the same pattern as insertConcept with spInsUpdPago4 and adds the Pagos version,
        /// which PaymentsUtilities may pass as null.
        /// </summary>
        public int insertPayment(string guidDocument, int payNumber, string content , string version, string pathFile, string connString)
        {
            int result = 0;
            DataTable dt = new DataTable();

            try
            {
                List<IDataParameter> paramenter = new List<IDataParameter>();
                paramenter.Add(new SqlParameter("@pGuidDocument", guidDocument));
                paramenter.Add(new SqlParameter("@pXml_Node", content));
                paramenter.Add(new SqlParameter("@version", version));
                paramenter.Add(new SqlParameter("@fileName", pathFile));
                paramenter.Add(new SqlParameter("@payNumber", payNumber));

                dt = executeStoredProcWithResult("spInsUpdPago4", paramenter, connString);

                result = (dt.Columns.Contains("Result")) ? Convert.ToInt32(dt.Rows[0]["Result"].ToString()) : 0;
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            finally
            {
                dt.Dispose();
            }
            
            return result;
        }

        public int insertDocRel(string guidDocument, string content, int payNumber, string pathFile,string connString)
        {
            int result = 0;
            DataTable dt = new DataTable();

            try
            {
                List<IDataParameter> paramenter = new List<IDataParameter>();
                paramenter.Add(new SqlParameter("@pGuidDocument", guidDocument));
                paramenter.Add(new SqlParameter("@pXml_Node", content));
                paramenter.Add(new SqlParameter("@fileName", pathFile));
                paramenter.Add(new SqlParameter("@payNumber", payNumber));

                dt = executeStoredProcWithResult("spInsUpdDoctoPago", paramenter, connString);

                result = (dt.Columns.Contains("Result")) ? Convert.ToInt32(dt.Rows[0]["Result"].ToString()) : 0;
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            finally
            {
                dt.Dispose();
            }

            return result;
        }

        public int insertTotalPayment(string guidDocument, string content, string pathFile, string connString)
        {
            int result = 0;
            DataTable dt = new DataTable();

            try
            {
                List<IDataParameter> paramenter = new List<IDataParameter>();
                paramenter.Add(new SqlParameter("@pGuidDocument", guidDocument));
                paramenter.Add(new SqlParameter("@pXml_Node", content));
                paramenter.Add(new SqlParameter("@fileName", pathFile));

                dt = executeStoredProcWithResult("spInsTotalPagos", paramenter, connString);
                
                result = (dt.Columns.Contains("Result")) ? Convert.ToInt32(dt.Rows[0]["Result"].ToString()) : 0;
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            finally
            {
                dt.Dispose();
            }

            return result;
        }

        public int deleteMetadata(string guidDocument, string pathFile,  string connString)
        {
            int result = 0;
            DataTable dt = new DataTable();

            try
            {
                List<IDataParameter> paramenter = new List<IDataParameter>();
                paramenter.Add(new SqlParameter("@puGuidDocument", guidDocument));
                paramenter.Add(new SqlParameter("@pbDeleteDocument", 1));
                paramenter.Add(new SqlParameter("@fileName", pathFile));

                dt = executeStoredProcWithResult("spEliminacfdi", paramenter, connString);

                result = (dt.Columns.Contains("Result")) ? Convert.ToInt32(dt.Rows[0]["Result"].ToString()) : 0;
            }
            catch (Exception ex)
            {
                LoggerMessage<SQLProvider>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            finally
            {
                dt.Dispose();
            }

            return result;
        }

        #region Private


        /// <summary>
        /// Opens a new connection on each call and loads the procedure's first result set into a
        /// DataTable. The using block closes the connection even when Open, ExecuteReader or Load
        /// throws. The exception then passes to the public caller, which logs it.
        /// </summary>
        private DataTable executeStoredProcWithResult(string storedProcName, List<IDataParameter> parameters, string connString)
        {
            DataTable dt = new DataTable();

            using (SqlConnection conn = new SqlConnection(connString))
            {
                conn.Open();

                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = storedProcName;
                // The parameter objects come from the caller's list; clearing them after execution
                // detaches them from this command, since a parameter can belong to only one
                // collection at a time.
                cmd.Parameters.AddRange(parameters.ToArray());
                // A timeout of 0 lets the procedure run with no time limit.
                cmd.CommandTimeout = 0;
                IDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);

                dr.Dispose();
                cmd.Parameters.Clear();
                cmd.Dispose();
                conn.Close();
            }

            return dt;
        }

        /// <summary>
        /// Uses the same setup as executeStoredProcWithResult but reads no rows; it returns the
        /// affected-row count from ExecuteNonQuery.
        /// </summary>
        private int executeStoredProc(string storedProcName, List<IDataParameter> parameters, string connString)
        {
            int result = 0;

            using (SqlConnection conn = new SqlConnection(connString))
            {
                conn.Open();

                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = storedProcName;
                cmd.Parameters.AddRange(parameters.ToArray());
                cmd.CommandTimeout = 0;

                result = cmd.ExecuteNonQuery();

                cmd.Parameters.Clear();
                cmd.Dispose();
            }

            return result;
        }
        #endregion
    }
}
