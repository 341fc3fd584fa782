/*
 * Runs stored procedures on SQL Server to read what a merge needs: the documents a merge process
 * must move and, per company, the names of four content and metadata databases. Both readers build
 * a parameter list, pass it to executeStoredProcWithResult with a connection string given by the
 * caller, and map the returned DataTable into entities. Each call opens and closes its own
 * connection, so nothing is shared between calls except the single instance handed out by
 * Instance. SQLStorage.getDocuments reads the documents through it with the "DB_Directory"
 * connection string.
 */
using DSLCommon.ErrorHandling;
using DSLCommon.SQLStorage;
using MergeContentManager.SQLStorage.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;

namespace MergeContentManager.SQLStorage.Database
{
    /// <summary>
    /// Clase que contiene las llamadas necesarias para mover los documetnos
    /// </summary>
    public class SQLProvider
    {
        //Singleton
        private static volatile SQLProvider instance = null;
        private static object syncInst = new object();
        /// <summary>
        /// Double-checked locking: the outer check skips the lock once the instance exists, and the
        /// inner check stops two threads that both saw null from each creating one; volatile makes
        /// the assigned reference visible to other threads.
        /// </summary>
        public static SQLProvider Instance
        {
            get
            {
                if (instance == null)
                {
                    //El bloqueo par asegurarse que solo un hilo de ecuación puede entrar en la zona de bloqueo al mismo tiempo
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
        /// Metodo que carga los nombre de las bases de datos a trasladar; null si falla la base de datos
        /// </summary>
        public DBNames getDBNames(string guidCompany, string connString)
        {
            // Created before the call, so when the procedure returns no rows the caller gets a
            // DBNames whose four properties are all null, unlike the null returned on failure.
            DBNames dbNames = new DBNames();
            try
            {
                //Cargar lista de parámetros
                List<IDataParameter> parameterList = new List<IDataParameter>();
                parameterList.Add(new SqlParameter("@pGuid", guidCompany));

                //Ejecutar SP creado en SQL
                DataTable result = executeStoredProcWithResult("spMergeGetDocListToMCM", parameterList, connString);

                // Only the first row is read; a column missing from the result gives an empty
                // string, and a DBNull value also turns into an empty string through ToString.
                if (result.Rows.Count > 0)
                {
                    dbNames.documentContent = result.Columns.Contains("DB_DocumentsContent") ? result.Rows[0]["DB_DocumentsContent"].ToString() : string.Empty;
                    dbNames.otherContent = result.Columns.Contains("DB_OthersContent") ? result.Rows[0]["DB_OthersContent"].ToString() : string.Empty;
                    dbNames.documentMetadata = result.Columns.Contains("DB_DocumentsMetadata") ? result.Rows[0]["DB_DocumentsMetadata"].ToString() : string.Empty;
                    dbNames.otherMetadata = result.Columns.Contains("DB_OthersMetadata") ? result.Rows[0]["DB_OthersMetadata"].ToString() : string.Empty;
                }
            }
            catch (Exception ex)
            {
                //Guardamos LOG Critico
                LoggerMessage<SQLProvider>.loggerCritical(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, this);
                dbNames = null;
            }

            return dbNames;
        }

        /// <summary>
        /// Any exception is logged and answered with null, so the caller can tell a database
        /// failure from a process with no documents.
        /// </summary>
        public List<MergeDocument> getMergeDocument(string guidProcess, string connString)
        {
            // Stays empty when the procedure returns no rows; SQLStorage then moves nothing and
            // reports success.
            List<MergeDocument> listDocMerge = new List<MergeDocument>();
            MergeDocument mergeDoc = null;
            try
            {
                //Cargar lista de parámetros
                List<IDataParameter> parameterList = new List<IDataParameter>();
                parameterList.Add(new SqlParameter("@GuidProcess_Merge", guidProcess));

                //Ejecutar SP creado en SQL
                DataTable result = executeStoredProcWithResult("spMergeGetDocListToMCM", parameterList, connString);

                if (result.Rows.Count > 0)
                {
                    foreach (DataRow row in result.Rows)
                    {
                        // One new entity per row; a NULL column becomes an empty string, so a row
                        // with Storage NULL later maps to OtroMetadata in SQLStorage because "" is
                        // not "documentmetadata". A column absent from the result makes IsNull
                        // throw, which ends in the catch and a null list.
                        mergeDoc = new MergeDocument();
                        mergeDoc.guidProcess = !row.IsNull("GuidProcess_Merge") ? row["GuidProcess_Merge"].ToString() : string.Empty;
                        mergeDoc.guidDestination = !row.IsNull("GuidCompanyDestination") ? row["GuidCompanyDestination"].ToString() : string.Empty;
                        mergeDoc.guidSource = !row.IsNull("GuidCompanySource") ? row["GuidCompanySource"].ToString() : string.Empty;
                        mergeDoc.guidDocument = !row.IsNull("GuidDocument") ? row["GuidDocument"].ToString() : string.Empty;
                        mergeDoc.guidDocumentOrig = !row.IsNull("GuidDocumentOrig") ? row["GuidDocumentOrig"].ToString() : string.Empty;
                        mergeDoc.operation = !row.IsNull("Operation") ? row["Operation"].ToString() : string.Empty;
                        mergeDoc.storage = !row.IsNull("Storage") ? row["Storage"].ToString() : string.Empty;
                        mergeDoc.docType = !row.IsNull("DocType") ? row["DocType"].ToString() : string.Empty;
                        mergeDoc.UUID = !row.IsNull("UUID") ? row["UUID"].ToString() : string.Empty;

                        //Insertamos en la lista el Doc enlazado
                        listDocMerge.Add(mergeDoc);
                    }
                }
            }
            catch (Exception ex)
            {
                //Guardamos LOG Critico
                LoggerMessage<SQLProvider>.loggerCritical(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, this);
                listDocMerge = null;
            }

            return listDocMerge;
        }

        /// <summary>
        /// Metodo default para ejecutar el SP devolviendo una tabla
        /// </summary>
        private DataTable executeStoredProcWithResult(string storedProcName, List<IDataParameter> parameters, string connString)
        {
            DataTable resultTable = new DataTable();

            // The using blocks close the connection and command even when opening or executing
            // throws; the exception then reaches the public caller, which logs it.
            using (SqlConnection conn = new SqlConnection(connString))
            {
                conn.Open();

                using (SqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = storedProcName;
                    cmd.Parameters.AddRange(parameters.ToArray());
                    // A timeout of 0 lets the command wait without limit for the procedure to
                    // finish.
                    cmd.CommandTimeout = 0;
                    IDataReader reader = cmd.ExecuteReader();
                    // Load reads every row into the table before the reader is disposed and the
                    // connection closed, so the table stays usable afterwards.
                    resultTable.Load(reader);
                    reader.Dispose();
                    // Clearing detaches the SqlParameter objects from this command, since a
                    // parameter can belong to only one parameter collection at a time.
                    cmd.Parameters.Clear();
                }
            }

            return resultTable;
        }

        /// <summary>
        /// Metodo default para ejecutar el SP sin devolver resultado
        /// </summary>
        private int executeStoredProc(string storedProcName, List<IDataParameter> parameters, string connString)
        {
            int n = 0;
            using (SqlConnection conn = new SqlConnection(connString))
            {
                conn.Open();

                using (SqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = storedProcName;
                    cmd.Parameters.AddRange(parameters.ToArray());
                    cmd.CommandTimeout = 0;
                    // ExecuteNonQuery gives the count of rows affected, or -1 when the server
                    // reports no count.
                    n = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
            }
            return n;
        }
    }
}
