using DBManager.Class;
using DBManager.Exception;
using DBManager.Interface;
using DBManager.Utils;
using SynchronizerLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace DBManager
{
    public class DBManager : IDBManager
    {
        private static object syncCreateOpen = new object();
        private CoreManager db { get { return CoreManager.Instance; } }
        
        public string DataBasePath { get; set; }
        public string Password { get; set; } // if not password, deja vacio
        public int MaxSize { get; set; }
        public bool Encrypt { get; set; } // si se requiere encriptada la DB
        public bool CaseSensitive { get; set; } // si se requiere ser case sensitive
        public string DataBaseName { get; set; } // nombre de la db
        private string Table = TableDefinition.TableName;

        public DBManager() { }

        /// <summary>
        /// Insert new values into the table by default
        /// </summary>
        /// <param name="Fields">UpdateFields by using coma separator, format Field1,Field2,Field3...</param>
        /// <param name="Values">Related values by using coma separator, format Value1,Value2,Value3...</param>
        /// <returns>Returns true if the operation is succesfull.</returns>
        public bool Insert(string Fields, string Values)
        {
            if (!OpenOrCreateDB())
            {
                return false;
            }
            ValidateFields(Fields);
            
            return db.ExecNonQuery("INSERT INTO " + Table + "(" + Fields + ") " + "VALUES (" + Values + ")");
        }

        /// <summary>
        /// Insert new values into the table by default
        /// </summary>
        /// <param name="Fields">UpdateFields by using coma separator, format Field1,Field2,Field3...</param>
        /// <param name="Values">Related values by using coma separator, format Value1,Value2,Value3...</param>
        /// <param name="TableName">table Name</param>
        /// <returns>Returns true if the operation is succesfull.</returns>
        public bool Insert(string Fields, string Values, string TableName)
        {
            if (!OpenOrCreateDB())
            {
                return false;
            }
            ValidateFields(Fields);

            return db.ExecNonQuery("INSERT INTO " + TableName + "(" + Fields + ") " + "VALUES (" + Values + ")");
        }

        /// <summary>
        /// Insert bulk new values into the table by default
        /// </summary>
        /// <param name="Fields">UpdateFields by using coma separator, format Field1,Field2,Field3...</param>
        /// <param name="Values">A list of string values related fields by using coma separator, format Value1,Value2,Value3...</param>
        /// <returns>Returns true if the operation is succesfull.</returns>
        public bool Insert(string Fields, List<string> Values)
        {
            if (!OpenOrCreateDB())
            {
                return false;
            }
            ValidateFields(Fields);

            string query = "INSERT INTO " + Table + "(" + Fields + ") ";

            foreach (var item in Values)
            {
                query += " SELECT " + item + " UNION ALL";
            }

            query = query.Substring(0, query.Length - 9);

            return db.ExecNonQuery(query);
        }

        /// <summary>
        /// Insert bulk new values into the table by default
        /// </summary>
        /// <param name="Fields">UpdateFields by using coma separator, format Field1,Field2,Field3...</param>
        /// <param name="Values">A list of string values related fields by using coma separator, format Value1,Value2,Value3...</param>
        /// /// <returns>Returns true if the operation is succesfull.</returns>
        public bool Insert(string Fields, List<string> Values, string TableName)
        {
            if (!OpenOrCreateDB())
            {
                return false;
            }
            ValidateFields(Fields);

            string query = "INSERT INTO " + TableName + "(" + Fields + ") ";

            foreach (var item in Values)
            {
                query += " SELECT " + item + " UNION ALL";
            }

            query = query.Substring(0, query.Length - 9);

            return db.ExecNonQuery(query);
        }

        /// <summary>
        /// Updates value(s) .
        /// </summary>
        /// <param name="FieldsAndValues">Use a valid dictionary as a Key(field),Value(new value)</param>
        /// <param name="Condition">Condition by example (ConnectionString = 'ConnexionTest').</param>
        /// <returns>Returns true if the operation is succesfull.</returns>
        public bool Update(Dictionary<string, string> FieldsAndValues, string Condition)
        {
            if (!OpenOrCreateDB())
            {
                return false;
            }
            ValidateFields(FieldsAndValues);

            string query = "UPDATE [" + Table + "] SET ";
            int count = 0;
            foreach (var item in FieldsAndValues)
            {
                query += item.Key + "=" + item.Value;
                count++;
                if (count < FieldsAndValues.Count)
                {
                    query += ",";
                }
            }
            query += " WHERE " + Condition;

            return db.ExecNonQuery(query);
        }

        /// <summary>
        /// Updates value(s) .
        /// </summary>
        /// <param name="FieldsAndValues">Use a valid dictionary as a Key(field),Value(new value)</param>
        /// <param name="Condition">Condition by example (ConnectionString = 'ConnexionTest').</param>
        /// <param name="TableName">table Name</param>
        /// <returns>Returns true if the operation is succesfull.</returns>
        public bool Update(Dictionary<string, string> FieldsAndValues, string Condition, string TableName)
        {
            if (!OpenOrCreateDB())
            {
                return false;
            }
            ValidateFields(FieldsAndValues);

            string query = "UPDATE [" + TableName + "] SET ";
            int count = 0;
            foreach (var item in FieldsAndValues)
            {
                query += item.Key + "=" + item.Value;
                count++;
                if (count < FieldsAndValues.Count)
                {
                    query += ",";
                }
            }
            query += " WHERE " + Condition;

            return db.ExecNonQuery(query);
        }

        /// <summary>
        /// Delete values from the table by default
        /// </summary>
        /// <param name="Condition">Set a condition for deletion by example (Field1='Value1').</param>
        /// <returns>Returns true if the operation is succesfull.</returns>
        public bool Delete(string Condition)
        {
            if (!OpenOrCreateDB())
            {
                return false;
            }
            return db.ExecNonQuery("DELETE FROM [" + Table + "] WHERE " + Condition);
        }

        /// <summary>
        /// Delete selected values from the table.
        /// </summary>
        /// <param name="Condition">Set a condition for deletion by example (Field1='Value1').</param>
        /// <param name="TableName">table Name</param>
        /// <returns>Returns true if the operation is succesfull.</returns>
        public bool Delete(string Condition, string TableName)
        {
            if (!OpenOrCreateDB())
            {
                return false;
            }
            return db.ExecNonQuery("DELETE FROM [" + TableName + "] WHERE " + Condition);
        }

        /// <summary>
        /// Execute a custom select query by default
        /// </summary>
        /// <param name="Columns">Define the fields to retrieve in the select (by default the table in use is "Table")</param>
        /// <param name="Conditon">Define a selection condition</param>
        /// <returns>Returns a datatable with results</returns>
        public DataTable Select(string Columns, string Conditon)
        {
            OpenOrCreateDB();
            return db.ExecQueryWithResults("SELECT " + Columns + " FROM [" + Table + "] WHERE " + Conditon);
        }

        /// <summary>
        /// Execute a custom select query
        /// </summary>
        /// <param name="Columns">Define the fields to retrieve in the select (by default the table in use is "Table")</param>
        /// <param name="Conditon">Define a selection condition</param>
        /// <param name="TableName">Name of the table</param>
        /// <returns>Returns a datatable with results</returns>
        public DataTable Select(string Columns, string Conditon, string TableName)
        {
            OpenOrCreateDB();
            return db.ExecQueryWithResults("SELECT " + Columns + " FROM [" + TableName + "] WHERE " + Conditon);
        }

        /// <summary>
        /// check schemas to compares the current DB schema with the template schema.
        /// </summary>
        /// <returns>Returns true if the are the same, false if some schema is different or brand new.</returns>
        public bool CheckSchemas()
        {
            var schema = new ManagementSchema(DataBaseName, DataBasePath, Password);

            return schema.CheckSchema();
        }

        /// <summary>
        /// Updates the schemas to the latest version of the current DB schema with the template schema.
        /// </summary>
        /// <returns>Returns true if the update done.</returns>
        public bool UpdateSchemas()
        {
            var schema = new ManagementSchema(DataBaseName, DataBasePath, Password);

            return schema.UpdateSchema();
        }

        /// <summary>
        /// Open (creates if is needed) a specific Database
        /// </summary>
        /// <returns>Returns true if the operation is succesfull.</returns>
        private bool OpenOrCreateDB()
        {
            lock (syncCreateOpen)
            {

                if (!db.OpenDB(DataBaseName, DataBasePath, Password))
                {
                    db.CreateDB(DataBaseName, DataBasePath, Password, this.Encrypt, this.MaxSize, this.CaseSensitive);
                    TableDefinition.CurrentDB = DataBasePath + DataBaseName;
                }
                var mgr = new ManagementSchema(DataBaseName, DataBasePath, Password);

                foreach (string TableName in Constants.Constants.TABLES)
                {
                    if (!mgr.TableExistanceCheck(TableName))
                    {
                        Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - Error no se encontro la tabla " + TableName);
                        //Si no existe la tabla 
                        if (!mgr.RegenerateTable(TableName))
                        {
                            Logger.LogFatal(GetType().Name, MethodBase.GetCurrentMethod().Name + " - Error en el ejecución del script para la creacion de la tabla " + TableName);
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Validate field schema in the table.
        /// </summary>
        /// <param name="Fields">Fields by using coma separator, format Field1,Field2,Field3...</param>
        private void ValidateFields(string Fields)
        {
            string[] SplitFields = Fields.Split(',');

            for (int i = 0; i < SplitFields.Length; i++)
            {
                string Field = SplitFields[i];
                string ExistingField = TableDefinition.ListFields.Find(item => item.ToUpper() == Field.ToUpper());

                if (ExistingField == "")
                {
                    Logger.LogFatal(GetType().Name, "Field not exist into the table");
                    throw new DBManagerException("Field not exist into the table");
                }
            }
        }

        /// <summary>
        /// Validate field schema in the table.
        /// </summary>
        /// <param name="Fields">Dictionary of fields</param>
        private void ValidateFields(Dictionary<string, string> Fields)
        {
            foreach (KeyValuePair<string, string> updItem in Fields)
            {
                string ExistingField = TableDefinition.ListFields.Find(item => item.ToUpper() == updItem.Key.ToUpper());

                if (ExistingField == "")
                {
                    Logger.LogFatal(GetType().Name, "Field not exist into the table");
                    throw new DBManagerException("Field not exist into the table");
                }
            }
        }
    }
}
