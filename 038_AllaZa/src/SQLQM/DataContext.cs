/*
 * Turns a JSON query description into SQL and runs it, or runs stored procedures, against the
 * databases of the company set in GuidEmpresa. Each GetDataQuery overload looks up the company's
 * two connection strings, loads them into the shared DictionaryMapContext singleton, converts the
 * JSON into query parameters, and lets SqlConstructor build SQL text from the singleton's data
 * sources. The paged overloads then rewrite that SQL with regex helpers: they strip the ORDER BY,
 * inject a ROW_NUMBER column or a COUNT, and re-prefix table names. They pass the pieces to a
 * stored procedure named in app settings, which returns one page and a total. GuidEmpresa must be
 * set before any call that resolves company databases, because the constructor does not resolve
 * them.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.Data;
using DigitalStorage.SQL.QM.Config.Sphinx;
using DigitalStorage.SQL.QM.Config.DataSources;
using DigitalStorage.SQL.QM;
using DigitalStorage.SQL.QM.Config;
using Newtonsoft.Json;
using System.Data.SqlClient;
using AllaZa.CommonDC.ErrorHandling;
using DigitalStorage.SQL.QM.SqlParamConfig;
using System.Data.Common;
using DigitalStorage.SQL.QM.Execution;
using System.Text.RegularExpressions;
using DigitalStorage.SQL.QM.ADD.MapsConfig;
using DigitalStorage.SQL.QM.ADD;
using System.Xml.Serialization;
using System.IO;
using DigitalStorage.SQL.QM.ADD.Interface;
using DSLCommon.ErrorHandling;
using DSLCommon;
using DSLCommon.SQLStorage;
using DSLCommon.SQLStorage.Entities;

namespace AllaZa.SQLQM {
  public class DataContext {

    /// <summary>
    /// Its DbConnection is reassigned by GetDataQuery and ExecQueryText and handed to the
    /// DictionaryMapContext singleton each time, so whatever the latest call assigned is what the
    /// next ConfigDictionary call sees.
    /// </summary>
    private ConfigQueryDataSource _dataSource;
    private SqlConstructor _sqlConstructor;
    private SqlExecuter _sqlExecuter;
    private string _dbServerName;
    private string _dbServerUSR;
    private string _dbServerPWD;
    private string _guidEmpresa;
    /// <summary>
    /// Filled by QueryOnDatabases: index 0 holds the document metadata connection and index 1 the
    /// other metadata connection; the list is empty when the company lookup failed.
    /// </summary>
    private List<string> _databases = new List<string>();

    /// <summary>
    /// Reads credentials only; company databases are resolved per call, because GuidEmpresa is
    /// normally assigned after construction.
    /// </summary>
    public DataContext() {
      _dataSource = new ConfigQueryDataSource();
      _sqlExecuter = SqlExecuter.Instance;
      ConfigConnectionString();
    }

    public string GuidEmpresa {
      get { return _guidEmpresa; }
      set { _guidEmpresa = value; }
    }

    /// <summary>
    /// The three app settings are decoded once here, so later configuration changes are not seen by
    /// an existing instance.
    /// </summary>
    private void ConfigConnectionString() {
      _dbServerName = Util.DecodeValue(ConfigurationManager.AppSettings["DBServerName"]);
      _dbServerUSR = Util.DecodeValue(ConfigurationManager.AppSettings["DBUserName"]);
      _dbServerPWD = Util.DecodeValue(ConfigurationManager.AppSettings["DBPassword"]);
    }

    private void SetDataSource() {
      // The first entry, the document metadata connection, becomes the table-join connection; with
      // no databases it is an empty string.
      DictionaryMapContext.Instance.TableJoinConnectionString = _databases.Count > 0 ? _databases.FirstOrDefault() : string.Empty;
      
      // Runs before GetDataQuery assigns DbConnection, so at this point the dictionary is
      // configured with the connection left by the previous call, if any.
      DictionaryMapContext.Instance.ConfigDictionary(_dataSource);
    }

    /// <summary>
    /// With no dbConnection, the built query runs against each company database in list order,
    /// stopping at the first that returns rows. For example, 0 rows from document metadata and 3
    /// from other metadata yield those 3. With dbConnection, the named connection string from the
    /// config file is used instead. Exceptions are logged and the table held so far is returned.
    /// </summary>
    public DataTable GetDataQuery(string jsonConfig, string dbConnection = "") {
      _databases = QueryOnDatabases();      
      SetDataSource();
      // Picks the first database whose connection string contains "metadata"; FirstOrDefault gives
      // null when none does, and that null is what CreateConnectionString receives.
      _dataSource.DbConnection = _sqlExecuter.CreateConnectionString(_databases.Where(d => d.Contains("metadata")).FirstOrDefault());
      // Reconfigured so the data sources read by SqlConstructor below carry the connection chosen
      // above.
      DictionaryMapContext.Instance.ConfigDictionary(_dataSource);
      // The JSON is read in its string-array form, converted, then serialised again because
      // ConfigQuery accepts JSON text rather than the parameter object.
      SqlQueryStringArrayParameter sqlQueryStringArrayParameter = JsonConvert.DeserializeObject<SqlQueryStringArrayParameter>(jsonConfig);
      SqlQueryParameters parameters = SqlQueryParameterAdapter.ConvertParameter(sqlQueryStringArrayParameter);

      string customJson = JsonConvert.SerializeObject(parameters);

      _sqlConstructor = SqlConstructor.Create();
      // Build yields a sequence of SQL strings; only the first is executed.
      var result = _sqlConstructor.ConfigDataSource(DictionaryMapContext.Instance.DataSources)
                                  .ConfigQuery(customJson)
                                  .Build();
      
      DataTable dt = new DataTable();
      try {
        if (string.IsNullOrEmpty(dbConnection)) {
          foreach (string database in _databases) {
            dt = _sqlExecuter.GetDataReader(result.FirstOrDefault(), database);
            if (dt.Rows.Count > 0)
              break;
          }
        } else {
          // The ConnectionStrings indexer returns null for an unknown name, so ToString throws and
          // the catch below logs it, leaving dt empty.
          _dataSource.DbConnection = ConfigurationManager.ConnectionStrings[dbConnection].ToString();
          DictionaryMapContext.Instance.ConfigDictionary(_dataSource);
          dt = _sqlExecuter.GetDataReader(result.FirstOrDefault());
        }
        
      }
      catch (Exception ex) {
        // Only the message is logged; the caller cannot tell a failure from an empty result.
        LoggerMessage<DataContext>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
      }

      

      return dt;

    }

    /// <summary>
    /// Runs the built query once against the database chosen by type; an empty database name skips
    /// execution and returns an empty table.
    /// </summary>
    public DataTable GetDataQuery(string jsonConfig, DatabaseType type) {
      _databases = QueryOnDatabases();            
      SetDataSource();

      string dbName = getDatabaseByType(type);
      SqlQueryStringArrayParameter sqlQueryStringArrayParameter = JsonConvert.DeserializeObject<SqlQueryStringArrayParameter>(jsonConfig);
      SqlQueryParameters parameters = SqlQueryParameterAdapter.ConvertParameter(sqlQueryStringArrayParameter);

      string customJson = JsonConvert.SerializeObject(parameters);

      _sqlConstructor = SqlConstructor.Create();
      var result = _sqlConstructor.ConfigDataSource(DictionaryMapContext.Instance.DataSources)
                                  .ConfigQuery(customJson)
                                  .Build();

      DataTable dt = new DataTable();

      try {
        if (!string.IsNullOrEmpty(dbName)) {
          dt = _sqlExecuter.GetDataReader(result.FirstOrDefault(), dbName);
        }
      }
      catch (Exception ex) {
        LoggerMessage<DataContext>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
      }

      return dt;

    }

    /// <summary>
    /// Returns one page of the built query through the stored procedure named by the spGetDatas
    /// setting, plus the total row count in totalReg. Pages are 1-based: pag 3 with rpp 20 selects
    /// rownumber 41 to 60. totalReg stays 0 when validation fails, an exception occurs or no output
    /// value comes back.
    /// </summary>
    public DataTable GetDataQuery(string jsonConfig, DatabaseType type, int pag, int rpp, out int totalReg) {
      _databases = QueryOnDatabases();            
      SetDataSource();

      string dbName = getDatabaseByType(type);
      SqlQueryStringArrayParameter sqlQueryStringArrayParameter = JsonConvert.DeserializeObject<SqlQueryStringArrayParameter>(jsonConfig);
      SqlQueryParameters parameters = SqlQueryParameterAdapter.ConvertParameter(sqlQueryStringArrayParameter);

      string customJson = JsonConvert.SerializeObject(parameters);

      _sqlConstructor = SqlConstructor.Create();
      var result = _sqlConstructor.ConfigDataSource(DictionaryMapContext.Instance.DataSources)
                                  .ConfigQuery(customJson)
                                  .Build();

      DataTable dt = new DataTable();
      totalReg = 0;

      string query = result.FirstOrDefault();

      string orderByAlias = string.Empty;
      string orderBy;
      // orderBy receives the raw ORDER BY text and orderByAlias the column-alias form; the
      // returned query ends before the ORDER BY.
      string queryWithoutOrder = getQueryWithoutOrder(query, out orderBy, out orderByAlias);
      // The text between the first SELECT and the nearest following FROM, which is the select list
      // that gets rewritten below.
      string selectStm = getSubStrings(queryWithoutOrder, "SELECT", "FROM").FirstOrDefault();
      // Null means no SELECT…FROM pair was found; a blank list means no labels produced columns.
      if (selectStm == null || selectStm.Equals(string.Empty) || selectStm.Equals(" ")) {
        LoggerMessage<DataContext>.loggerError(MethodBase.GetCurrentMethod().Name, "Las etiquetas son invalidas", this);
        ErrorHandlerService<DataContext>.invalidParameter(MethodBase.GetCurrentMethod().Name, this, true);
        return dt;
      }

      DictionaryMap diccionario = DictionaryMapContext.Instance.Dictionay;
      // If any requested attribute is a CERTIFICADO tag, rows are numbered by the certificate GUID
      // column, otherwise by the document GUID column; that GUID column is also what gets counted
      // below.
      List<string> certificateElements = diccionario.Where(d => d.Documento == "CERTIFICADO").Select(j => j.Etiqueta).ToList();
      List<string> elementCertificate = parameters.Atributos.Where(x => certificateElements.Contains(x)).ToList();


      string labelViewGuid = elementCertificate.Count > 0 ? "GuidCertificate" : "GuidDocument";

      var dictionaryEntry = DictionaryMapContext.Instance.GetDictionaryElement(labelViewGuid);
      // The GUID column is appended after any requested order, so rows with equal sort values
      // still get a fixed numbering. For example, orderBy "T.Fecha DESC" gives ROW_NUMBER() OVER
      // (ORDER BY T.Fecha DESC,Table.Field).
      string sortingRowNumber = orderBy.Equals("") ?
                                  string.Format("ROW_NUMBER() OVER (ORDER BY {0}.{1}) AS rownumber", dictionaryEntry.TablaADD, dictionaryEntry.CampoADD) :
                                  string.Format("ROW_NUMBER() OVER (ORDER BY {0},{1}.{2}) AS rownumber", orderBy, dictionaryEntry.TablaADD, dictionaryEntry.CampoADD);

      //armamos la cadena para agregar a la sentencia SELECT
      string toSelect = string.Format(" {0}, {1} ", selectStm, sortingRowNumber);
      // String.Replace swaps every occurrence of the select-list text. The SET DATEFORMAT prefix
      // is removed because the query is wrapped in a common table expression, where a SET
      // statement cannot appear.
      string queryMainRowNumber = queryWithoutOrder.Replace(selectStm, toSelect).Replace("SET DATEFORMAT dmy; ", "");

      int rowStart = ((pag - 1) * rpp) + 1;
      int rowEnd = (pag) * rpp;

      // The leading semicolon ends any preceding statement, since T-SQL requires WITH to start its
      // statement.
      string queryPag = string.Format(";WITH x AS ({0}) SELECT * FROM x WHERE rownumber BETWEEN {1} AND {2}",
        queryMainRowNumber, rowStart, rowEnd);

      // Reuses the same FROM and WHERE, but replaces the select list with a COUNT of the GUID
      // column assigned to @rowCount, so the total matches the paged query's filter.
      string toSelect2 = string.Format(" @rowCount = COUNT({0}.{1}) ", dictionaryEntry.TablaADD, dictionaryEntry.CampoADD);
      string queryMain2 = queryWithoutOrder.Replace(selectStm, toSelect2).Replace("SET DATEFORMAT dmy; ", "");

      try {
        List<IDataParameter> parms = new List<IDataParameter>();
        List<IDataParameter> outs = new List<IDataParameter>();
        Dictionary<string, object> dicOuts = new Dictionary<string, object>();

        string nameSP = System.Configuration.ConfigurationManager.AppSettings["spGetDatas"];

        parms.Add(new SqlParameter("@queryPag", queryPag));
        parms.Add(new SqlParameter("@queryCount", queryMain2));

        var param = new SqlParameter("@totalReg", SqlDbType.Int);
        param.Direction = ParameterDirection.Output;
        outs.Add(param);

        dt = _sqlExecuter.ExecuteStoredProcWithResults(nameSP, parms, outs, dbName, ref dicOuts);

        // Only the @totalReg entry is read; an absent entry leaves totalReg at 0.
        object value = dicOuts.Count() > 0 ?
                          dicOuts.Where(x => x.Key.Equals("@totalReg")).Select(j => j.Value).FirstOrDefault() : null;

        totalReg = (value == null) ? 0 : (int)value;
      }
      catch (Exception ex) {
        LoggerMessage<DataContext>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
      }


      return dt;

    }

    /// <summary>
    /// Like the paged overload above, but sends the procedure named by GetDatasAssociated separate
    /// pieces: the main query with re-prefixed tables, an A.-qualified column list, the ROW_NUMBER
    /// expression and the row bounds, together with the company and associated GUIDs.
    /// </summary>
    public DataTable GetDataQuery(string jsonConfig,DatabaseType type, string guidAssociated, int pag, int rpp, out int totalReg) {
      DataTable dt = new DataTable();
      totalReg = 0;

      _databases = QueryOnDatabases();            
      SetDataSource();

      string dbName = getDatabaseByType(type);
      SqlQueryStringArrayParameter sqlQueryStringArrayParameter = JsonConvert.DeserializeObject<SqlQueryStringArrayParameter>(jsonConfig);
      // The visible labels come from the raw JSON attributes before conversion, and they become
      // the bracketed column names passed as @fieldsQuery.
      List<string> tblLabelsVisible = sqlQueryStringArrayParameter.Atributos;
      SqlQueryParameters parameters = SqlQueryParameterAdapter.ConvertParameter(sqlQueryStringArrayParameter);

      string customJson = JsonConvert.SerializeObject(parameters);

      _sqlConstructor = SqlConstructor.Create();
      var result = _sqlConstructor
                      .ConfigDataSource(DictionaryMapContext.Instance.DataSources)
                      .ConfigQuery(customJson)
                      .Build();

      string query = result.FirstOrDefault();

      // Buscamos los campos del Select y Order by
      string orderByAlias;
      string orderBy;
      string queryWithoutOrder = getQueryWithoutOrder(query, out orderBy, out orderByAlias);
      string selectStm = getSubStrings(queryWithoutOrder, "SELECT", "FROM").FirstOrDefault();
      if (selectStm.Equals(string.Empty) || selectStm.Equals(" ")) {
        LoggerMessage<DataContext>.loggerError(MethodBase.GetCurrentMethod().Name, "Las etiquetas son invalidas", this);
        ErrorHandlerService<DataContext>.invalidParameter(MethodBase.GetCurrentMethod().Name, this, true);
        return dt;
      }

      //Cambiamos el alias de las tablas del Order By
      orderBy = System.Text.RegularExpressions.Regex.Replace(orderByAlias, @"[a-zA-Z]+\.", "A.");

      DictionaryMap diccionario = DictionaryMapContext.Instance.Dictionay;
      List<string> certificateElements = diccionario.Where(d => d.Documento == "CERTIFICADO").Select(j => j.Etiqueta).ToList();
      List<string> elementCertificate = parameters.Atributos.Where(x => certificateElements.Contains(x)).ToList();

      string labelViewGuid = elementCertificate.Count > 0 ? "GuidCertificate" : "GuidDocument";

      var dictionaryEntry = DictionaryMapContext.Instance.GetDictionaryElement(labelViewGuid);

      // The tie-break column is also qualified with A., so the expression only resolves where the
      // procedure's query exposes that alias.
      string sortingRowNumber = orderByAlias.Equals("") ?
        string.Format("ROW_NUMBER() OVER (ORDER BY A.{0}) AS rownumber", dictionaryEntry.CampoADD) :
        string.Format("ROW_NUMBER() OVER (ORDER BY {0},A.{1}) AS rownumber", orderBy, dictionaryEntry.CampoADD);

      // For example, labels Nombre and Fecha give "A.[Nombre], A.[Fecha]".
      var columns = joinWords((tblLabelsVisible).Select(l => quoteIdentifier(l)).ToArray(), "A.", ", ");

      // obtenemos la cadena del FROM pero cambiamos los alias
      string tables = getSubStrings(queryWithoutOrder, "FROM", "WHERE").FirstOrDefault();

      // Splitting on "LEFT JOIN" and rejoining with each segment prefixed turns "T1 a LEFT JOIN T2
      // b ON …" into "[HHHH].dbo.T1 a LEFT JOIN [HHHH].dbo.T2 b ON …".
      string[] tablesSplit0 = splitWords(tables, "LEFT JOIN");
      string tablesNewAlias = joinWords(tablesSplit0, "[HHHH].dbo.", " LEFT JOIN ");

      // Consulta principal con los campos incluidos
      string queryMain = queryWithoutOrder.Replace(tables, " " + tablesNewAlias + " ").Replace("SET DATEFORMAT dmy; ", "");

      // Same 1-based bounds as above: pag 1 with rpp 10 covers rows 1 to 10.
      int rowStart = ((pag - 1) * rpp) + 1;
      int rowEnd = (pag) * rpp;

      string indexName = System.Configuration.ConfigurationManager.AppSettings["GetDatasAssociated"];

      try {

        List<IDataParameter> parms = new List<IDataParameter>();
        List<IDataParameter> outs = new List<IDataParameter>();
        Dictionary<string, object> dicOuts = new Dictionary<string, object>();

        parms.Add(new SqlParameter("@guidCompany", this._guidEmpresa));
        parms.Add(new SqlParameter("@guidAssociated", guidAssociated));

        parms.Add(new SqlParameter("@queryMain", queryMain));
        parms.Add(new SqlParameter("@fieldsQuery", columns));
        parms.Add(new SqlParameter("@rowStart", rowStart));
        parms.Add(new SqlParameter("@rowEnd", rowEnd));
        parms.Add(new SqlParameter("@sortQuery", sortingRowNumber));

        var param = new SqlParameter("@totalReg", SqlDbType.Int);
        param.Direction = ParameterDirection.Output;
        outs.Add(param);

        dt = _sqlExecuter.ExecuteStoredProcWithResults(indexName, parms, outs, dbName, ref dicOuts);

        object value = dicOuts.Count() > 0 ?
                          dicOuts.Where(x => x.Key.Equals("@totalReg")).Select(j => j.Value).FirstOrDefault() : null;

        totalReg = (value == null) ? 0 : (int)value;
      }
      catch (Exception ex) {
        LoggerMessage<DataContext>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
      }


      return dt;
    }



    /// <summary>
    /// Returns the company's document metadata connection, then the other metadata connection,
    /// always in that order. When the company lookup returns null, it logs and returns an empty
    /// list, so callers that loop simply do nothing. An entry can still be an empty string, which
    /// only ExecuteStoredProcWithResults filters out.
    /// </summary>
    private List<string> QueryOnDatabases() {
      List<string> databases = new List<string>();
      DbConnectionString connector = DSLCommon.SQLStorage.ProviderConnectionString.getConnectionStringCompany(_guidEmpresa);
      if (connector == null) {
        LoggerMessage<DataContext>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al recuperar las conexiones a la base de datos de la empresa " + _guidEmpresa, this);
        return databases;
      }

      databases.Add(connector.documentMetadata);
      databases.Add(connector.otherMetadata);
      
      return databases;
    }

    /// <summary>
    /// With a key, the lowercased key is resolved to a connection string. Without one, the
    /// procedure runs on every company database; failures are skipped, and the result comes from
    /// the last database that succeeded, or is empty.
    /// </summary>
    public string ExecuteStoredProc(string storedProcName, List<IDataParameter> parameters, string dbConnection = "") {
      string result = string.Empty;

      if (!string.IsNullOrEmpty(dbConnection)) {
        string connectionString = DSLCommon.SQLStorage.ProviderConnectionString.getConnectionStringSpecial(dbConnection.ToLower());
        if (connectionString.Equals(string.Empty)) {
          LoggerMessage<DataContext>.loggerError(MethodBase.GetCurrentMethod().Name, "No se encontro la cadena de conexion para " + dbConnection, this);
          return result;
        }
        result = _sqlExecuter.ExecuteNonQuery(storedProcName, parameters, connectionString);
      } else {
        List<string> databases = QueryOnDatabases();
        foreach (string database in databases) {
          try {
            result = _sqlExecuter.ExecuteNonQuery(storedProcName, parameters, database);
          }
          catch (Exception) {
            continue;
          }
        }
      }
      
      return result;

    }

    /// <summary>
    /// Runs on the single database chosen by type; an empty connection or any exception is logged
    /// and yields an empty string.
    /// </summary>
    public string ExecuteStoredProc(string storedProcName, List<IDataParameter> parameters, DatabaseType dbType) {
      string result = string.Empty;
      string connector = getDatabaseByType(dbType);
                  
      try {

        if (connector.Equals(string.Empty)) {
          LoggerMessage<DataContext>.loggerError(MethodBase.GetCurrentMethod().Name, string.Format("La cadena de conexión para el tipo {0} se genero vacia", dbType.ToString()), this);
          return result;
        }

          result = _sqlExecuter.ExecuteNonQuery(storedProcName, parameters, connector);
       
      }
      catch (Exception ex) {
        LoggerMessage<DataContext>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
      }

      return result;

    }

    /// <summary>
    /// DatabaseType.DOCUMENT selects the document metadata connection and every other value the
    /// other metadata one; the company is looked up again on each call.
    /// </summary>
    private string getDatabaseByType(DatabaseType dbType) {

      DbConnectionString connector = DSLCommon.SQLStorage.ProviderConnectionString.getConnectionStringCompany(_guidEmpresa);
      return dbType == DatabaseType.DOCUMENT ? connector.documentMetadata : connector.otherMetadata;
    }

    /// <summary>
    /// Lazy, non-greedy match between escaped, case-sensitive markers, with Singleline so newlines
    /// are included. For example, "SELECT a, b FROM t" with SELECT and FROM yields " a, b ",
    /// surrounding spaces kept.
    /// </summary>
    private IEnumerable<string> getSubStrings(string text, string start, string end) {
      string pattern = string.Format("{0}(.*?){1}", Regex.Escape(start), Regex.Escape(end));
      return from Match match in Regex.Matches(text, pattern, RegexOptions.Singleline)
             select match.Groups[1].Value;
    }

    /// <summary>
    /// Unlike the query overloads, exceptions are not caught here and reach the caller.
    /// </summary>
    public DataTable ExecuteStoredProcWithResults(string storedProcName, List<IDataParameter> parameters, DatabaseType dbType) {
      DataTable result = new DataTable();
      string connector = getDatabaseByType(dbType);
      result = _sqlExecuter.ExecuteStoredProcWithResults(storedProcName, parameters, connector);      

      return result;

    }

    /// <summary>
    /// The key is passed as given, whereas ExecuteStoredProc and ExecuteQueryText lowercase theirs
    /// before the lookup.
    /// </summary>
    public DataTable ExecuteStoredProcWithResults(string storedProcName, List<IDataParameter> parameters, string dbKey) {
      DataTable result = new DataTable();      
      string connector = DSLCommon.SQLStorage.ProviderConnectionString.getConnectionStringSpecial(dbKey);
      result = _sqlExecuter.ExecuteStoredProcWithResults(storedProcName, parameters, connector);

      return result;

    }

    /// <summary>
    /// Takes a database name and lets the executer build its connection string, instead of
    /// resolving a company or a key.
    /// </summary>
    public DataTable ExecuteStoredProcWithResultsDB(string storedProcName, List<IDataParameter> parameters, string dbName) {
      DataTable result = new DataTable();
      string connector = _sqlExecuter.CreateConnectionString(dbName);
      result = _sqlExecuter.ExecuteStoredProcWithResults(storedProcName, parameters, connector);

      return result;

    }

    /// <summary>
    /// Collects the procedure's rows from every non-empty company database. A table with no rows so
    /// far is replaced by the next result; otherwise DataTable.Merge adds the new rows to it,
    /// matching on a primary key if the table has one. Failing databases are skipped.
    /// </summary>
    public DataTable ExecuteStoredProcWithResults(string storedProcName, List<IDataParameter> parameters) {
      DataTable result = new DataTable();
      List<string> databases = QueryOnDatabases();
      foreach (string database in databases) {
        try {
          if (!database.Equals(string.Empty)) {
            if (result.Rows.Count == 0) {
              result = _sqlExecuter.ExecuteStoredProcWithResults(storedProcName, parameters, database);
            } else {
              result.Merge(_sqlExecuter.ExecuteStoredProcWithResults(storedProcName, parameters, database));
            }
          }
        }
        catch (Exception) {
          continue;
        }
      }

      return result;

    }

    /// <summary>
    /// The default empty name is also looked up; an empty connection string is logged and returns
    /// an empty table.
    /// </summary>
    public DataTable ExecuteQueryText(string QueryText, string dbName = "") {
      DataTable result = new DataTable();
      string connectionString = DSLCommon.SQLStorage.ProviderConnectionString.getConnectionStringSpecial(dbName.ToLower());

      if (connectionString.Equals(string.Empty)) {
        LoggerMessage<DataContext>.loggerError(MethodBase.GetCurrentMethod().Name, "No se genero la conexion para la base de datos" + dbName, this);
        return result;
      }

      result = _sqlExecuter.GetDataReader(QueryText, connectionString);

      return result;

    }

    /// <summary>
    /// Sets the shared data source connection rather than passing one to the executer, so this
    /// connection also remains configured for later calls on the dictionary singleton.
    /// </summary>
    public DataTable ExecQueryText(string QueryText, string database) {
      DataTable result = new DataTable();
      _dataSource.DbConnection = _sqlExecuter.CreateConnectionString(database);
      DictionaryMapContext.Instance.ConfigDictionary(_dataSource);

      result = _sqlExecuter.ExecuteQueryText(QueryText);

      return result;

    }

    /// <summary>
    /// True when the procedure named by ValidateDatabases, run on the DB_Directory connection,
    /// returns any row for the company.
    /// </summary>
    public bool existsCompany() {
      var parms = new List<IDataParameter>() { new SqlParameter("@GuidCompany", this._guidEmpresa) };
      string indexName = System.Configuration.ConfigurationManager.AppSettings["ValidateDatabases"];
      DataTable result = ExecuteStoredProcWithResults(indexName, parms, "DB_Directory");

      return result.Rows.Count > 0;
    }

    /// <summary>
    /// The first row's Result column decides: the text "1" gives true and any other value false.
    /// </summary>
    public bool isStorageSQL() {
      var parms = new List<IDataParameter>() { new SqlParameter("@GuidCompany", this._guidEmpresa) };
      string nameSP = System.Configuration.ConfigurationManager.AppSettings["spGetCurrentStorage"];
      DataTable result = ExecuteStoredProcWithResults(nameSP, parms, "DB_Directory");

      if (result.Rows[0]["Result"].ToString() == "1") {
        return true;
      }
      else {
        return false;
      }
    }
    

    /// <summary>
    /// Example: "SELECT T.Nombre Cliente FROM T ORDER BY T.Nombre DESC" returns the text before
    /// ORDER BY. It sets orderBy to "T.Nombre DESC". The field name Nombre, found followed by the
    /// word Cliente in the query, becomes the alias, so orderByAlias is "Cliente DESC". A query
    /// without ORDER BY is returned whole, with both outputs empty.
    /// </summary>
    private string getQueryWithoutOrder(string query, out string orderBy, out string orderByAlias) {

      bool isDesc = false;
      string queryWithoutOrderBy = string.Empty;

      orderBy = string.Empty;

      // The dot does not cross line breaks, so only the ORDER BY text up to the end of its line is
      // captured.
      Match matcher = Regex.Match(query, @"ORDER BY (.+)", RegexOptions.IgnoreCase);
      string orderByFields = orderByAlias = matcher.Success ? matcher.Groups[1].Value : string.Empty;
      orderBy = orderByFields;
      if (orderByFields.Equals(string.Empty)) {
        return query;
      }

      // A case-sensitive "ORDER BY … DESC" span marks the sort as descending and keeps only the
      // field list before DESC.
      string consultaOrderByDesc = getSubStrings(query, "ORDER BY", "DESC").FirstOrDefault();
      if (consultaOrderByDesc != null && !consultaOrderByDesc.Equals(string.Empty)) {
        orderByFields = consultaOrderByDesc.Trim();
        isDesc = true;
      }

      // The cut is at the first case-insensitive "order by" anywhere in the query.
      queryWithoutOrderBy = query.Substring(0, query.IndexOf("order by", StringComparison.CurrentCultureIgnoreCase));

      // Each field loses its table prefix, and the word that follows that bare name in the query,
      // its alias, replaces the field; fields without such a following word stay as they were.
      foreach (string x in orderByFields.Split(',')) {
        string orderByFieldNameOnly = Regex.Replace(x, @"\w+\.", string.Empty);
        Match match = Regex.Match(query, string.Format(@"{0}\s+({1})", orderByFieldNameOnly, @"\w+"));
        if (match.Success) {
          orderByFields = orderByFields.Replace(x, match.Groups[1].Value);
        }
      }
      string resultado = orderByFields.Replace("ORDER BY", "").Replace("order by", "");
      orderByAlias = isDesc ? string.Format("{0} DESC", resultado) : resultado;
      return queryWithoutOrderBy;
    }

    /// <summary>
    /// The pattern is a case-sensitive regular expression, so a lowercase "left join" does not
    /// split.
    /// </summary>
    private string[] splitWords(string source, string pattern) {
      return Regex.Split(source, pattern);
    }

    /// <summary>
    /// Every item is trimmed and given the prefix, so spaces left by the split don't end up between
    /// the prefix and the name.
    /// </summary>
    private string joinWords(string[] items, string prefix, string separator) {
      return string.Join(separator, (from x in items
                                     select prefix + x.Trim()));
    }

    /// <summary>
    /// Brackets the name and doubles any closing bracket, so "a]b" becomes "[a]]b]"; null gives
    /// "[]".
    /// </summary>
    private string quoteIdentifier(string name) {
      return "[" + (name ?? string.Empty).Trim().Replace("]", "]]") + "]";
    }

    /// <summary>
    /// Reports an invalid query once for each order entry whose Field is an empty string.
    /// </summary>
    private void checkSqlQueryParameters(SqlQueryParameters parameters) {
      string method = MethodBase.GetCurrentMethod().Name;
      if (parameters.Order.Any()) {
        parameters.Order.ForEach(o => {
          if (o.Field.Equals(string.Empty)) {
            ErrorHandlerService<DataContext>.invalidQuery(method, "Error al generar el ordenamiento de la petición", this);
          }
        });
      }
    }
  }
}
