/*
 * Compares a database's tables and columns, as read from INFORMATION_SCHEMA, with three table
 * definitions built in code, and rebuilds the tables when they differ. CheckSchema reads both
 * definitions, compares them through their serialized text and logs every difference it finds.
 * UpdateSchema first clears leftover backup tables. Then, for each name in Constants.TABLES, it
 * copies the table to "<name>Bak", drops the original, recreates it from the TableDefinition
 * script and copies the rows back with type conversions where allowed. It ends by running
 * CheckSchema again. All SQL goes through the CoreManager singleton, which both public methods
 * open first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBManager.Exception;
using DBManager.Utils;
using SyncCommon.Util;
using SynchronizerLog;

namespace DBManager.Class
{
    /// <summary>
    /// Stores only the connection arguments. Every database action is sent to CoreManager.Instance,
    /// so this class works on whatever database that singleton has open after the last OpenDB call.
    /// </summary>
    public class ManagementSchema
    {
        /// <summary>
        /// The three connection arguments are passed unchanged to every CoreManager.OpenDB call: in
        /// OpenDB, GetSDFSchema, and indirectly through ImportData and AvailableFields.
        /// </summary>
        string _mDataBaseName = "";
        string _mDataBasePath = "";
        string _mPassword = "";

        /// <summary>
        /// Path and password default to empty strings, and those empty values are forwarded as they
        /// are to CoreManager.OpenDB.
        /// </summary>
        public ManagementSchema(string DataBaseName, string DataBasePath = "", string Password = "")
        {
            _mDataBaseName = DataBaseName;
            _mDataBasePath = DataBasePath;
            _mPassword = Password;
        }

        /// <summary>
        /// Returns true when the database matches the built-in definition or when Sync.sdf is
        /// absent. Returns false after logging the differences. Throws DBManagerException when the
        /// database cannot be opened.
        /// </summary>
        public bool CheckSchema()
        {
            // The result codes are 1 (opened), 2 (open failed) and 3 (no Sync.sdf next to the
            // executing assembly).
            int OpenResult = OpenDB(_mDataBaseName, _mDataBasePath, _mPassword);

            if (OpenResult == 2)
            {
                string ResultMessage = "No se pudo abrir la base de datos para actualizar la estructura";
                Logger.LogFatal(this.GetType().Name, ResultMessage, null);
                throw new DBManagerException(ResultMessage);
            }

            // A missing database file counts as a passing check, so callers never see false just
            // because the file is absent.
            if (OpenResult == 3)
            {
                return true;
            }

            Logger.LogInfo("Start Check Schema");

            // The live definition lists every non-view table, so a leftover "<name>Bak" table or
            // any unexpected table makes the two definitions differ.
            SchemaDef SDF = GetSDFSchema(_mDataBaseName, _mDataBasePath, _mPassword);
            SchemaDef BinaryDef = GetVersionSchema();

            var BinaryJSON = JsonUtil.serializeObject(BinaryDef);
            var SDFJSON = JsonUtil.serializeObject(SDF);

            // Tables and columns are compared only through the text the serializer produces. Every
            // property of every column takes part, and so does the order in which tables and
            // columns are listed.
            if (BinaryJSON == SDFJSON)
            {
                return true;
            }
            else
            {
                // Called only on a mismatch. It reports the specific differences, while the return
                // value only says whether any exist.
                WriteDifToLog(SDF, BinaryDef);
                return false;
            }
        }

        /// <summary>
        /// Rebuilds each table named in Constants.TABLES and returns the result of a fresh
        /// CheckSchema. Any failed step logs a fatal message and throws, and tables already
        /// processed in the loop stay rebuilt. A missing Sync.sdf returns true without changing
        /// anything.
        /// </summary>
        public bool UpdateSchema()
        {
            int OpenResult = OpenDB(_mDataBaseName, _mDataBasePath, _mPassword);

            if (OpenResult == 2)
            {
                string ResultMessage = "No se pudo abrir la base de datos para actualizar la estructura";
                Logger.LogFatal(this.GetType().Name, ResultMessage, null);
                throw new DBManagerException(ResultMessage);
            }

            if(OpenResult == 3)
            {
                return true;
            }
            
            // Leftover "<name>Bak" tables from an earlier run must go first when the original table
            // still holds rows. BackupTable issues a plain CREATE TABLE, which fails if a table of that
            // name already exists. A leftover whose original is missing or empty is kept and imported
            // later.
            CheckSyncBak();

            // The five steps for one table must run in this order. The Bak copy has to exist
            // before the original is dropped, and the new table has to exist before rows are
            // imported into it. If a step fails mid-way, a "<name>Bak" table may be left behind
            // for CheckSyncBak to handle on the next run.
            foreach(var Tabla in Constants.Constants.TABLES)
            {
                // Returns true without creating anything when the original table is missing. In
                // that case a leftover Bak table kept by CheckSyncBak remains the import source.
                if (!BackupTable(Tabla, Tabla + "Bak"))
                {
                    string ResultMessage = "No se pudo respaldar la tabla " + Tabla;
                    Logger.LogFatal(this.GetType().Name, ResultMessage, null);
                    throw new DBManagerException(ResultMessage);
                }
                                
                // Logged once for every table processed, not once per update.
                Logger.LogInfo("Start Update Schema");

                // DestroyTable treats a table that is already missing as success.
                if (!DestroyTable(Tabla))
                {
                    string ResultMessage = "No se pudo eliminar la tabla " + Tabla;
                    Logger.LogFatal(this.GetType().Name, ResultMessage, null);
                    throw new DBManagerException(ResultMessage);
                }

                // Only the three names handled in RegenerateTable's switch can succeed. Any other
                // name in Constants.TABLES makes this step throw.
                if (!RegenerateTable(Tabla))
                {
                    string ResultMessage = "No se pudo generar la tabla " + Tabla + " con la nueva definición";
                    Logger.LogFatal(this.GetType().Name, ResultMessage, null);
                    throw new DBManagerException(ResultMessage);
                }

                // Returns true when no Bak table exists, for example when the original was missing
                // and nothing was backed up.
                if (!ImportData(Tabla + "Bak", Tabla))
                {
                    string ResultMessage = "No se pudo transferir la información de la tabla " + Tabla + "Bak a la tabla " + Tabla;
                    Logger.LogFatal(this.GetType().Name, ResultMessage, null);
                    throw new DBManagerException(ResultMessage);
                }

                // Removing the Bak table here lets the next run's BackupTable issue its CREATE
                // TABLE without colliding with it.
                if (!DestroyTable(Tabla + "Bak"))
                {
                    string ResultMessage = "No se pudo eliminar la tabla " + Tabla + "Bak";
                    Logger.LogFatal(this.GetType().Name, ResultMessage, null);
                    throw new DBManagerException(ResultMessage);
                }
            }            

            // The scripts in TableDefinition must produce exactly the columns listed in
            // GetVersionSchema, as INFORMATION_SCHEMA reports them. Otherwise this returns false
            // even after a successful rebuild.
            return CheckSchema();
        }

        /// <summary>
        /// Checks for the file, then opens. Returns 3 when Sync.sdf is missing, 1 when
        /// CoreManager.OpenDB succeeds and 2 when it fails.
        /// </summary>
        private int OpenDB(string DataBaseName, string DataBasePath = "", string Password = "")
        {
            CoreManager _CoreManager = CoreManager.Instance;

            string concur_db_path = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string direcotrioBase = System.IO.Path.GetDirectoryName(concur_db_path);
            // The existence check always looks for Sync.sdf in the directory of the executing
            // assembly, whatever DataBaseName and DataBasePath say.
            string sdf = direcotrioBase + "\\Sync.sdf";

            bool Existefile = System.IO.File.Exists(sdf);
            if (!Existefile) // verificamos si la base de datos existe
            {
                Logger.LogFatal(this.GetType().Name, "OpenDB Management: " + System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\Sync.sdf", null);
                // Logged at fatal level even though the callers treat this case as success.
                return 3;
            }

            // The connection stays open on CoreManager.Instance for the later queries made by this
            // class.
            if (_CoreManager.OpenDB(DataBaseName, DataBasePath, Password))
            {
                return 1;
            }
            else
            {
                return 2;
            }
        }

        /// <summary>
        /// Builds the live definition. It lists one Table per non-view table, each holding its
        /// columns in ORDINAL_POSITION order and stored as the same strings used by the built-in
        /// definitions.
        /// </summary>
        private SchemaDef GetSDFSchema(string DataBaseName, string DataBasePath = "", string Password = "")
        {
            SchemaDef SchemaDefinition = new SchemaDef();
            CoreManager _CoreManager = CoreManager.Instance;

            // Opens again rather than relying on an earlier OpenDB. Unlike OpenDB, a failure here
            // always throws.
            if (!_CoreManager.OpenDB(DataBaseName, DataBasePath, Password))
            {
                throw new DBManagerException("No se pudo abrir la base de datos para extraer la información del esquema");
            }

            // No ORDER BY is given, so tables come back in whatever order the engine returns them.
            DataTable TablesDef = _CoreManager.ExecQueryWithResults("SELECT table_name from information_schema.tables where TABLE_TYPE <> 'VIEW'");

            List<Table> Tables = new List<Table>();

            foreach (DataRow TablesDefRow in TablesDef.Rows)
            {
                Table Table = new Table
                {
                    TableName = TablesDefRow[0].ToString()
                };
                Tables.Add(Table);
            }

            SchemaDefinition.Tables = Tables;

            foreach (Table Table in SchemaDefinition.Tables)
            {
                // KEY_COLUMN_USAGE is joined on column and table name without filtering on the
                // constraint type, so any key constraint listed for a column marks it. Maximum
                // length is forced to null for ntext, so ntext, int, bit and datetime columns all
                // end up with an empty Length. The table name has its quotes doubled before being
                // placed in the literal.
                DataTable ColumnsDef = _CoreManager.ExecQueryWithResults("SELECT COLS.COLUMN_NAME,COLS.ORDINAL_POSITION,COALESCE(PKS.CONSTRAINT_NAME, '') AS CONSTRAINT_NAME,COLS.DATA_TYPE,CASE COLS.DATA_TYPE WHEN 'ntext' THEN null ELSE COLS.CHARACTER_MAXIMUM_LENGTH end as CHARACTER_MAXIMUM_LENGTH,COLS.IS_NULLABLE,COLS.COLUMN_DEFAULT FROM INFORMATION_SCHEMA.COLUMNS AS COLS LEFT JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE AS PKS ON PKS.COLUMN_NAME = COLS.COLUMN_NAME AND PKS.TABLE_NAME = COLS.TABLE_NAME WHERE COLS.TABLE_NAME = '" + Table.TableName.Replace("'", "''") + "' ORDER BY COLS.ORDINAL_POSITION");
                List<Column> Columns = new List<Column>();

                foreach (DataRow ColumnDefRow in ColumnsDef.Rows)
                {
                    // A null read from the DataRow becomes "" through ToString. For example,
                    // nvarchar(36) gives Length "36", an int column gives Length "", and a column
                    // with no default gives DefaultValue "", matching the built-in values.
                    Column Column = new Column
                    {
                        ColumnName = ColumnDefRow[0].ToString(),
                        ColumnPosition = int.Parse(ColumnDefRow[1].ToString()),
                        IsPk = ColumnDefRow[2].ToString() != "" ? "YES" : "NO",
                        DataType = ColumnDefRow[3].ToString(),
                        Length = ColumnDefRow[4].ToString(),
                        AllowNulls = ColumnDefRow[5].ToString(),
                        DefaultValue = ColumnDefRow[6].ToString()
                    };

                    Columns.Add(Column);
                }

                Table.Columns = Columns;
            }

            return SchemaDefinition;
        }

        /// <summary>
        /// Logs differences at info level in two passes. The first reports expected tables missing
        /// from the database. The second walks the database tables, reporting extra tables,
        /// expected columns that are missing, extra columns, and the first mismatching property of
        /// each matched column.
        /// </summary>
        private void WriteDifToLog(SchemaDef SDF, SchemaDef BinaryDef)
        {
            bool TableFound = false;
            bool ColumnFound = false;

            // TableFound is reset after each expected table so one match does not carry over to
            // the next name.
            foreach (Table BTable in BinaryDef.Tables)
            {
                foreach (Table STable in SDF.Tables)
                {
                    if(BTable.TableName == STable.TableName)
                    {
                        TableFound = true;
                        break;
                    }
                }

                if (!TableFound)
                {
                    Logger.LogInfo(this.GetType().Name, "La tabla " + BTable.TableName + " falta en el modelo de base de datos");
                    
                }
                TableFound = false;
            }
            TableFound = false;
            // Only database tables that have an expected counterpart get their columns compared.
            // Unmatched ones get only the "sobra" (extra) message below.
            foreach (Table STable in SDF.Tables)
            {
                foreach (Table BTable in BinaryDef.Tables)
                {
                    if (STable.TableName == BTable.TableName)
                    {
                        TableFound = true;

                        // Reports columns that the built-in definition expects but the database
                        // table lacks.
                        foreach (Column BColumn in BTable.Columns)
                        {
                            foreach (Column SColumn in STable.Columns)
                            {
                                if(SColumn.ColumnName == BColumn.ColumnName)
                                {
                                    ColumnFound = true;
                                    break;
                                }
                            }

                            if (!ColumnFound)
                            {
                                Logger.LogInfo(this.GetType().Name, "La columna " + BColumn.ColumnName + " de la tabla " + BTable.TableName + " no existe en el modelo de base de datos");
                            }
                            ColumnFound = false;
                        }
                        ColumnFound = false;

                        // For each database column, the properties are checked in this order:
                        // position, data type, key flag, length, nullability, default. The break
                        // after a mismatch leaves the inner loop, so only the first difference per
                        // column is logged. A column differing in type and length reports only the
                        // type.
                        foreach (Column SColumn in STable.Columns)
                        {
                            foreach (Column BColumn in BTable.Columns)
                            {
                                if (SColumn.ColumnName == BColumn.ColumnName)
                                {
                                    ColumnFound = true;
                                    if(SColumn.ColumnPosition != BColumn.ColumnPosition)
                                    {
                                        Logger.LogInfo(this.GetType().Name, "La columna " + SColumn.ColumnName + " de la tabla " + STable.TableName + " tiene una posición incorrecta posición de la columna: " + SColumn.ColumnPosition + ". Posición correcta: " + BColumn.ColumnPosition);
                                        break;
                                    }

                                    if (SColumn.DataType != BColumn.DataType)
                                    {
                                        Logger.LogInfo(this.GetType().Name, "La columna " + SColumn.ColumnName + " de la tabla " + STable.TableName + " tiene un tipo de dato incorrecto tipo de dato de la base: " + SColumn.DataType + ". Posición correcta: " + BColumn.DataType);
                                        break;
                                    }

                                    if (SColumn.IsPk != BColumn.IsPk)
                                    {
                                        Logger.LogInfo(this.GetType().Name, "La columna " + SColumn.ColumnName + " de la tabla " + STable.TableName + " error de llave incorrecta IsPrimaryKey: " + SColumn.IsPk);
                                        break;
                                    }

                                    // Length is ignored for ntext columns on the database side,
                                    // since GetSDFSchema always reports an empty length for them.
                                    if (SColumn.Length != BColumn.Length && SColumn.DataType != "ntext")
                                    {
                                        Logger.LogInfo(this.GetType().Name, "La columna " + SColumn.ColumnName + " de la tabla " + STable.TableName + " tiene una longitud incorrecta : " + SColumn.Length + ". Longitud correcta: " + BColumn.Length);
                                        break;
                                    }

                                    if (SColumn.AllowNulls != BColumn.AllowNulls)
                                    {
                                        Logger.LogInfo(this.GetType().Name, "La columna " + SColumn.ColumnName + " de la tabla " + STable.TableName + " tiene configuración de aceptar nulos incorrecta Acepta Nulos: " + SColumn.AllowNulls + ". Configuración correcta Acepta Nulos: " + BColumn.AllowNulls);
                                        break;
                                    }

                                    if(SColumn.DefaultValue != BColumn.DefaultValue)
                                    {
                                        Logger.LogInfo(this.GetType().Name, "La columna " + SColumn.ColumnName + " de la tabla " + STable.TableName + " tiene configuración de valor por defecto incorrecta Valor por defecto : " + SColumn.DefaultValue + ". Configuración correcta Valor por Defecto: " + BColumn.DefaultValue);
                                        break;
                                    }
                                    
                                }                                
                            }

                            // ColumnFound stays true after a mismatch break, so a mismatched
                            // column is never also reported as extra.
                            if (!ColumnFound)
                            {
                                Logger.LogInfo(this.GetType().Name, "La columna " + SColumn.ColumnName + " de la tabla " + STable.TableName + " sobra en el modelo de base de datos");
                            }
                            ColumnFound = false;
                        }
                    }
                }

                if (!TableFound)
                {
                    Logger.LogInfo(this.GetType().Name, "La tabla " + STable.TableName + " sobra en el modelo de base de datos");
                }
                TableFound = false;
            }
        }

        /// <summary>
        /// Builds the expected definition from the three built-in tables, in the order
        /// AutomatedDownloadCompanies, ScheduledRequests, Synchronizer. This list is what
        /// CheckSchema compares against and what AvailableFields uses as the import target.
        /// </summary>
        private SchemaDef GetVersionSchema()
        {
            SchemaDef Def = new SchemaDef();

            List<Table> Tables = new List<Table>();

            Tables.Add(GetAutomatedDownloadCompaniesDef());
            Tables.Add(GetScheduledRequestsDef());
            Tables.Add(GetSyncrhonizerDef());

            Def.Tables = Tables;

            return Def;
        }

        /// <summary>
        /// Positions must run 1..n in list order, and DefaultValue holds the default text as the
        /// database reports it ("0", "''"). Length is "" for every type except nvarchar.
        /// </summary>
        private Table GetSyncrhonizerDef()
        {
            List<Column> Columns = new List<Column>(){
                new Column() { ColumnName= "GuidProcess",  ColumnPosition = 1, DataType = "nvarchar",  Length="36",   AllowNulls = "NO",  DefaultValue = "", IsPk = "YES"},
                new Column() { ColumnName= "IdOperation",  ColumnPosition = 2, DataType = "nvarchar",  Length="36",   AllowNulls = "YES",  DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName= "RFC",  ColumnPosition = 3, DataType = "nvarchar",  Length="13",   AllowNulls = "YES",  DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName= "CloudUser",  ColumnPosition = 4, DataType = "nvarchar",  Length="255",   AllowNulls = "YES",  DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName= "CloudPass",  ColumnPosition = 5, DataType = "nvarchar",  Length="255",   AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName= "CloudToken",  ColumnPosition = 6, DataType = "ntext",  Length="",  AllowNulls = "NO",  DefaultValue = "''", IsPk = "NO"},
                new Column() { ColumnName= "GuidDSL",  ColumnPosition = 7, DataType = "nvarchar",  Length="36",   AllowNulls = "YES",  DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName= "BusyFlag",  ColumnPosition = 8, DataType = "bit",  Length="",   AllowNulls = "NO",  DefaultValue = "0", IsPk = "NO"},
                new Column() { ColumnName= "CancelledFlag",  ColumnPosition = 9, DataType = "bit",  Length="",   AllowNulls = "NO",  DefaultValue = "0", IsPk = "NO"},
                new Column() { ColumnName= "CurrentProcess",  ColumnPosition = 10, DataType = "int",  Length="",   AllowNulls = "NO",  DefaultValue = "0", IsPk = "NO"},
                new Column() { ColumnName= "DoneFlag",  ColumnPosition = 11, DataType = "bit",  Length="",   AllowNulls = "NO",  DefaultValue = "0", IsPk = "NO"},
                new Column() { ColumnName= "DeleteReadyFlag",  ColumnPosition = 12, DataType = "bit",  Length="",   AllowNulls = "NO",  DefaultValue = "0", IsPk = "NO"},
                new Column() { ColumnName= "CreationDate",  ColumnPosition = 13, DataType = "datetime",  Length="",   AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName= "ErrorCode",  ColumnPosition = 14, DataType = "int",  Length="",   AllowNulls = "YES",  DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName= "ErrorDescription",  ColumnPosition = 15, DataType = "ntext",  Length="",  AllowNulls = "NO", DefaultValue = "''", IsPk = "NO"},
                new Column() { ColumnName= "RequestType",  ColumnPosition = 16, DataType = "nvarchar",  Length="15",   AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName= "DocumentStatus",  ColumnPosition = 17, DataType = "nvarchar",  Length="15",   AllowNulls = "YES",  DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName= "DocumentValidate",  ColumnPosition = 18, DataType = "bit",  Length="",   AllowNulls = "NO",  DefaultValue = "0", IsPk = "NO"},
                new Column() { ColumnName= "InstanceId",  ColumnPosition = 19, DataType = "nvarchar",  Length="36",   AllowNulls = "YES",  DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName= "LicToken",  ColumnPosition = 20, DataType = "ntext",  Length="",  AllowNulls = "NO",  DefaultValue = "''", IsPk = "NO"},
                new Column() { ColumnName= "ErrorDetail",  ColumnPosition = 21, DataType = "nvarchar",  Length="255",   AllowNulls = "YES",  DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName= "Tries",  ColumnPosition = 22, DataType = "int",  Length="",   AllowNulls = "NO",  DefaultValue = "0", IsPk = "NO"}
            };

            Table Table = new Table()
            {
                TableName = "Synchronizer",
                Columns = Columns
            };

            return Table;
        }

        /// <summary>
        /// Expected definition of AutomatedDownloadCompanies. Several NOT NULL columns here have no
        /// default, so an import that skips one of them makes the INSERT fail.
        /// </summary>
        private Table GetAutomatedDownloadCompaniesDef()
        {
            List<Column> Columns = new List<Column>(){
                new Column() { ColumnName = "GuidDSL", ColumnPosition = 1, DataType = "nvarchar", Length = "36",  AllowNulls = "NO",  DefaultValue = "", IsPk = "YES"},
                new Column() { ColumnName = "RFC", ColumnPosition = 2, DataType = "nvarchar", Length = "15",  AllowNulls = "NO", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "TimeStamp", ColumnPosition = 3, DataType = "datetime", Length = "",  AllowNulls = "NO", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "Periodicity", ColumnPosition = 4, DataType = "int", Length = "",  AllowNulls = "NO", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "LastRequestDate", ColumnPosition = 5, DataType = "datetime", Length = "",  AllowNulls = "NO", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "ActiveFlag", ColumnPosition = 6, DataType = "bit", Length = "",  AllowNulls = "NO", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "InstanceId", ColumnPosition = 7, DataType = "nvarchar", Length = "36", AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "RefreshToken", ColumnPosition = 8, DataType = "ntext", Length = "", AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "AccessToken", ColumnPosition = 9, DataType = "ntext", Length = "",  AllowNulls = "NO", DefaultValue = "''", IsPk = "NO"},
                new Column() { ColumnName = "LicToken", ColumnPosition = 10, DataType = "ntext", Length = "",  AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "ClientId", ColumnPosition = 11, DataType = "ntext", Length = "",  AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "ClientSecret", ColumnPosition = 12, DataType = "ntext", Length = "",  AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "ServiceId", ColumnPosition = 13, DataType = "ntext", Length = "",  AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "GrantType", ColumnPosition = 14, DataType = "ntext", Length = "",  AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "Scope", ColumnPosition = 15, DataType = "ntext", Length = "",  AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "RedirectUri", ColumnPosition = 16, DataType = "ntext", Length = "",  AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "Certificate", ColumnPosition = 17, DataType = "ntext", Length = "",  AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "CertificateKey", ColumnPosition = 18, DataType = "ntext", Length = "", AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "CertificatePassword", ColumnPosition = 19, DataType = "ntext", Length = "", AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "ApplicationId", ColumnPosition = 20, DataType = "nvarchar", Length = "36",  AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "RequestType", ColumnPosition = 21, DataType = "nvarchar", Length = "15",  AllowNulls = "YES", DefaultValue = "", IsPk = "NO"}
            };

            Table Table = new Table()
            {
                TableName = "AutomatedDownloadCompanies",
                Columns = Columns
            };

            return Table;
        }

        /// <summary>
        /// Expected definition of ScheduledRequests. NumberDocuments defaults to -1, while the
        /// other NOT NULL int and bit columns default to 0.
        /// </summary>
        private Table GetScheduledRequestsDef()
        {
            List<Column> Columns = new List<Column>()
            {
                new Column() { ColumnName = "GuidProcess", ColumnPosition = 1, DataType = "nvarchar", Length = "36",  AllowNulls = "NO",  DefaultValue = "", IsPk = "YES"},
                new Column() { ColumnName = "GuidDSL", ColumnPosition = 2, DataType = "nvarchar", Length = "36",  AllowNulls = "NO", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "IdOperation", ColumnPosition = 3, DataType = "nvarchar", Length = "36",  AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "GuidProcessDownload", ColumnPosition = 4, DataType = "nvarchar", Length = "36",  AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "TimeStamp", ColumnPosition = 5, DataType = "datetime", Length = "",  AllowNulls = "NO", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "CurrentProcess", ColumnPosition = 6, DataType = "int", Length = "",  AllowNulls = "NO", DefaultValue = "0", IsPk = "NO"},
                new Column() { ColumnName = "SeenFlag", ColumnPosition = 7, DataType = "bit", Length = "",  AllowNulls = "NO", DefaultValue = "0", IsPk = "NO"},
                new Column() { ColumnName = "BusyFlag", ColumnPosition = 8, DataType = "bit", Length = "",  AllowNulls = "NO", DefaultValue = "0", IsPk = "NO"},
                new Column() { ColumnName = "DeleteReadyFlag", ColumnPosition = 9, DataType = "bit", Length = "",  AllowNulls = "NO", DefaultValue = "0", IsPk = "NO"},
                new Column() { ColumnName = "CancelledFlag", ColumnPosition = 10, DataType = "bit", Length = "",  AllowNulls = "NO", DefaultValue = "0", IsPk = "NO"},
                new Column() { ColumnName = "DocumentsToDownload", ColumnPosition = 11, DataType = "int", Length = "",  AllowNulls = "NO", DefaultValue = "0", IsPk = "NO"},
                new Column() { ColumnName = "Tries", ColumnPosition = 12, DataType = "int", Length = "",  AllowNulls = "NO", DefaultValue = "0", IsPk = "NO"},
                new Column() { ColumnName = "CountDown", ColumnPosition = 13, DataType = "int", Length = "",  AllowNulls = "NO", DefaultValue = "0", IsPk = "NO"},
                new Column() { ColumnName = "ErrorCode", ColumnPosition = 14, DataType = "int", Length = "",  AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "ErrorDescription", ColumnPosition = 15, DataType = "ntext", Length = "", AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "ErrorDetail", ColumnPosition = 16, DataType = "nvarchar", Length = "255" , AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "RequestBeginDate", ColumnPosition = 17, DataType = "datetime", Length = "",  AllowNulls = "NO", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "RequestEndDate", ColumnPosition = 18, DataType = "datetime", Length = "",  AllowNulls = "NO", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "RequestStatus", ColumnPosition = 19, DataType = "nvarchar", Length = "15",  AllowNulls = "NO", DefaultValue = "''", IsPk = "NO"},
                new Column() { ColumnName = "RequestType", ColumnPosition = 20, DataType = "nvarchar", Length = "15",  AllowNulls = "NO", DefaultValue = "''", IsPk = "NO"},
                new Column() { ColumnName = "DownloadType", ColumnPosition = 21, DataType = "nvarchar", Length = "15",  AllowNulls = "NO", DefaultValue = "''", IsPk = "NO"},
                new Column() { ColumnName = "DoneFlag", ColumnPosition = 22, DataType = "bit", Length = "",  AllowNulls = "NO", DefaultValue = "0", IsPk = "NO"},
                new Column() { ColumnName = "StatusId", ColumnPosition = 23, DataType = "int", Length = "",  AllowNulls = "YES", DefaultValue = "", IsPk = "NO"},
                new Column() { ColumnName = "NumberDocuments", ColumnPosition = 24, DataType = "int", Length = "",  AllowNulls = "NO", DefaultValue = "-1", IsPk = "NO"}
            };

            Table Table = new Table()
            {
                TableName = "ScheduledRequests",
                Columns = Columns
            };

            return Table;
        }

        /// <summary>
        /// Copies SourceTbl into a new table NewTbl built from the source's current live columns,
        /// then copies all rows. Returns false if either statement fails.
        /// </summary>
        private bool BackupTable(string SourceTbl, string NewTbl)
        {
            string Script = GetTableScript(SourceTbl, NewTbl);
            CoreManager _CoreManager = CoreManager.Instance;

            // An empty script means SourceTbl was not found in the live definition, so there is
            // nothing to back up.
            if(string.IsNullOrEmpty(Script))
            {
                return true;
            }

            if (!_CoreManager.ExecNonQuery(Script))
            {
                return false;
            }
            
            // SELECT * works here because NewTbl was just created from the same column list, in
            // the same ORDINAL_POSITION order.
            return _CoreManager.ExecNonQuery("INSERT INTO [" + NewTbl + "] SELECT * FROM [" + SourceTbl + "]");
        }

        /// <summary>
        /// Copies rows from the backup SourceTbl into the rebuilt NewTbl. Columns marked 3 by
        /// AvailableFields are left out, so they take the new table's default, or NULL.
        /// </summary>
        private bool ImportData(string SourceTbl, string NewTbl)
        {
            // No backup table means nothing to import, and that counts as success.
            if(!TableExistanceCheck(SourceTbl))
            {
                return true;
            }

            string Script = "INSERT INTO [" + NewTbl + "] (";
            string strFields = "";

            // The live definition is read only to confirm that SourceTbl exists. The column work
            // is done by AvailableFields.
            SchemaDef SchemaDefinition = GetSDFSchema(_mDataBaseName, _mDataBasePath, _mPassword);

            foreach (Table Table in SchemaDefinition.Tables)
            {
                if (Table.TableName == SourceTbl)
                {
                    // Columns are returned in the expected order of NewTbl, so the INSERT list
                    // built here and the SELECT list from ConverstionFields line up position by
                    // position.
                    List<ColumnsImport> ColumsAvailable = AvailableFields(SourceTbl, NewTbl);

                    foreach (ColumnsImport Column in ColumsAvailable)
                    {
                        // Status 1 (same type and length) and status 2 (convertible) columns are
                        // inserted. Status 3 columns are skipped.
                        if (Column.Status != 3)
                        {
                            strFields += Column.ColumnName + ",";
                        }                        
                    }

                    // Drops the trailing comma. If every column were status 3, strFields would be
                    // empty and Substring(0, -1) would throw ArgumentOutOfRangeException.
                    strFields = strFields.Substring(0, strFields.Length - 1);
                    
                    Script += strFields + ") SELECT " + ConverstionFields(ColumsAvailable) + " FROM [" + SourceTbl + "]";
                }
            }

            // If the loop never matched, Script is still the bare "INSERT INTO [..] (" prefix and
            // the statement fails.
            return CoreManager.Instance.ExecNonQuery(Script);
        }

        /// <summary>
        /// Classifies each expected column of NewTbl against the live columns of SourceTbl. Status
        /// 1 means unchanged, 2 means the type or length changed along an allowed path, and 3 means
        /// the column is missing from the source or the change is not allowed.
        /// </summary>
        private List<ColumnsImport> AvailableFields(string SourceTbl, string NewTbl)
        {
            bool FindColumn = false;
            List<ColumnsImport> ColumnsImport = new List<ColumnsImport>();

            SchemaDef SDFSchema = GetSDFSchema(_mDataBaseName, _mDataBasePath, _mPassword);
            SchemaDef BinaryDef = GetVersionSchema();

            List<Column> SDFDefColums = new List<Column>();
            List<Column> BinaryDefColums = new List<Column>();

            // If SourceTbl is absent, the live column list stays empty and every column ends with
            // status 3.
            foreach (Table Table in SDFSchema.Tables)
            {
                if (Table.TableName == SourceTbl)
                {
                    SDFDefColums = Table.Columns;
                    break;
                }
            }

            // If NewTbl is not one of the built-in tables, the result is empty.
            foreach (Table Table in BinaryDef.Tables)
            {
                if (Table.TableName == NewTbl)
                {
                    BinaryDefColums = Table.Columns;
                    break;
                }
            }

            foreach (var BinaryDefColumn in BinaryDefColums)
            {
                // Starts from the expected column with status 1. NewDataType and NewLength are
                // filled only when the live type or length differs.
                ColumnsImport ColumnImport = new ColumnsImport() {
                    ColumnName = BinaryDefColumn.ColumnName,
                    Status = 1,
                    AllowNulls = BinaryDefColumn.AllowNulls,
                    ColumnPosition = BinaryDefColumn.ColumnPosition,
                    DataType = BinaryDefColumn.DataType,
                    DefaultValue = BinaryDefColumn.DefaultValue,
                    IsPk = BinaryDefColumn.IsPk,
                    Length = BinaryDefColumn.Length,
                    NewDataType = "",
                    NewLength = "" };

                foreach (var SDFColumn in SDFDefColums)
                {
                    if (SDFColumn.ColumnName == BinaryDefColumn.ColumnName)
                    {
                        FindColumn = true;

                        if (SDFColumn.DataType != BinaryDefColumn.DataType)
                        {
                            // DataType is switched to the live (old) type, while NewDataType and
                            // NewLength hold the target. ConverstionFields relies on that split.
                            ColumnImport.DataType = SDFColumn.DataType;
                            ColumnImport.Status = 3;
                            ColumnImport.NewDataType = BinaryDefColumn.DataType;
                            ColumnImport.NewLength = BinaryDefColumn.Length;
                        }
                        
                        // Also catches pure length changes. For example, RFC stored as
                        // nvarchar(13) against an expected nvarchar(15) becomes status 3, with
                        // DataType "nvarchar", NewDataType "nvarchar" and NewLength "15".
                        if (SDFColumn.Length != BinaryDefColumn.Length)
                        {
                            ColumnImport.DataType = SDFColumn.DataType;
                            ColumnImport.Status = 3;
                            ColumnImport.NewDataType = BinaryDefColumn.DataType;
                            ColumnImport.NewLength = BinaryDefColumn.Length;
                        }

                        // Promotes status 3 to 2 for the allowed pairs (old → new): nvarchar,
                        // ntext or int or datetime or bit → nvarchar or ntext, bit → int, and
                        // ntext → nvarchar or ntext. Any other pair, such as nvarchar → int, stays
                        // 3 and that column's data is not copied. The RFC example above becomes
                        // status 2.
                        if(ColumnImport.Status == 3)
                        {
                            if (ColumnImport.DataType.ToLower() == "nvarchar" && ColumnImport.NewDataType.ToLower() == "nvarchar")
                            {
                                ColumnImport.Status = 2;
                            }

                            if (ColumnImport.DataType.ToLower() == "nvarchar" && ColumnImport.NewDataType.ToLower() == "ntext")
                            {
                                ColumnImport.Status = 2;
                            }

                            if (ColumnImport.DataType.ToLower() == "int" && ColumnImport.NewDataType.ToLower() == "nvarchar" && ColumnImport.Status == 3)
                            {
                                ColumnImport.Status = 2;
                            }

                            if (ColumnImport.DataType.ToLower() == "int" && ColumnImport.NewDataType.ToLower() == "ntext" && ColumnImport.Status == 3)
                            {
                                ColumnImport.Status = 2;
                            }

                            if (ColumnImport.DataType.ToLower() == "datetime" && ColumnImport.NewDataType.ToLower() == "nvarchar" && ColumnImport.Status == 3)
                            {
                                ColumnImport.Status = 2;
                            }

                            if (ColumnImport.DataType.ToLower() == "datetime" && ColumnImport.NewDataType.ToLower() == "ntext" && ColumnImport.Status == 3)
                            {
                                ColumnImport.Status = 2;
                            }

                            if (ColumnImport.DataType.ToLower() == "bit" && ColumnImport.NewDataType.ToLower() == "nvarchar" && ColumnImport.Status == 3)
                            {
                                ColumnImport.Status = 2;
                            }

                            if (ColumnImport.DataType.ToLower() == "bit" && ColumnImport.NewDataType.ToLower() == "ntext" && ColumnImport.Status == 3)
                            {
                                ColumnImport.Status = 2;
                            }

                            if (ColumnImport.DataType.ToLower() == "bit" && ColumnImport.NewDataType.ToLower() == "int" && ColumnImport.Status == 3)
                            {
                                ColumnImport.Status = 2;
                            }

                            if (ColumnImport.DataType.ToLower() == "ntext" && ColumnImport.NewDataType.ToLower() == "nvarchar")
                            {
                                ColumnImport.Status = 2;
                            }
                            if (ColumnImport.DataType.ToLower() == "ntext" && ColumnImport.NewDataType.ToLower() == "ntext")
                            {
                                ColumnImport.Status = 2;
                            }

                        }
                    }
                }

                // An expected column with no live counterpart is left out of the INSERT.
                if (!FindColumn)
                {
                    ColumnImport.Status = 3;
                }
                ColumnsImport.Add(ColumnImport);
                // Reset so the next expected column starts unmatched.
                FindColumn = false;

            }

            return ColumnsImport;
        }

        /// <summary>
        /// Builds the SELECT list in the same column order as ImportData's INSERT list. Status 1
        /// columns appear by name, status 2 columns are wrapped in convert, and status 3 columns
        /// are omitted.
        /// </summary>
        private string ConverstionFields(List<ColumnsImport> FieldsToConvert)
        {
            string FieldNames = "";
            bool ConversionNeeded = false;

            foreach (var Column in FieldsToConvert)
            {
                if (Column.Status == 1)
                {
                    FieldNames += Column.ColumnName + ",";
                }

                // Every promoted pair except ntext → ntext has a branch here that sets
                // ConversionNeeded. The flag is not reset between columns.
                if (Column.Status == 2)
                {                    
                    if (Column.DataType.ToLower() == "nvarchar" && 
                        Column.NewDataType.ToLower() == "nvarchar")
                    {
                        ConversionNeeded = true;
                    }

                    if (Column.DataType.ToLower() == "nvarchar" && 
                        Column.NewDataType.ToLower() == "ntext")
                    {
                        ConversionNeeded = true;
                    }
                    
                    if (Column.DataType.ToLower() == "ntext" && 
                        Column.NewDataType.ToLower() == "nvarchar")
                    {
                        ConversionNeeded = true;
                    }
                    
                    if (Column.DataType.ToLower() == "int" && 
                        Column.NewDataType.ToLower() == "nvarchar" && 
                        !ConversionNeeded)
                    {
                        ConversionNeeded = true;
                    }
                    
                    if (Column.DataType.ToLower() == "int" && 
                        Column.NewDataType.ToLower() == "ntext" && 
                        !ConversionNeeded)
                    {
                        ConversionNeeded = true;
                    }
                    
                    if (Column.DataType.ToLower() == "datetime" && 
                        Column.NewDataType.ToLower() == "nvarchar" && 
                        !ConversionNeeded)
                    {
                        ConversionNeeded = true;

                    }

                    if (Column.DataType.ToLower() == "datetime" && 
                        Column.NewDataType.ToLower() == "ntext" && 
                        !ConversionNeeded)
                    {
                        ConversionNeeded = true;
                    }
                    
                    if (Column.DataType.ToLower() == "bit" && 
                        Column.NewDataType.ToLower() == "nvarchar" && 
                        !ConversionNeeded)
                    {
                        ConversionNeeded = true;
                    }
                    

                    if (Column.DataType.ToLower() == "bit" && 
                        Column.NewDataType.ToLower() == "ntext" && 
                        !ConversionNeeded)
                    {
                        ConversionNeeded = true;
                    }
                    
                    if (Column.DataType.ToLower() == "bit" && 
                        Column.NewDataType.ToLower() == "int" && 
                        !ConversionNeeded)
                    {
                        ConversionNeeded = true;
                    }

                    if (ConversionNeeded)
                    {
                        // The length is added only when the target has one. The RFC example gives
                        // "convert (nvarchar(15),RFC)", and bit → int gives "convert
                        // (int,<name>)".
                        string Lenght = Column.NewLength != "" ? "(" + Column.NewLength + ")" : "";
                        FieldNames += "convert (" + Column.NewDataType + Lenght + "," + Column.ColumnName + "),";
                    }
                }
            }

            // Removes the trailing comma. An empty list would make Substring(0, -1) throw.
            return FieldNames.Substring(0, FieldNames.Length - 1);
        }

        /// <summary>
        /// Returns a CREATE TABLE statement for NewTbl that copies SourceTbl's live columns, or an
        /// empty string when SourceTbl is not a live table.
        /// </summary>
        private string GetTableScript(string SourceTbl, string NewTbl)
        {
            string Script = "";
            SchemaDef SchemaDefinition = GetSDFSchema(_mDataBaseName, _mDataBasePath, _mPassword);

            foreach (Table Table in SchemaDefinition.Tables)
            {
                if (Table.TableName == SourceTbl)
                {
                    Script = "CREATE TABLE [" + NewTbl + "]" + GetColumnsScript(Table.Columns);
                    break;
                }
            }

            return Script;
        }

        /// <summary>
        /// Emits one definition per column, for example "(GuidProcess nvarchar (36) PRIMARY KEY not
        /// null ,Tries int not null default 0)". Names are not bracketed. The default text is
        /// copied verbatim from what the database reported, and an empty list yields "()".
        /// </summary>
        private string GetColumnsScript(List<Column> Columns)
        {
            string Script = "(";

            foreach (var Column in Columns)
            {
                // Script.Length > 1 means at least one column has already been written, so a
                // separator is needed.
                if (Script.Length > 1)
                {
                    Script += ",";
                }
                Script += Column.ColumnName + " " + Column.DataType + " ";

                if (Column.Length != "")
                {
                    Script += "(" + Column.Length + ") ";
                }

                if (Column.IsPk == "YES")
                {
                    Script += "PRIMARY KEY ";
                }
                
                if ( Column.AllowNulls == "NO")
                {
                    Script += "not null ";
                }

                if (Column.DefaultValue != "")
                {
                    Script += "default " + Column.DefaultValue;
                }

            }
            Script += ")";

            return Script;
        }

        /// <summary>
        /// Creates a table from its TableDefinition script. The name must match one of the three
        /// cases exactly, including case. Anything else returns false without running SQL.
        /// </summary>
        internal bool RegenerateTable(string TableName)
        {
            CoreManager _CoreManager = CoreManager.Instance;

            switch (TableName)
            {
                case "Synchronizer":
                    return _CoreManager.ExecNonQuery(TableDefinition.ScriptSyncrhonizerTable);
                case "AutomatedDownloadCompanies":
                    return _CoreManager.ExecNonQuery(TableDefinition.ScriptAutomatedDownloadCompaniesTable);
                case "ScheduledRequests":
                    return _CoreManager.ExecNonQuery(TableDefinition.ScriptScheduledRequestsTable);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Drops the table if it exists. A missing table returns true, so callers can drop without
        /// checking first.
        /// </summary>
        private bool DestroyTable(string Table)
        {
            CoreManager _CoreManager = CoreManager.Instance;

            if(!TableExistanceCheck(Table))
            {
                return true;
            }

            return _CoreManager.ExecNonQuery("DROP TABLE [" + Table + "]");
        }

        /// <summary>
        /// Drops every "&lt;name&gt;Bak" table for the names in Constants.TABLES that is still
        /// present while its original table still holds rows; otherwise the empty original is dropped,
        /// so the update imports the backup again. The result of each DROP is not checked.
        /// </summary>
        private void CheckSyncBak()
        {
            CoreManager _CoreManager = CoreManager.Instance;
            // Lists every non-view table, then matches each name exactly against "<name>Bak" for
            // every entry in Constants.TABLES.
            DataTable Tables = _CoreManager.ExecQueryWithResults("SELECT table_name from information_schema.tables where TABLE_TYPE <> 'VIEW'");

            foreach(DataRow Table in Tables.Rows)
            {
                foreach(var Tabla in Constants.Constants.TABLES)
                {
                    if(Table[0].ToString() == Tabla + "Bak")
                    {
                        // The row count is compared as text with "0". When the original is missing
                        // or empty, DestroyTable removes the empty original, and BackupTable later
                        // finds nothing to copy, so the leftover Bak table survives.
                        if (TableExistanceCheck(Tabla) && _CoreManager.ExecQueryWithResults("SELECT COUNT(*) FROM [" + Tabla + "]").Rows[0][0].ToString() != "0")
                        {
                            _CoreManager.ExecNonQuery("DROP TABLE [" + Tabla + "Bak]");
                        }
                        else
                        {
                            DestroyTable(Tabla);
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// Returns true when any INFORMATION_SCHEMA.TABLES row has exactly this name. The query
        /// does not filter on table type.
        /// </summary>
        internal bool TableExistanceCheck(string TableName)
        {
            bool TableExist = true;
            CoreManager _CoreManager = CoreManager.Instance;
            // A null name is searched as "", and quotes are doubled so the name stays inside the
            // string literal.
            DataTable Tables = _CoreManager.ExecQueryWithResults("SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '" + (TableName ?? "").Replace("'", "''") + "'");
            if (Tables.Rows.Count == 0)
            {
                TableExist = false;
            }

            return TableExist;
        }
    }
}
