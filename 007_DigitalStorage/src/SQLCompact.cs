/*
 * Keeps per-document status records in a local SQL Server Compact database, one database file per
 * index folder. The constructor builds the file path from two configuration values and the index
 * name, and copies an embedded template database there if no file exists yet. Each method then
 * opens the single shared connection, runs parameterised SQL against ds_documentStatus or
 * ds_documentStatusHistorical, and closes the connection in a finally block. Calls on one instance
 * must not overlap, because a second Open on the already open connection would throw.
 */
using DigitalStorage.Context;
using DSLCommon.Interface;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using DigitalStorage.Properties;
using TorvoTo.ConfigurationServices;

namespace DigitalStorage
{
    /// <summary>
    /// Classe de operações com o banco de dados local SQLCE.
    /// </summary>
    public class SQLCompact: IDatabaseInterface
    {
        /// <summary>
        /// Conexão com o banco/
        /// </summary>
        private SqlCeConnection _conn;
        
        /// <summary>
        /// Construtor da classe SQLCompact que recebe o indexName.
        /// </summary>
        /// <param name="indexName">Nome do indexador.</param>
        public SQLCompact(string indexName)
        {
            // Both settings are read from the "DigitalStorage" section under "AppSettings" and
            // cast to string, so a non-string value throws InvalidCastException here.
            ConfigurationClient configuration = new ConfigurationClient();

            string fileCompact = (string)configuration.GetValue("DigitalStorage", "AppSettings", "FileDatabaseCE");
            string indexLocationPath = (string) configuration.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");

            // For example, indexLocationPath "C:\idx", indexName "A" and fileCompact "ds.sdf" give
            // "C:\idx\A\ds.sdf". The index folder itself is not created, so File.WriteAllBytes
            // below throws if it is missing.
            string finalPath = indexLocationPath + "\\" + indexName + "\\" + fileCompact;
        
            // Creating the connection does not open or touch the file, so it may come before the
            // file check; each method opens it later.
            _conn = new SqlCeConnection(@"Data Source=" + finalPath);

            if (!File.Exists(finalPath))
            {
                // A missing database file is seeded from the DigitalStorage35 resource bytes, so
                // the tables queried below exist on first use. An existing file is left unchanged.
                File.WriteAllBytes(finalPath, global::DigitalStorage.Properties.Resources.DigitalStorage35);
            }
        }

