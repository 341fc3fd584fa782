/*
 * Checks and upgrades the schema versions of a company's four databases against target versions
 * held in the DB_Directory database. getVersionSchemaDB reads the targets per database type, and
 * getSchemaDBCompany reads each company database's template id, name, version and error text.
 * isLastVersionSchemas and isPossibleUpdateSchemas compare the two sets of values. updateSchemaDB
 * clears earlier progress rows, applies scripts through ScriptApplier to each database in a fixed
 * order, writes progress through spProcessMonitor, and ends by publishing a message with
 * ProviderProcess.Unlock. Every helper reuses the inherited spParams list and gp executor,
 * replacing spParams before each stored procedure call.
 */
using DSLCommon.ErrorHandling;
using DSLCommon.semaphore;
using AllaZa.Repository.Parameters;
using ScriptApplier;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;

namespace AllaZa.Repository.Schema
{
    public class SchemaRepository : RepositoryBase
    {
        private string _spName;
        private string _guidEmpresa;
        public SchemaRepository(string guidCompany): base (guidCompany)
        {
            _guidEmpresa = guidCompany;
            _spName = string.Empty;
        }
        /// <summary>
        /// indica si los esquemas de la empresa estan en la ultima version y sin errores
        /// </summary>
        /// <returns></returns>
        public bool isLastVersionSchemas(string guidCompany)
        {
            // The flag starts true and can only turn false, so a company with no rows counts as up
            // to date. That includes an empty list returned after a failed lookup. The loop checks
            // every row even after a mismatch.
            bool resultSchemas = true;
            VersionSchemaDB schemaContent = getVersionSchemaDB();
            List<SchemaDBCompany> schemaCompany = getSchemaDBCompany(guidCompany);
            foreach (var dbComp in schemaCompany)
            {
                // Because && binds tighter than ||, a non-empty isInvalidDB fails a row of any
                // template, while the version test applies only to template 4 against
                // DocumentMetadata, and in the next branch to template 5 against Content. For
                // example, with a DocumentMetadata target of 3.2, a template 4 row at 3.1 gives
                // false.
                if (dbComp.idTemplate == 4 && dbComp.schemaVersion != schemaContent.DocumentMetadata || dbComp.isInvalidDB !="")
                {
                    resultSchemas= false;
                }
                else if (dbComp.idTemplate == 5 && dbComp.schemaVersion != schemaContent.Content || dbComp.isInvalidDB != "")
                {
                    resultSchemas = false;
                }
            }
            return resultSchemas;

        }

