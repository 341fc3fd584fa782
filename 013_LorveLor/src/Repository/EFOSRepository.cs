/*
 * Keeps a SQL Server table of EFOS and EDOS entries in line with the newest list that EFOSServices
 * publishes, and answers lookups and company matches against that table. updateEFOSEDOS compares
 * the stored version with the published one, downloads and parses the JSON list, empties the
 * table, inserts each entry and only then records the new version. Along the way it writes
 * progress through spProcessMonitor under the process guid, which getStatusProcess later reads
 * back through the cached getProcessMonitorInt. getMatchCompanyEFOSEDOS runs spEFOSGetRFC for the
 * company and then spEFOSMatchRFC to build the list of matches. Each database call starts from a
 * freshly assigned spParams list.
 */
using DSLCommon.Base;
using DSLCommon.ErrorHandling;
using DSLCommon.PlatformServices;
using DSLCommon.semaphore;
using LorveLor.Entities;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Linq;
using System.Reflection;

namespace LorveLor.Repository
{
    public class EFOSRepository : RepositoryBase
    {
        /// <summary>
        /// Sentinel that getLastJsonEFOSEDOS returns in place of JSON when the stored version
        /// equals the published one. updateEFOSEDOS compares against it with string equality and
        /// then ends early with success.
        /// </summary>
        private const string NotNeedUpgrade = "N/A";
        private const int TypeEFOS = 1;

        private string _spName;

        /// <summary>
        /// Static cache shared by every instance and thread, keyed by process guid and holding the
        /// objects built by getProcessMonitorInt; it is constructed with the argument 5.
        /// </summary>
        private static LocalCache<object> cache = new LocalCache<object>(5);
        /// <summary>
        /// Static lock shared by all instances; it lets only one cache miss in getProcessMonitorInt
        /// query the database at a time.
        /// </summary>
        private static object syncRoot = new object();

        /// <summary>
        /// Constructor
        /// </summary>
        public EFOSRepository() : base()
        {
            _spName = String.Empty;
        }

        /// <summary>
        /// Método que permite obtener los datos agregados de la versión más actual 
        /// de la lista de EFOS y EDOS
        /// </summary>
        /// <returns>Entidad con datos básicos de la actualización más reciente</returns>
        public EFOSLastResult getEfosVersion()
        {
            // Stays null when no version row is stored, and getLastJsonEFOSEDOS takes null to mean
            // the list must be downloaded.
            EFOSLastResult result = null;

            spParams = new List<IDataParameter>();

            spParams.Add(new SqlParameter("@Type", TypeEFOS));

            // Only the first returned row is read; a DBNull column becomes an empty string through
            // ToString.
            var data = ExecuteStoreProcedureWtihResults(spParams, "spEFOSGetVersion", "DB_Directory");

            if (data.Rows.Count > 0)
            {
                result = new EFOSLastResult();

                result.version      = data.Rows[0]["Version"].ToString();
                result.url          = data.Rows[0]["URL"].ToString();
                result.dateAdded    = data.Rows[0]["Fecha"].ToString();
            }

            return result;
        }

        /// <summary>
        /// Método que permite recuperar la última url donde se almaceno el
        /// último archivo json con la lista de EFOS y EDOS
        /// </summary>
        /// <returns>Ruta del último archivo donde se almacenó el último json para la lista de EFOS y EDOS</returns>
        private string getEFOSUrl()
        {
            spParams = new List<IDataParameter>();

            spParams.Add(new SqlParameter("@Type", TypeEFOS));

            var extractResult = ExecuteStoreProcedureWtihResults(spParams, "spEFOSGetVersion", "DB_Directory");

            if (extractResult.Rows.Count > 0)
            {
                return extractResult.Rows[0]["Url"].ToString();
            }

            // An empty string means that no version row is stored yet.
            return "";
        }

