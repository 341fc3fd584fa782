/*
 * Wraps one SQL Server connection and runs text commands and stored procedures on it. Each
 * execution method first calls ConnectDB, which reuses an open connection or opens a new one from
 * ConnectionString. Parameters queued by the AddProcedureParameter overloads go into one shared
 * list. The parameter-aware methods attach that list, and it is emptied after each run, whether
 * the run succeeds or fails. Failures pass through SetErrorDB, which records the error and then
 * throws. Some methods close the connection afterwards, while others leave it open for the next
 * call or for a returned reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Migrador
{
	class DataAcces : IDisposable
	{
		#region Members
		/// <summary>
		/// The connection shared by every method. It is null until ConnectDB first runs, and null
		/// again after DisonnectDB closes it.
		/// </summary>
		private SqlConnection objConnection;
		private string connectionstring;
		private int codeerror;
		private string descriptionerror;
		private string querytext;
		/// <summary>
		/// Created on the first AddProcedureParameter call, so it stays null until then.
		/// CleanProcedureParameterList empties it after each command.
		/// </summary>
		private List<SqlParameter> procparameter;
		/// <summary>
		/// Set by Dispose(bool) so that later Dispose calls do nothing.
		/// </summary>
		private bool disposed;
		#endregion

		#region EP Construtor
		/// <summary>
		/// An empty argument skips the setter and leaves ConnectionString null, so it must be
		/// assigned before the first ConnectDB.
		/// </summary>
		public DataAcces(string ConnectionString = "")
		{
			if (ConnectionString != "")
			{
				this.ConnectionString = ConnectionString;
			}

			codeerror = 0;
			descriptionerror = "";
			querytext = "";
			objConnection = null;
		}
		
		#endregion
		#region EP Properties
		public string ConnectionString
		{
			set
			{
				connectionstring = value;
			}
			get
			{
				return connectionstring;
			}
		}

		public int CodeError
		{
			get
			{
				return codeerror;
			}
		}

		public string DescriptionError
		{
			get
			{
				return descriptionerror;
			}
		}

		/// <summary>
		/// Reports Broken, not Closed, when no connection object exists, such as before the first
		/// ConnectDB or after DisonnectDB.
		/// </summary>
		public ConnectionState StateDB
		{
			get
			{
				if (objConnection != null)
				{
					return objConnection.State;
				}
				else
					return ConnectionState.Broken;
			}
		}

		public string QueryText
		{
			set
			{
				querytext = value;
			}
			get
			{
				return querytext;
			}
		}				
		#endregion

		#region IP EP Methods
		/// <summary>
		/// Stores the full exception text and its HResult for CodeError and DescriptionError, then
		/// throws a new Exception carrying that text. Every catch block that calls this therefore
		/// ends by raising an exception.
		/// </summary>
		private void SetErrorDB(Exception ex)
		{
			this.descriptionerror = ex.ToString();
			this.codeerror = ex.HResult;
			throw new Exception(this.DescriptionError);
		}

		/// <summary>
		/// An open connection is kept as it is. A connection in any other state, including closed
		/// or broken, is replaced by a new SqlConnection built from the current ConnectionString.
		/// </summary>
		public bool ConnectDB()
		{
			try
			{
				if (objConnection != null)
				{
					if (objConnection.State == ConnectionState.Open)
					{
						return true;
					}
				}

				objConnection = new SqlConnection();
				objConnection.ConnectionString = this.ConnectionString;
				objConnection.Open();

				return true;
			}
			catch (Exception ex)
			{
				SetErrorDB(ex);
				return false;
			}
		}

		/// <summary>
		/// Only an open connection is closed, disposed and set to null. If the field is null or the
		/// connection is in another state, the method returns true and leaves the field unchanged.
		/// </summary>
		public bool DisonnectDB()
		{
			try
			{
				if (objConnection != null)
				{
					if (objConnection.State == ConnectionState.Open)
					{
						objConnection.Close();
						objConnection.Dispose();
						objConnection = null;

						return true;
					}
				}

				return true;
			}
			catch (Exception ex)
			{
				SetErrorDB(ex);
				return false;
			}
		}

		#region WithNoProcedure
		/// <summary>
		/// Returns the first column of the last row read, parsed as an int: rows 3 then 7 give 7,
		/// and no rows give 0. A value that does not parse raises FormatException, which reaches
		/// SetErrorDB. Queued parameters are cleared without being attached, and the connection is
		/// closed afterwards.
		/// </summary>
		public int ExecQuery(string sqltext = "")
		{
			try
			{
				ConnectDB();
				int iRetorno = 0;
				
				// QueryText only sets the initial command text, and sqltext overwrites it below,
				// so sqltext is what runs. The same holds in the other methods built this way. A
				// CommandTimeout of 0 removes the time limit.
				using (SqlCommand objCommand = new SqlCommand(this.QueryText, objConnection))
				{
					objCommand.CommandType = CommandType.Text;
					objCommand.CommandTimeout = 0;
					objCommand.CommandText = sqltext;

					SqlDataReader objReader = objCommand.ExecuteReader();

					while (objReader.Read())
					{
						iRetorno = int.Parse(objReader[0].ToString());
					}

					objReader.Close();
					objCommand.Dispose();
					this.CleanProcedureParameterList();
					DisonnectDB();
					return iRetorno;
				}
			}
			catch (Exception ex)
			{
				this.CleanProcedureParameterList();
				SetErrorDB(ex);
				return -1;
			}
		}

		/// <summary>
		/// Collects the first column of every row as a string, in reader order. It then clears the
		/// queued parameters and closes the connection.
		/// </summary>
		public List<string> QueryLog(string sqltext = "")
		{
			try
			{
				List<string> lstRecordset = new List<string>();
				ConnectDB();
				using (SqlCommand objCommand = new SqlCommand(this.QueryText, objConnection))
				{
					objCommand.CommandType = CommandType.Text;
					objCommand.CommandTimeout = 0;
					objCommand.CommandText = sqltext;
					SqlDataReader objReader = objCommand.ExecuteReader();

					while (objReader.Read())
					{
						lstRecordset.Add(objReader[0].ToString());
					}

					this.CleanProcedureParameterList();
					objReader.Close();
					DisonnectDB();
					return lstRecordset;
				}
			}
			catch (Exception ex)
			{
				this.CleanProcedureParameterList();
				SetErrorDB(ex);
				return null;
			}
		}

		/// <summary>
		/// Attaches the queued parameters to the text command, runs it without reading results, and
		/// clears the queue. The connection stays open for the next call.
		/// </summary>
		public void ExecNonQuery(string sqltext = "")
		{
			try
			{
				ConnectDB();
				using (SqlCommand objCommand = new SqlCommand(this.QueryText, objConnection))
				{
					objCommand.CommandType = CommandType.Text;
					objCommand.CommandTimeout = 0;
					objCommand.CommandText = sqltext;
          if (this.procparameter != null)
          {
            if (this.procparameter.Count >= 1)
            {
              foreach(SqlParameter sqlparameter in procparameter)
              {
							objCommand.Parameters.Add(sqlparameter);
							}
            }
          }

					objCommand.ExecuteNonQuery();
					this.CleanProcedureParameterList();
				}
			}
			catch (Exception ex)
			{
				this.CleanProcedureParameterList();
				SetErrorDB(ex);
			}
		}

		/// <summary>
		/// Runs sqltext as a stored procedure with the queued parameters and returns a live reader.
		/// The connection stays open because the reader needs it, so the caller must finish with
		/// the reader before running another command or disconnecting.
		/// </summary>
		public SqlDataReader GetRecordset(string sqltext = "")
		{
			try
			{
				ConnectDB();

				using (SqlCommand objCommand = new SqlCommand(this.QueryText, objConnection))
				{
					objCommand.CommandType = CommandType.StoredProcedure;
					objCommand.CommandTimeout = 0;
					objCommand.CommandText = sqltext;

					if (this.procparameter != null)
					{
            if (procparameter.Count >= 1)
            {
              foreach (SqlParameter parameter in this.procparameter)
              {
							objCommand.Parameters.Add(parameter);
						}
            }
					}

					SqlDataReader objReader = objCommand.ExecuteReader();
					// This empties only the list; the parameters stay attached to the command that
					// produced the reader.
					this.CleanProcedureParameterList();
					
					return objReader;
				}
			}
			catch (Exception ex)
			{
				this.CleanProcedureParameterList();
				SetErrorDB(ex);
				return null;
			}
		}
		/// <summary>
		/// Works like GetRecordset, but runs plain text and neither attaches nor clears the queued
		/// parameters. The returned reader keeps the connection open.
		/// </summary>
		public SqlDataReader GetRecordsetBySelect(string sqltext = "")
		{
			try
			{
				ConnectDB();
				
				using (SqlCommand objCommand = new SqlCommand(this.QueryText, objConnection))
				{
					objCommand.CommandType = CommandType.Text;
					objCommand.CommandTimeout = 0;
					objCommand.CommandText = sqltext;

					SqlDataReader objReader = objCommand.ExecuteReader();
					
					return objReader;
				}
			}
			catch (Exception ex)
			{
				SetErrorDB(ex);
				return null;
			}
		}
		#endregion
		#region WithProcedure
		/// <summary>
		/// Runs the stored procedure with the queued parameters, discards any result rows and
		/// returns true. The connection stays open.
		/// </summary>
		public bool ExecProc(string sqltext = "")
		{
			try
			{
				ConnectDB();
				using (SqlCommand objCommand = new SqlCommand(this.QueryText, objConnection))
				{
					objCommand.CommandType = CommandType.StoredProcedure;
					objCommand.CommandTimeout = 0;
					objCommand.CommandText = sqltext;
					if (this.procparameter != null)
					{
            if (this.procparameter.Count >= 1)
            {
              foreach(SqlParameter sqlparameter in procparameter)
              {
							objCommand.Parameters.Add(sqlparameter);
							}
            }
					}

					objCommand.ExecuteNonQuery();
					this.CleanProcedureParameterList();

					return true;
				}
			}
			catch (Exception ex)
			{
				this.CleanProcedureParameterList();
				SetErrorDB(ex);
				return false;
			}
		}

		/// <summary>
		/// Here sqltext goes into the command constructor as the procedure name. The whole result
		/// set is loaded into a DataTable, so the reader is disposed before returning.
		/// </summary>
		public DataTable ExecProcWithResult(string sqltext)
		{
			DataTable dtRetorno = new DataTable();
			try
			{
				ConnectDB();
				using (SqlCommand objCommand = new SqlCommand(sqltext, objConnection))
				{
					objCommand.CommandType = CommandType.StoredProcedure;
					objCommand.CommandTimeout = 0;
					if (this.procparameter != null)
					{
            if (this.procparameter.Count >= 1)
            {
              foreach(SqlParameter sqlparameter in procparameter)
              {
							objCommand.Parameters.Add(sqlparameter);
						}
					}
          }

          IDataReader dr = objCommand.ExecuteReader();
					dtRetorno.Load(dr);
					dr.Dispose();
          

					// Detaching the parameters lets the same SqlParameter objects be added to
					// another command, because a parameter can belong to only one collection at a
					// time.
					objCommand.Parameters.Clear();
					this.CleanProcedureParameterList();
					return dtRetorno;
				}
			}
			catch (Exception ex)
			{
				this.CleanProcedureParameterList();
				SetErrorDB(ex);
			}
			return dtRetorno;
		}

		/// <summary>
		/// Runs after each execution, whether it succeeds or fails, so parameters meant for one
		/// command do not carry over to the next.
		/// </summary>
		private void CleanProcedureParameterList()
		{
			try
			{
				if (this.procparameter != null)
				{
          if (this.procparameter.Count >= 1)
            this.procparameter.Clear();
        }
			}
			catch (Exception ex)
			{
				SetErrorDB(ex);
			}
		}

		/// <summary>
		/// Each overload builds a SqlParameter from the name and value, which infers the database
		/// type from the .NET value. Parameters are appended in call order, so adding the same name
		/// twice queues two of them.
		/// </summary>
		public void AddProcedureParameter(string ParameterName, int ParameterValue)
		{
			try
			{
				SqlParameter param = new SqlParameter(ParameterName, ParameterValue);
				if (this.procparameter == null)
				{
					this.procparameter = new List<SqlParameter>();
				}

				this.procparameter.Add(param);
				param = null;
			}
			catch (Exception ex)
			{
				SetErrorDB(ex);
			}
		}

		public void AddProcedureParameter(string ParameterName, Guid ParameterValue)
		{
			try
			{
				SqlParameter param = new SqlParameter(ParameterName, ParameterValue);
				if (this.procparameter == null)
				{
					this.procparameter = new List<SqlParameter>();
				}

				this.procparameter.Add(param);
				param = null;
			}
			catch (Exception ex)
			{
				SetErrorDB(ex);
			}
		}

		public void AddProcedureParameter(string ParameterName, double ParameterValue)
		{
			try
			{
				SqlParameter param = new SqlParameter(ParameterName, ParameterValue);
				if (this.procparameter == null)
				{
					this.procparameter = new List<SqlParameter>();
				}

				this.procparameter.Add(param);
				param = null;
			}
			catch (Exception ex)
			{
				SetErrorDB(ex);
			}
		}

		public void AddProcedureParameter(string ParameterName, DateTime ParameterValue)
		{
			try
			{
				SqlParameter param = new SqlParameter(ParameterName, ParameterValue);
				if (this.procparameter == null)
				{
					this.procparameter = new List<SqlParameter>();
				}

				this.procparameter.Add(param);
				param = null;
			}
			catch (Exception ex)
			{
				SetErrorDB(ex);
			}
		}

		public void AddProcedureParameter(string ParameterName, bool ParameterValue)
		{
			try
			{
				SqlParameter param = new SqlParameter(ParameterName, ParameterValue);
				if (this.procparameter == null)
				{
					this.procparameter = new List<SqlParameter>();
				}

				this.procparameter.Add(param);
				param = null;
			}
			catch (Exception ex)
			{
				SetErrorDB(ex);
			}
		}

		public void AddProcedureParameter(string ParameterName, string ParameterValue)
		{
			try
			{
				SqlParameter param = new SqlParameter(ParameterName, ParameterValue);
				if (this.procparameter == null)
				{
					this.procparameter = new List<SqlParameter>();
				}

				this.procparameter.Add(param);
				param = null;
			}
			catch (Exception ex)
			{
				SetErrorDB(ex);
			}
		}
		#endregion
		#endregion
		#region IDisposable
		public void Dispose()
		{
			Dispose(true);
			// Suppress finalization.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// When disposing is true, an existing connection goes through DisonnectDB and the field is
		/// set to null. The disposed flag makes any later call return at once.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposed) return;
			if (disposing)
			{
				if (objConnection != null)
				{
					this.DisonnectDB();
				}

				objConnection = null;
			}
			disposed = true;
		}
		#endregion
	}
}