        /// <summary>
        /// actualiza la version de los esquemas para soportar el nuevo validador
        /// </summary>
        /// <returns></returns>
        public bool updateSchemaDB(string guidCompany, string guidProcess, bool forceUpdate = false)
        {
            string errorMessage = string.Empty;
            // This fixed prefix goes before every message sent to ProviderDictionary below; on
            // success the message part is empty, so the prefix is sent alone.
            string responseByGuidProcess = "0|0|0|||";
            
            string serverName = DSLCommon.Util.DecodeValue(System.Configuration.ConfigurationManager.AppSettings["DBServerName"]);
            string userName = DSLCommon.Util.DecodeValue(System.Configuration.ConfigurationManager.AppSettings["DBUserName"]);
            string password = DSLCommon.Util.DecodeValue(System.Configuration.ConfigurationManager.AppSettings["DBPassword"]);

            //Borra las entradas anteriores de la base de datos para la empresa idEmpresa
            deleteProcessControl(guidCompany);
            //Guarda el movimiento de que está iniciando el incio de actualizacion de las bases de datos
            saveProcessProgress(guidCompany, guidProcess, 10, "Incia el proceso de actualizacion");

            // Earlier progress rows are deleted and a 10% row is written just above. Both helpers
            // log and swallow their own errors, so a failed progress write never stops the update.
            try
            {
                // ScriptApplier is built inside the try, so a constructor failure lands in the
                // catch and still sends the Unlock message.
                ScriptApplier.ScriptApplier ap = new ScriptApplier.ScriptApplier(serverName, userName, password, "DB_Directory", "");
                List<SchemaDBCompany> schemaCompany = getSchemaDBCompany(guidCompany);

                // Each of the four databases is picked by template id and by a case-sensitive
                // substring of its name. The first match wins, and FirstOrDefault yields null when
                // no row matches.
                var docMetadata = schemaCompany.Where(x => (x.idTemplate == 4 && x.dbName.Contains("document"))).Select(h => h.dbName).FirstOrDefault();
                var docContent = schemaCompany.Where(x => (x.idTemplate == 5 && x.dbName.Contains("document"))).Select(h => h.dbName).FirstOrDefault();
                var otherMetadata = schemaCompany.Where(x => (x.idTemplate == 4 && x.dbName.Contains("other"))).Select(h => h.dbName).FirstOrDefault();
                var otherContent = schemaCompany.Where(x => (x.idTemplate == 5 && x.dbName.Contains("other"))).Select(h => h.dbName).FirstOrDefault();

                // The checks stop at the first missing database, so only one error is reported.
                // Each exit logs, sends the prefix plus the message with Unlock, and returns false
                // before any script is applied.
                if(docMetadata == null)
                {
                    errorMessage = "Error al actualizar los esquemas de la empresa document metadata"; 
                    LoggerMessage<SchemaRepository>.loggerError(MethodBase.GetCurrentMethod().Name, errorMessage, this);
                    ProviderDictionary.setValueDictionaryProcess(guidCompany, responseByGuidProcess + errorMessage, ProviderProcess.Unlock, guidProcess);
                    return false;
                }
                else if(docContent == null)
                {
                    errorMessage = "Error al actualizar los esquemas de la empresa document content";
                    LoggerMessage<SchemaRepository>.loggerError(MethodBase.GetCurrentMethod().Name, errorMessage, this);
                    ProviderDictionary.setValueDictionaryProcess(guidCompany, responseByGuidProcess + errorMessage, ProviderProcess.Unlock, guidProcess);
                    return false;
                }
                else if (otherMetadata == null)
                {
                    errorMessage = "Error al actualizar los esquemas de la empresa other metadata";
                    LoggerMessage<SchemaRepository>.loggerError(MethodBase.GetCurrentMethod().Name, errorMessage, this);
                    ProviderDictionary.setValueDictionaryProcess(guidCompany, responseByGuidProcess + errorMessage, ProviderProcess.Unlock, guidProcess);
                    return false;
                }
                else if (otherContent == null)
                {
                    errorMessage = "Error al actualizar los esquemas de la empresa other content";
                    LoggerMessage<SchemaRepository>.loggerError(MethodBase.GetCurrentMethod().Name, errorMessage, this);
                    ProviderDictionary.setValueDictionaryProcess(guidCompany, responseByGuidProcess + errorMessage, ProviderProcess.Unlock, guidProcess);
                    return false;
                }

                // Scripts run in order: document metadata, other metadata, document content, other
                // content. Each call must return exactly 1; any other value stops the run, leaving
                // the databases earlier in the order already updated. The first argument uses the
                // same type names that getVersionSchemaDB reads from DataBaseType.
                saveProcessProgress(guidCompany, guidProcess, 25, "Actualizando esquema Metadata");
                if (ap.ApplyFixForCompany("DocumentMetadata", docMetadata.ToString()) != 1)
                {
                    errorMessage = "Error al aplicar los scripts en empresa esquema document metadata"; 
                    LoggerMessage<SchemaRepository>.loggerError(MethodBase.GetCurrentMethod().Name, errorMessage, this);
                    ProviderDictionary.setValueDictionaryProcess(guidCompany, responseByGuidProcess + errorMessage, ProviderProcess.Unlock, guidProcess);
                    return false;
                }
                saveProcessProgress(guidCompany, guidProcess, 50, "Actualizando esquema Metadata");
                if (ap.ApplyFixForCompany("DocumentMetadata", otherMetadata.ToString()) != 1)
                {
                    errorMessage = "Error al aplicar los scripts en empresa esquema other metadata";
                    LoggerMessage<SchemaRepository>.loggerError(MethodBase.GetCurrentMethod().Name, errorMessage, this);
                    ProviderDictionary.setValueDictionaryProcess(guidCompany, responseByGuidProcess + errorMessage, ProviderProcess.Unlock, guidProcess);
                    return false;
                }
                saveProcessProgress(guidCompany, guidProcess, 50, "Actualizando esquema Metadata");
                if (ap.ApplyFixForCompany("Content", docContent.ToString()) != 1)
                {
                    errorMessage = "Error al aplicar los scripts en empresa esquema document content";
                    LoggerMessage<SchemaRepository>.loggerError(MethodBase.GetCurrentMethod().Name, errorMessage, this);
                    ProviderDictionary.setValueDictionaryProcess(guidCompany, responseByGuidProcess + errorMessage, ProviderProcess.Unlock, guidProcess);
                    return false;
                }
                saveProcessProgress(guidCompany, guidProcess, 75, "Actualizando esquema Content");
                if (ap.ApplyFixForCompany("Content", otherContent.ToString()) != 1)
                {
                    errorMessage = "Error al aplicar los scripts en empresa esquema other content";
                    LoggerMessage<SchemaRepository>.loggerError(MethodBase.GetCurrentMethod().Name, errorMessage, this);
                    ProviderDictionary.setValueDictionaryProcess(guidCompany, responseByGuidProcess + errorMessage, ProviderProcess.Unlock, guidProcess);
                    return false;
                }
                // Reached only after all four calls returned 1; the Unlock message then carries
                // the prefix with an empty errorMessage.
                saveProcessProgress(guidCompany, guidProcess, 100, "Finaliza el proceso de actualización ");
                ProviderDictionary.setValueDictionaryProcess(guidCompany, responseByGuidProcess + errorMessage, ProviderProcess.Unlock, guidProcess);


            }
            catch (Exception ex)
            {
                // An exception from the lookup or the script calls is sent as its message after
                // the same prefix, with Unlock, and the method returns false.
                ProviderDictionary.setValueDictionaryProcess(guidCompany, responseByGuidProcess + ex.Message, ProviderProcess.Unlock, guidProcess);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Pregunta si es posible actualizar los esquemas, este en base a las
        /// versiones mas reciente vs. la que tiene la empresa.
        /// </summary>
        /// <returns></returns>
        public bool isPossibleUpdateSchemas(string guidCompany, bool forceUpdate)
        {
            // Both lookups log their failures and return zeroed or empty results instead of
            // throwing.
            VersionSchemaDB schemaContent = getVersionSchemaDB();
            List<SchemaDBCompany> schemaCompany = getSchemaDBCompany(guidCompany);
            // With no rows there is nothing to compare, so the update is refused; this includes a
            // failed lookup.
            if (schemaCompany.Count == 0)
            {
                LoggerMessage<SchemaRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "La empresa no cuenta con una version de esquemas", this);
                return false;
            }
            else
            {
                // FirstOrDefault gives 0 when the company has no row of that template, so with
                // non-negative targets a missing template never blocks the update.
                double documentMetadataVersion = schemaCompany.Where(x => (x.idTemplate == 4)).Select(h => h.schemaVersion).FirstOrDefault();
                double contentVersion = schemaCompany.Where(x => (x.idTemplate == 5)).Select(h => h.schemaVersion).FirstOrDefault();

                // The update is refused only when the company is ahead of a target. For example, a
                // target DocumentMetadata of 3.2 with the company at 3.3 is refused, while an
                // equal or older version passes. If reading the targets failed, both targets are 0
                // and any positive company version is refused.
                if (schemaContent.DocumentMetadata < documentMetadataVersion || schemaContent.Content < contentVersion)
                {
                    LoggerMessage<SchemaRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "La BDD del ADD fue abierta y actualizada por una versión de Herramientas Complementarias superior a la instalada", this);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Regresa el porcentaje de avance del proceso migrador
        /// </summary>
        /// <param name="guidProcess"></param>
        /// <returns></returns>
        private int getPercentage(string guidCompany, string guidProcess)
        {
            MigrateRepository repMigrate = new MigrateRepository(guidCompany);

            int percentage = 0;
            do
            {
                percentage = repMigrate.getProgressMigrate(guidProcess);
                if (percentage == -1) { break; }
            } while (percentage < 100);
            return percentage;
        }

        /// <summary>
        /// Fills one object from spGetCurrentVersionSc, keyed by DataBaseType: DocumentMetadata and
        /// Content rows set the matching property, other types are ignored, and a later row of the
        /// same type overwrites an earlier one. Properties with no row, or all properties after an
        /// exception, stay 0, and the error is logged as critical instead of thrown.
        /// </summary>
        private VersionSchemaDB getVersionSchemaDB()
        {

            VersionSchemaDB versionContentSc = new VersionSchemaDB();
            try
            {
                // spParams is shared instance state; a fresh empty list keeps parameters from an
                // earlier call out of this parameterless procedure.
                spParams = new List<System.Data.IDataParameter>();

                DataTable dtReader = gp.ExecuteStoredProcWithResults("spGetCurrentVersionSc", spParams, "DB_Directory");
                if (dtReader.Rows.Count > 0)
                {
                    foreach (DataRow row in dtReader.Rows)
                    {
                        string tipeDataBase = row["DataBaseType"].ToString();
                        // Null or empty types are skipped; DBNull converts to an empty string, so
                        // the two checks cover the same case.
                        if (!row.IsNull("DataBaseType") && !tipeDataBase.Equals(""))
                        {
                            if (tipeDataBase.Equals("DocumentMetadata"))
                            {
                                versionContentSc.DocumentMetadata = Convert.ToDouble(row["CurrentVersion"].ToString());
                            }
                            else if (tipeDataBase.Equals("Content"))
                            {
                                versionContentSc.Content = Convert.ToDouble(row["CurrentVersion"].ToString());
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                LoggerMessage<SchemaRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
            }

            return versionContentSc;
        }

        /// <summary>
        /// Builds one SchemaDBCompany per row returned for the company, reading each column only if
        /// it exists and otherwise defaulting to 0 or an empty string. On an exception, rows
        /// already added are kept and the partial list is returned after a critical log, so callers
        /// see the same shape as a short result.
        /// </summary>
        private List<SchemaDBCompany> getSchemaDBCompany(string guidCompany)
        {
            List<SchemaDBCompany> cltSchemaDB = new List<SchemaDBCompany>();
            SchemaDBCompany schemaDB = null;

            try
            {
                spParams = new List<System.Data.IDataParameter>();
                spParams.Add(new System.Data.SqlClient.SqlParameter("@GuidCompany", guidCompany));

                DataTable dtReader = gp.ExecuteStoredProcWithResults("spGetDataBaseVersionForBackup", spParams, "DB_Directory");
                if (dtReader.Rows.Count > 0)
                {
                    foreach (DataRow row in dtReader.Rows)
                    {
                        schemaDB = new SchemaDBCompany();
                        // Values go through ToString before parsing, so a DBNull IdTemplate or
                        // Version becomes an empty string that Convert rejects, sending control to
                        // the catch.
                        schemaDB.idTemplate = dtReader.Columns.Contains("IdTemplate") ? Convert.ToInt32(row["IdTemplate"].ToString()) : 0;
                        schemaDB.dbName = dtReader.Columns.Contains("DatabaseName") ? row["DatabaseName"].ToString() : string.Empty;
                        schemaDB.schemaVersion = dtReader.Columns.Contains("Version") ? Convert.ToDouble(row["Version"].ToString()) : 0;
                        // A DBNull ErrorDescription becomes an empty string, which
                        // isLastVersionSchemas treats as no error.
                        schemaDB.isInvalidDB = dtReader.Columns.Contains("ErrorDescription") ? row["ErrorDescription"].ToString() : string.Empty;
                        cltSchemaDB.Add(schemaDB);
                    }
                }
            }
            catch (System.Exception e)
            {
                LoggerMessage<SchemaRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
            }

            return cltSchemaDB;
        }
        /// <summary>
        /// Elimina la entrada de control de progreso
        /// </summary>
        /// <param name="guidCompany"></param>
        /// <returns></returns>
        private bool deleteProcessControl(string guidCompany)
        {
            // Process id 7 is the same id saveProcessProgress writes, so this clears that run's
            // rows. The method returns true on success and false after logging; updateSchemaDB
            // ignores the result.
            try
            {
                spParams = new List<System.Data.IDataParameter>();
                spParams.Add(new SqlParameter("@GuidCompany", guidCompany));
                spParams.Add(new SqlParameter("@ProcessID", 7));
                gp.ExecuteStoredProc("spDelProcessControl", spParams, "DB_Directory");
                return true;

            }
            catch (System.Exception e)
            {
                LoggerMessage<SchemaRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
            }

            return false;
        }
        /// <summary>
        /// Guarda o actualiza la entrada del proceo de control de envios a la bdd del ADD para la actualización de los esquemas
        /// </summary>
        /// <param name="guidCompany"></param>
        /// <param name="guidControl"></param>
        /// <param name="percentage"></param>
        private void saveProcessProgress(string guidCompany, string guidControl, int percentage, string ProcessDescription)
        {
            // Errors are logged and swallowed, so progress reporting never interrupts the caller.
            try
            {
                // guidControl receives the process guid from updateSchemaDB. StatusProcess is
                // always Update, and percentage is the caller's stage value, 10 through 100.
                spParams = new List<IDataParameter>();
                spParams.Add(new SqlParameter("@GuidControl", guidControl));
                spParams.Add(new SqlParameter("@GuidCompany", guidCompany));
                spParams.Add(new SqlParameter("@Percentage", percentage));
                spParams.Add(new SqlParameter("@ID_Process", 7));
                spParams.Add(new SqlParameter("@ProcessDescription", ProcessDescription));
                spParams.Add(new SqlParameter("@StatusProcess", "Update"));

                gp.ExecuteStoredProc("spProcessMonitor", spParams, "DB_Directory");
            }
            catch (System.Exception e)
            {
                LoggerMessage<SchemaRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
            }
        }
    }
}