        /// <summary>
        /// Método que permite actualizar la lista de EFOS y EDOS en las tablas del sistema
        /// </summary>
        /// <param name="guidProcess">Identificador del proceso</param>
        /// <returns>Indicador de ejecución del proceso</returns>
        public bool updateEFOSEDOS(string guidProcess)
        {
            // Progress goes 15, 30, 45, 60, 75, 90, 100 under guidProcess. updateProgress only
            // logs its own failures and its result is not checked here, so a failed progress write
            // never stops the update.
            updateProgress(guidProcess, 15, "Inciando descarga de datos");
            
            var dataEFOSEDOS = getLastJsonEFOSEDOS();                        

            updateProgress(guidProcess, 30, "Finaliza la descarga de datos");

            // A null or empty download returns false with progress left at 30, and the table is
            // not touched.
            if (dataEFOSEDOS == null || dataEFOSEDOS.Equals(""))
            {
                LoggerMessage<EFOSRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "No se pudo descargar la lista de EFOS y EDOS", this);

                return false;
            }

            // Same version as stored: progress jumps to 100 and the method reports success without
            // cleaning or inserting.
            if (dataEFOSEDOS == NotNeedUpgrade)
            {
                LoggerMessage<EFOSRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "La lista de EFOS no necesita actaualización", this);

                updateProgress(guidProcess, 100, "Termina la insercion de datos");

                return true;
            }

            updateProgress(guidProcess, 45, "Incia el parseo de datos");

            // Parsing runs outside any try block, so malformed JSON throws out of this method
            // instead of returning false.
            List<EFOSEDOSEntity> lstEFOSEDOS = parseJSONToObject(dataEFOSEDOS);

            updateProgress(guidProcess, 60, "Termina el parseo de datos");

            // An empty list returns false before the table is cleaned, so the rows already stored
            // are kept.
            if (lstEFOSEDOS.Count == 0)
            {
                LoggerMessage<EFOSRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "No se encontro la lista de EFOS y EDOS", this);