        /// <summary>
        /// Busca o status do documento na tabela ds_documentStatus.
        /// </summary>
        /// <param name="guidDocument">Guid do documento.</param>
        /// <returns>Lista de DocumentStatus.</returns>
        public IQueryable<DocumentStatus> GetDocumentStatus(Guid guidDocument)
        {
            // Rows are copied into this list while the connection is open, so the IQueryable
            // returned after the connection closes works on data in memory.
            List<DocumentStatus> listDocumentState =  new List<DocumentStatus>();
            try
            {
                _conn.Open();
                
                SqlCeCommand select = _conn.CreateCommand();
                string sql = "SELECT * FROM ds_documentStatus where documentGuid  = @DocumentGuid";
                select.CommandText = sql;
                // The GUID is bound as a typed parameter rather than pasted into the SQL text.
                select.Parameters.Add("@DocumentGuid", SqlDbType.UniqueIdentifier).Value = guidDocument;
                SqlCeDataReader comanda = select.ExecuteReader();

                // Zero matching rows give an empty list, not null.
                while (comanda.Read())
                {
                    DocumentStatus documentStatus = new DocumentStatus();
                    // Columns are read by ordinal from SELECT *, so this mapping depends on the
                    // table keeping the column order documentGuid, createdDate, lastmodifiedDate,
                    // status, iError, ErrorMessage. NULL columns become Guid.Empty, 1800-01-01, 0
                    // or "".
                    documentStatus.DocumentGuid = !comanda.IsDBNull(0) ? comanda.GetGuid(0) : Guid.Empty;
                    documentStatus.CreatedDate = !comanda.IsDBNull(1) ? comanda.GetDateTime(1) : new DateTime(1800, 1, 1);
                    documentStatus.LastmodifiedDate = !comanda.IsDBNull(2) ? comanda.GetDateTime(2) : new DateTime(1800, 1, 1);
                    documentStatus.Status = !comanda.IsDBNull(3) ? comanda.GetInt32(3) : 0;
                    documentStatus.iError = !comanda.IsDBNull(4) ? comanda.GetString(4) : "";
                    documentStatus.ErrorMessage = !comanda.IsDBNull(5) ? comanda.GetString(5) : "";
                    listDocumentState.Add(documentStatus);

                }
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown with its original stack trace, so callers
                // still see the failure.
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "GetDocumentStatus"));
                throw;
            }
            finally
            {
                // A failure while closing is only logged, so it never hides the exception from the
                // try block or stops a successful result from being returned.
                try
                {
                    if (_conn.State != ConnectionState.Closed)
                    {
                        _conn.Close();
                    }
                }
                catch(Exception ex)
                {
                    Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "CloseConnectionSQLCE"));
                }
            }
            return listDocumentState.AsQueryable();
        }

        /// <summary>
        /// Insere ou atualiza o status do documento na tabela ds_documentStatus.
        /// </summary>
        /// <param name="obj">Objeto DocumentStatus.</param>
        public void InsertUpdateDocumentStatus(DocumentStatus obj)
        {
            try
            {
                _conn.Open();
                // The existing rows for this GUID are loaded only to decide between UPDATE and
                // INSERT; the DataTable is not written back.
                SqlCeDataAdapter adapter = new SqlCeDataAdapter("SELECT * FROM ds_documentStatus where documentGuid  = @DocumentGuid", _conn);
                adapter.SelectCommand.Parameters.Add("@DocumentGuid", SqlDbType.UniqueIdentifier).Value = obj.DocumentGuid;
                DataTable dataTable = new DataTable();
                // pass the results of the query to a DataTable
                adapter.Fill(dataTable);

                // Any existing row means update. Every row with this GUID is updated, and
                // createdDate keeps its stored value.
                if (dataTable.Rows.Count > 0)
                {
                    SqlCeCommand comanda = _conn.CreateCommand();
                    string sql = string.Format(@"update ds_documentStatus set lastmodifiedDate = @LastmodifiedDate ,fkStatus = @Status,iError = @iError,ErrorMessage = @ErrorMessage where documentGuid  = @DocumentGuid");
                    comanda.CommandText = sql;
                    comanda.Parameters.Add("@LastmodifiedDate", SqlDbType.DateTime).Value = obj.LastmodifiedDate;
                    comanda.Parameters.Add("@Status", SqlDbType.Int).Value = obj.Status;
                    comanda.Parameters.Add("@iError", SqlDbType.NVarChar).Value = obj.iError;
                    // obj.ErrorMessage must not be null, since its Length is read. Messages of
                    // 1000 characters or more are cut to the first 996 plus "...", so 1500
                    // characters become 999; a 999-character message is stored unchanged.
                    comanda.Parameters.Add("@ErrorMessage", SqlDbType.NVarChar).Value = obj.ErrorMessage.Length<1000?obj.ErrorMessage:(obj.ErrorMessage.Substring(0, 996) + "...");
                    comanda.Parameters.Add("@DocumentGuid", SqlDbType.UniqueIdentifier).Value = obj.DocumentGuid;

                    comanda.ExecuteNonQuery();
                }
                else
                {
                    SqlCeCommand comanda = _conn.CreateCommand();
                    string sql =  string.Format("insert into  ds_documentStatus(documentGuid,createdDate,lastmodifiedDate,fkStatus,iError,ErrorMessage) values(@DocumentGuid,@CreatedDate,@LastmodifiedDate,@Status,@iError,@ErrorMessage)");
                    comanda.CommandText = sql;
                    // createdDate takes the LastmodifiedDate value, so a new row starts with both
                    // dates equal and obj.CreatedDate is not used.
                    comanda.Parameters.Add("@CreatedDate", SqlDbType.DateTime).Value = obj.LastmodifiedDate;
                    comanda.Parameters.Add("@LastmodifiedDate", SqlDbType.DateTime).Value = obj.LastmodifiedDate;
                    comanda.Parameters.Add("@Status", SqlDbType.Int).Value = obj.Status;
                    comanda.Parameters.Add("@iError", SqlDbType.NVarChar).Value = obj.iError;
                    comanda.Parameters.Add("@ErrorMessage", SqlDbType.NVarChar).Value = obj.ErrorMessage;
                    comanda.Parameters.Add("@DocumentGuid", SqlDbType.UniqueIdentifier).Value = obj.DocumentGuid;

                    comanda.ExecuteNonQuery();

                }

            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "GetDocumentStatus"));
                throw;
            }
            finally
            {
                try
                {
                    if (_conn.State != ConnectionState.Closed)
                    {
                        _conn.Close();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "CloseConnectionSQLCE"));
                }
            }
        }

        /// <summary>
        /// Insere o status do documento na tabela ds_documentStatusHistorical para consulta do historico.
        /// </summary>
        /// <param name="obj">Objeto DocumentStatusHistorical</param>
        public void InsertDocumentStatusHistorical(DocumentStatusHistorical obj)
        {
            try
            {
                // Each call adds one new history row; nothing is read first, so repeated calls for
                // the same GUID build up a list of entries.
                _conn.Open(); 
                SqlCeCommand comanda = _conn.CreateCommand();
                string sql = string.Format("insert into  ds_documentStatusHistorical(fkdocumentGuid,createdDate,lastmodifiedDate,fkStatus,iError,ErrorMessage) values(@DocumentGuid,@CreatedDate,@LastmodifiedDate,@Status,@iError,@ErrorMessage)");
                comanda.CommandText = sql;
                // As with the insert above, createdDate takes LastmodifiedDate.
                comanda.Parameters.Add("@CreatedDate", SqlDbType.DateTime).Value = obj.LastmodifiedDate;
                comanda.Parameters.Add("@LastmodifiedDate", SqlDbType.DateTime).Value = obj.LastmodifiedDate;
                comanda.Parameters.Add("@Status", SqlDbType.Int).Value = obj.Status;
                comanda.Parameters.Add("@iError", SqlDbType.NVarChar).Value = obj.iError;
                comanda.Parameters.Add("@ErrorMessage", SqlDbType.NVarChar).Value = obj.ErrorMessage;
                comanda.Parameters.Add("@DocumentGuid", SqlDbType.UniqueIdentifier).Value = obj.DocumentGuid;

                comanda.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "GetDocumentStatus"));
                throw;
            }
            finally
            {
                // Same close handling as the other methods: a close error is logged and swallowed.
                try
                {
                    if (_conn.State != ConnectionState.Closed)
                    {
                        _conn.Close();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(new LogEntry(ex.Message, "ExceptionHandling", 1, 1, TraceEventType.Error, "CloseConnectionSQLCE"));
                }
            }
        }


       
    }
}