                return false;
            }

            // From here the table is emptied before the new rows go in, so a failure after
            // cleaning leaves the table partly or fully empty until a later run refills it.
            updateProgress(guidProcess, 75, "Limpiando la tabla de EFOS y EDOS");

            //limpiamos las tablas
            if (!cleanEFOSEDOS())
            {
                LoggerMessage<EFOSRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "Ocurrio un error al limpiar la tabla de EFOS y EDOS", this);

                return false;
            }

            updateProgress(guidProcess, 90, "Incia la insercion de datos");

            //insertamos los registros

            bool insertedAll = true;

            // Rows are inserted one stored procedure call at a time, in the order they appear in
            // the JSON.
            foreach (EFOSEDOSEntity item in lstEFOSEDOS)
            {
                // A failed row is logged inside insertEFOSAndEDOS and the loop goes on with the
                // rest; the failure is kept so the version below is not marked current.
                if (!insertEFOSAndEDOS(item)) { insertedAll = false; }
            }

            // An insert failure returns false with progress left at 90.
            if (!insertedAll) { return false; }

            // The stored version is written only after all inserts succeed, so a run that stops
            // earlier or loses a row keeps the old version and the next run downloads again.
            if (!actualizaVersionUri())
            {
                // Reaching this branch means every row was inserted but the version record kept
                // its old value, so the next run downloads and rebuilds the table again.
                LoggerMessage<EFOSRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "Ocurrio un error al actualizar la versión de la lista de EFOS", this);

                return false;
            }

            updateProgress(guidProcess, 100, "Termina la insercion de datos");
            
            return true;
        }

        /// <summary>
        /// Método que permite realizar la coincidencia de los RFC contenidos en el archivo xml 
        /// de comprobantes y compararlo con la lista de EFOS y EDOS
        /// </summary>
        /// <param name="guidCompany">Identificador de la compañía</param>
        /// <returns>Lista de coincidencias del archivo XML de comprobantes con la lista de EFOS y EDOS</returns>
        public List<OutputEFOSEDOS> getMatchCompanyEFOSEDOS(string guidCompany, string tipo, string rfc)
        {
            List<OutputEFOSEDOS> result = new List<OutputEFOSEDOS>();

            // A failed extraction is only logged; matching still runs and returns whatever
            // spEFOSMatchRFC finds for the company.
            if (!extractorRFC(guidCompany, tipo, rfc))
            {
                LoggerMessage<EFOSRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "Ocurrio un error al recuperar los EFOS y EDOS de una empresa", this);
            }

            // getMatchRFC runs spEFOSGetRFC again with the same three parameters before matching,
            // so extraction happens twice per call.
            result = getMatchRFC(guidCompany, tipo, rfc);

            return result;
        }

        /// <summary>
        /// Reads the whole table through spEFOSGetAll and maps each row. "No" goes through
        /// Convert.ToInt32, so an empty or non-numeric value throws FormatException, and no
        /// exception is caught here.
        /// </summary>
        public List<EFOSEDOSEntity> getListEFOSAndEDOS()
        {
            var result = new List<EFOSEDOSEntity>();

            EFOSEDOSEntity x = null;

            spParams = new List<IDataParameter>();

            var data = ExecuteStoreProcedureWtihResults(spParams, "spEFOSGetAll", "DB_Directory");

            if (data.Rows.Count > 0)
            {
                foreach (DataRow item in data.Rows)
                {
                    x = new EFOSEDOSEntity();

                    x.id                = Convert.ToInt32(item["No"].ToString());
                    x.rfc               = item["RFC"].ToString();
                    x.nombre            = item["Nombre"].ToString();
                    x.situacion         = item["Situacion"].ToString();
                    x.nopublica         = item["NoPublica"].ToString();
                    x.pubsatpresuntos   = item["PubSATPresuntos"].ToString();
                    x.numglobpres       = item["NumGlobPres"].ToString();
                    x.pubdofpresuntos   = item["PubDOFPresuntos"].ToString();
                    x.pubsatdesvir      = item["PubSatDesvir"].ToString();
                    x.numglobcontdesv   = item["NumGlobContDesv"].ToString();
                    x.pubdofdesvir      = item["PubDofDesvir"].ToString();
                    x.numglobdef        = item["NumGlobDef"].ToString();
                    x.pubsatdef         = item["PubSATDef"].ToString();
                    x.pubdofdef         = item["PubDofDef"].ToString();

                    result.Add(x);
                }
            }
            return result;
        }

        /// <summary>
        /// Método que permite recuperar los datos registrados acerca de un proceso
        /// </summary>
        /// <param name="guidProcess">Identificador del proceso en curso</param>
        /// <returns>Avance del porceso</returns>
        public int getStatusProcess(string guidProcess)
        {
            // May be a cached object; when the monitor had no Avance row it has no progress
            // property.
            dynamic extractResult = getProcessMonitorInt(guidProcess);

            // The status string holds entries separated by ';', and each entry holds fields
            // separated by '|'.
            var newValue = ProviderDictionary.getStatusDictionaryProcess();

            // Picks the first entry that contains the guid as a substring. A string that is
            // exactly ";" becomes a single empty entry, which matches no non-empty guid.
            var extractAdvance = (!newValue.Equals(";") ? newValue.Split(';') : new string[] { string.Empty })
                .Where(x => x.Contains(guidProcess)).Select(j => j)
                .FirstOrDefault();

            // No matching entry gives an empty array, so the error check below fails and the
            // monitor value decides the result.
            string[] parts = extractAdvance != null ? extractAdvance.Split('|') : new string[0];

            // An entry with exactly seven fields and a non-empty seventh field is an error report.
            // For example "g|1|2|3|4|5|fallo" is logged as "fallo" and gives -1 whatever the
            // monitor says; entries with another field count are ignored.
            if (parts.Length == 7 && !parts[6].ToString().Equals(""))
            {
                LoggerMessage<EFOSRepository>.loggerError(MethodBase.GetCurrentMethod().Name, parts[6], this);

                return -1;
            }

            // The progress value is stored as a long and converted to int; a missing property
            // gives 0.
            return isPropertyExist(extractResult, "progress") ? Convert.ToInt32(extractResult.progress) : 0;
        }

        /// <summary>
        /// Método que permite obtener los datos de un EFOS o EDOS a través de su RFC
        /// </summary>
        /// <param name="rfc">Pàrámetro de consulta</param>
        /// <returns>Datos de la consulta</returns>
        public EFOSEDOSEntity GetEFOSEDOSByRFC(string rfc)
        {
            // Stays null when no row has that RFC.
            EFOSEDOSEntity result = null;

            try
            {
                spParams = new List<IDataParameter>();

                spParams.Add(new SqlParameter("@RFC", rfc));

                var data = ExecuteStoreProcedureWtihResults(spParams, "spEFOSByRFC", "DB_Directory");

                if (data.Rows.Count > 0)
                {
                    result = new EFOSEDOSEntity();
                    result.id                = Convert.ToInt32(data.Rows[0]["No"].ToString());
                    result.rfc               = data.Rows[0]["RFC"].ToString();
                    result.nombre            = data.Rows[0]["Nombre"].ToString();
                    result.situacion         = data.Rows[0]["Situacion"].ToString();
                    result.nopublica         = data.Rows[0]["NoPublica"].ToString();
                    result.pubsatpresuntos   = data.Rows[0]["PubSATPresuntos"].ToString();
                    result.numglobpres       = data.Rows[0]["NumGlobPres"].ToString();
                    result.pubdofpresuntos   = data.Rows[0]["PubDOFPresuntos"].ToString();
                    result.pubsatdesvir      = data.Rows[0]["PubSatDesvir"].ToString();
                    result.numglobcontdesv   = data.Rows[0]["NumGlobContDesv"].ToString();
                    result.pubdofdesvir      = data.Rows[0]["PubDofDesvir"].ToString();
                    result.numglobdef        = data.Rows[0]["NumGlobDef"].ToString();
                    result.pubsatdef         = data.Rows[0]["PubSATDef"].ToString();
                    result.pubdofdef         = data.Rows[0]["PubDofDef"].ToString();
                }
            }
            catch (SqlException e)
            {
                // Only SqlException is caught; it is logged and rethrown as StorageException with
                // the text built by SQLExceptionHandling. Other errors, such as a FormatException
                // on "No", propagate unchanged.
                LoggerMessage<EFOSRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);

                var errorMsg = SQLExceptionHandling.GetExceptionMsg(e);

                throw new StorageException(e.Message, errorMsg);
            }
            return result;
        }

        /// <summary>
        /// Método que permite actualizar los datos de la versión más reciente que acaba de descargarse
        /// </summary>
        /// <returns>Indicador del proceso</returns>
        private bool actualizaVersionUri()
        {
            try
            {
                // Asks the service again for the latest version at write time, and stores what it
                // returns now as version, url and date.
                EFOSLastResult data = new EFOSServices().getLastVersion();

                spParams = new List<IDataParameter>();

                spParams.Add(new SqlParameter("@Type", TypeEFOS));
                spParams.Add(new SqlParameter("@Version", data.version));
                spParams.Add(new SqlParameter("@url", data.url));
                spParams.Add(new SqlParameter("@fecha", data.dateAdded));

                // Success means the first returned row has Result equal to "1"; no rows or any
                // other value gives false.
                var extractResult = _dataContext.ExecuteStoredProcWithResults("DB_Directory", "spEFOSInsUpdVersion", spParams);

                if (extractResult.Rows.Count > 0)
                {
                    return extractResult.Rows[0]["Result"].ToString() == "1";
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from the service call, is logged and turned into
                // false.
                LoggerMessage<EFOSRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
            }

            return false;
        }

        /// <summary>
        /// Método que permite obtener el último archivo json que contiene el archivo de las listas
        /// de Efos y Edos del sat
        /// </summary>
        private string getLastJsonEFOSEDOS()
        {
            // A separate repository instance reads the stored version, compared as a string below.
            var repo = new EFOSRepository();

            var services = new EFOSServices();

            EFOSLastResult currentVersion = repo.getEfosVersion();

            EFOSLastResult lastVersion = services.getLastVersion();

            var lastVersionNUMBER = lastVersion.version;

            // Versions are compared as strings with ==; a null stored version always leads to a
            // download.
            if (currentVersion != null && lastVersionNUMBER == currentVersion.version) { return NotNeedUpgrade; }

            // Whatever getLastEfos returns goes back unchanged, and updateEFOSEDOS treats null or
            // empty as a failed download.
            return services.getLastEfos(lastVersion.url);
        }

        /// <summary>
        /// Método que permite parsear un archivo json
        /// </summary>
        /// <param name="json">Datos en formato json</param>
        /// <returns>Colección de Efos y Edos</returns>
        private List<EFOSEDOSEntity> parseJSONToObject(string json)
        {
            List<EFOSEDOSEntity> result = new List<EFOSEDOSEntity>();

            EFOSEDOSEntity x = null;

            // The JSON is expected to be a top-level collection whose elements become one entity
            // each.
            List<dynamic> JSON = getListEFOSEDOS(json);

            // An empty collection gives an empty list, which updateEFOSEDOS treats as failure.
            if (JSON.Count == 0) { return result; }

            foreach (var item in JSON)
            {
                // Properties are bound at run time by their exact JSON names. Each one that is
                // absent or null is replaced by String.Empty before being assigned to the entity.
                x = new EFOSEDOSEntity
                {
                    id = (item.Id != null ? item.Id : String.Empty),
                    rfc = (item.RFC != null ? item.RFC : String.Empty),
                    nombre = (item.Nombre != null ? item.Nombre : String.Empty),
                    situacion = (item.Situacion != null ? item.Situacion : String.Empty),
                    nopublica = (item.NoPublica != null ? item.NoPublica : String.Empty),
                    pubsatpresuntos = (item.PubSATPresuntos != null ? item.PubSATPresuntos : String.Empty),
                    numglobpres = (item.NumGlobPres != null ? item.NumGlobPres : String.Empty),
                    pubdofpresuntos = (item.PubDOFPresuntos != null ? item.PubDOFPresuntos : String.Empty),
                    pubsatdesvir = (item.PubSatDesvir != null ? item.PubSatDesvir : String.Empty),
                    numglobcontdesv = (item.NumGlobContDesv != null ? item.NumGlobContDesv : String.Empty),
                    pubdofdesvir = (item.PubDofDesvir != null ? item.PubDofDesvir : String.Empty),
                    numglobdef = (item.NumGlobDef != null ? item.NumGlobDef : String.Empty),
                    pubsatdef = (item.PubSATDef != null ? item.PubSATDef : String.Empty),
                    pubdofdef = (item.PubDofDef != null ? item.PubDofDef : String.Empty),
                };

                result.Add(x);
            }

            return result;
        }

        /// <summary>
        /// Método que nos permite obtener solo los datos de la lista de efos y edos
        /// </summary>
        private List<dynamic> getListEFOSEDOS(string json)
        {
            // DeserializeObject<dynamic> yields a Json.NET token. Casting it to IEnumerable walks
            // its children, which for a JSON array are the array elements.
            var transform = JsonConvert.DeserializeObject<dynamic>(json);
            return ((IEnumerable)transform).Cast<dynamic>().Select(x => x)
                .ToList<dynamic>();
        }
              
        /// <summary>
        /// Método que permite insertar un regustro en la tablas de Efos y Edos
        /// </summary>
        /// <param name="data">Entidad que contiene la infomación de una insercion</param>
        /// <returns>Indicador de ejecución del proceso</returns>
        private bool insertEFOSAndEDOS(EFOSEDOSEntity data)
        {
            // Stays 0 when the procedure returns no rows or no Result column, and 0 counts as
            // failure.
            int result = 0;

            try
            {
                spParams = new List<IDataParameter>();

                spParams.Add(new SqlParameter("@No", data.id));
                spParams.Add(new SqlParameter("@RFC", data.rfc));
                spParams.Add(new SqlParameter("@Nombre", data.nombre));
                spParams.Add(new SqlParameter("@Situacion", data.situacion));
                spParams.Add(new SqlParameter("@NoPublica", data.nopublica));
                spParams.Add(new SqlParameter("@PubSATPresuntos", data.pubsatpresuntos));
                spParams.Add(new SqlParameter("@NumGlobPres", data.numglobpres));
                spParams.Add(new SqlParameter("@PubDOFPresuntos", data.pubdofpresuntos));
                spParams.Add(new SqlParameter("@PubSatDesvir", data.pubsatdesvir));
                spParams.Add(new SqlParameter("@NumGlobContDesv", data.numglobcontdesv));
                spParams.Add(new SqlParameter("@PubDofDesvir", data.pubdofdesvir));
                spParams.Add(new SqlParameter("@NumGlobDef", data.numglobdef));
                spParams.Add(new SqlParameter("@PubSATDef", data.pubsatdef));
                spParams.Add(new SqlParameter("@PubDofDef", data.pubdofdef));

                var extractResult = _dataContext.ExecuteStoredProcWithResults("DB_Directory", "spEFOSInsDetail", spParams);

                // Worked cases: Result "1" gives true; "0" gives false with no log; "-1" logs an
                // error and gives false. A non-numeric Result throws and is caught below.
                if (extractResult.Rows.Count > 0) { result = extractResult.Columns.Contains("Result") ? Convert.ToInt32(extractResult.Rows[0]["Result"].ToString()) : 0; }

                if (result == -1) { LoggerMessage<EFOSRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al insertar el registro  de EFOS y EDOS", this); }
            }
            catch (Exception e)
            {
                LoggerMessage<EFOSRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
            }

            // Any positive Result counts as success; exceptions are only logged, so the caller
            // sees a plain false.
            return result > 0;
        }

        /// <summary>
        /// Método que permite limpiar los datos de la lista de EFOS y EDOS en la tabla maestra
        /// </summary>
        /// <returns>Indicador de ejecución del proceso</returns>
        private bool cleanEFOSEDOS()
        {
            try
            {
                spParams = new List<IDataParameter>();

                // Success means only that the procedure ran without throwing; no result set is
                // read.
                _dataContext.ExecuteStoredProc("DB_Directory", "spEFOSCleanDetail", spParams);

                return true;
            }
            catch (Exception e)
            {
                LoggerMessage<EFOSRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
            }

            return false;
        }

        /// <summary>
        /// Método que permite actualizar el porcentaje de avance del proceso
        /// </summary>
        /// <param name="guidProcess">Identificador del proceso</param>
        /// <param name="percentage">Porcetage del avance de una operación</param>
        /// <param name="description">Descripción del proceso en curso</param>
        /// <returns>Indicador de la actualización realizada</returns>
        private bool updateProgress(string guidProcess, int percentage, string description)
        {
            // @GuidControl and @GuidCompany both receive guidProcess, and @ID_Process and
            // @StatusProcess are fixed values. getProcessMonitorInt and getStatusProcess look the
            // progress up by the same guid.
            try
            {
                spParams = new List<IDataParameter>();

                spParams.Add(new SqlParameter("@GuidControl", guidProcess));
                spParams.Add(new SqlParameter("@GuidCompany", guidProcess));
                spParams.Add(new SqlParameter("@Percentage", percentage));
                spParams.Add(new SqlParameter("@ID_Process", 8));
                spParams.Add(new SqlParameter("@ProcessDescription", description));
                spParams.Add(new SqlParameter("@StatusProcess", "efos"));

                _dataContext.ExecuteStoredProc("DB_Directory", "spProcessMonitor", spParams);

                return true;
            }
            catch (Exception e)
            {
                LoggerMessage<EFOSRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
            }

            return false;
        }

        /// <summary>
        /// Método que permite recuperar los registros que fueron extraídos de los archivos de comprobantes
        /// </summary>
        /// <param name="guidCompany">Identificador de la compañía</param>
        /// <returns>Indicador del proceso</returns>
        private bool extractorRFC(string guidCompany, string tipo, string rfc)
        {
            // Same result rule as insertEFOSAndEDOS: only a positive Result counts as success, and
            // -1 is logged before returning false.
            int result = 0;

            try
            {
                spParams = new List<IDataParameter>();

                spParams.Add(new SqlParameter("@GuidCompany", guidCompany));
                spParams.Add(new SqlParameter("@Tipo", tipo));
                spParams.Add(new SqlParameter("@RFC", rfc));

                var extractResult = _dataContext.ExecuteStoredProcWithResults("DB_Directory", "spEFOSGetRFC", spParams);

                if (extractResult.Rows.Count > 0) { result = extractResult.Columns.Contains("Result") ? Convert.ToInt32(extractResult.Rows[0]["Result"].ToString()) : 0; }

                if (result == -1) { LoggerMessage<EFOSRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al extraer los RFC de los comprobantes", this); }
            }
            catch (Exception e)
            {
                LoggerMessage<EFOSRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
            }

            return result > 0;
        }

        /// <summary>
        /// Método qque permite realizar las coincidencias de RFC de comprobantes vs EFOS Y EDOS
        /// </summary>
        private List<OutputEFOSEDOS> getMatchRFC(string guidCompany, string tipo, string rfc)
        {
            List<OutputEFOSEDOS> result = new List<OutputEFOSEDOS>();

            OutputEFOSEDOS data = null;

            try
            {
                LoggerMessage<EFOSRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, "El tipo de documento a consultar es con el estatus" + tipo, this);

                spParams = new List<IDataParameter>();

                spParams.Add(new SqlParameter("@GuidCompany", guidCompany));
                spParams.Add(new SqlParameter("@Tipo", tipo));
                spParams.Add(new SqlParameter("@RFC", rfc));

                // Repeats the extraction done by extractorRFC. A first row whose Result is "-1"
                // returns an empty list without matching.
                var extractResult = _dataContext.ExecuteStoredProcWithResults("DB_Directory", "spEFOSGetRFC", spParams);

                if (extractResult.Rows != null && extractResult.Rows.Count > 0 && extractResult.Rows[0]["Result"].ToString().Equals("-1"))
                {
                    return result;
                }

                // The list is cleared and reused, because the match procedure takes only
                // @GuidCompany.
                spParams.Clear();

                spParams.Add(new SqlParameter("@GuidCompany", guidCompany));

                // Matching is by company alone, so tipo and rfc shape the result only through the
                // extraction call above.
                var matches = _dataContext.ExecuteStoredProcWithResults("DB_Directory", "spEFOSMatchRFC", spParams);

                if (matches.Rows.Count > 0)
                {
                    foreach (DataRow item in matches.Rows)
                    {
                        // Each field checks that its column exists and falls back to an empty
                        // string; the id is never set on these results.
                        data = new OutputEFOSEDOS
                        {
                            rfc                 = matches.Columns.Contains("RFC")             ? item["RFC"].ToString()                : string.Empty,
                            nombre              = matches.Columns.Contains("Nombre")          ? item["Nombre"].ToString()             : string.Empty,
                            situacion           = matches.Columns.Contains("Situacion")       ? item["Situacion"].ToString()          : string.Empty,
                            nopublica           = matches.Columns.Contains("NoPublica")       ? item["NoPublica"].ToString()          : string.Empty,
                            pubsatpresuntos     = matches.Columns.Contains("PubSATPresuntos") ? item["PubSATPresuntos"].ToString()    : string.Empty,
                            numglobpres         = matches.Columns.Contains("NumGlobPres")      ? item["NumGlobPres"].ToString()       : string.Empty,
                            pubdofpresuntos     = matches.Columns.Contains("PubDOFPresuntos") ? item["PubDOFPresuntos"].ToString()    : string.Empty,
                            pubsatdesvir        = matches.Columns.Contains("PubSatDesvir")    ? item["PubSatDesvir"].ToString()       : string.Empty,
                            numglobcontdesv     = matches.Columns.Contains("NumGlobContDesv") ? item["NumGlobContDesv"].ToString()    : string.Empty,
                            pubdofdesvir        = matches.Columns.Contains("PubDofDesvir")    ? item["PubDofDesvir"].ToString()       : string.Empty,
                            numglobdef          = matches.Columns.Contains("NumGlobDef")      ? item["NumGlobDef"].ToString()         : string.Empty,
                            pubsatdef           = matches.Columns.Contains("PubSATDef")       ? item["PubSATDef"].ToString()          : string.Empty,
                            pubdofdef           = matches.Columns.Contains("PubDofDef")       ? item["PubDofDef"].ToString()          : string.Empty,
                        };

                        result.Add(data);
                    }
                }
            }
            catch (Exception e)
            {
                // Unlike extractorRFC, errors here are logged and rethrown to the caller of
                // getMatchCompanyEFOSEDOS.
                LoggerMessage<EFOSRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);

                throw;
            }

            return result;
        }

        /// <summary>
        ///     Método para consultar el proceso 
        /// </summary>
        /// <param name="guidProcess">Identificador del proceso</param>
        /// <returns>Estructura con el avance del proceso</returns>
        public object getProcessMonitorInt(string guidProcess)
        {
            dynamic result   = new ExpandoObject();

            // Cache hits return before the lock, so only misses are serialized. Two threads
            // missing at the same time each query the database in turn.
            if (cache.TryGet(guidProcess, out result)) return result;

            result = new ExpandoObject();

            lock (syncRoot)
            {
                try
                {
                    spParams = new List<IDataParameter>();

                    spParams.Add(new SqlParameter("@GuidControl", guidProcess));

                    var extractResult = _dataContext.ExecuteStoredProcWithResults("DB_Directory", "spGetProcessMonitorInt", spParams);

                    // Progress fields are filled only when a row with an Avance column exists.
                    // TotalExtracted, TotalDocs and StatusProcess are then read from that same
                    // first row.
                    if (extractResult.Rows.Count > 0 && extractResult.Columns.Contains("Avance"))
                    {
                        result.progress         = long.Parse(extractResult.Rows[0]["Avance"].ToString());
                        result.countFiles       = long.Parse(extractResult.Rows[0]["TotalExtracted"].ToString());
                        result.processFiles     = long.Parse(extractResult.Rows[0]["TotalDocs"].ToString());
                        result.status           = extractResult.Rows[0]["StatusProcess"].ToString();
                    }
                    else if (extractResult.Columns.Contains("Description"))
                    {
                        // A result with a Description column but no Avance is only logged, and the
                        // returned object stays empty.
                        LoggerMessage<EFOSRepository>.loggerInfo(MethodBase.GetCurrentMethod().Name, $"{extractResult.Rows[0]["Description"].ToString()}. guidcontrol: {guidProcess}", this);
                    }

                    // Empty results are cached too, so getStatusProcess gets 0 for that guid while
                    // the cache keeps the entry.
                    cache.AddOrUpdate(guidProcess, result);

                    return result;
                }
                catch (SqlException e)
                {
                    // A SqlException leaves without logging and without a cache entry.
                    throw e;
                }
                catch (Exception e)
                {
                    LoggerMessage<EFOSRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, $"Error desconocido: {e.Message}", this);

                    // Any other error returns zeroed fields, and this fallback object is not
                    // cached.
                    result.progress = 0;
                    result.countFiles = 0;
                    result.processFiles = 0;
                    result.status = "";  

                    return result;
                }
            }
        }

        /// <summary>
        /// For an ExpandoObject the check looks up its keys; for any other object it looks for a
        /// public property of that name by reflection.
        /// </summary>
        private bool isPropertyExist(dynamic obj, string property)
        {
            if (obj is ExpandoObject)
            {
                return ((IDictionary<string, object>)obj).ContainsKey(property);
            }

            return obj.GetType().GetProperty(property) != null;
        }
    }
}
