/*
 * Updates a company's row in the company directory database from the fields of a restore control
 * document. It builds a column-to-value map from the document's non-empty fields and passes it,
 * with the company GUID and a connection string for dbDirectory, to
 * SQLProvider.updateDatabaseDirectory. Owners are written through updateOwners only after that
 * update has succeeded.
 */
using System;
using System.Collections.Generic;
using DSLCommon;
using DSLCommon.SQLStorage;
using System.IO.Compression;
using System.Reflection;
using RestoreStorage.Database;
using ScriptApplier;
using Newtonsoft.Json.Linq;
using DSLCommon.ErrorHandling;
using Newtonsoft.Json;
using Ionic.Zip;

namespace RestoreStorage
{
    public partial class RestoreSQLStorage
    {
        /// <summary>
        /// Writes the company's directory row from the control document. A failure is logged as
        /// critical and thrown on, so the restore ends with its error.
        /// </summary>
        private void updateDatabaseDirectory(string guidDSL, dynamic docControljson)
        {
            SQLProvider db = SQLProvider.Instance;
            try
            {
                // The connection string is built once and reused by updateOwners, so both writes
                // go to the same directory database.
                String connectionString = SqlConnector.getConnectionString(dbDirectory);
                LoggerMessage<RestoreSQLStorage>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "Se obtuvo la cadena de conexion a la base de datos", this);
                LoggerMessage<RestoreSQLStorage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Inicia la actualización del directorio de empresas", this);
                // GuidCompany is always present. Every other key is added only when the document
                // supplies a value.
                Dictionary<String, String> dicValues = new Dictionary<string, string>();
                dicValues.Add("GuidCompany", guidDSL);
                // Each optional field is skipped when it is null or an empty string. For example,
                // Alias "" adds no Alias entry, while Alias "X" adds Alias=X.
                if (docControljson.Version != null && !((string)docControljson.Version).Equals(""))
                    dicValues.Add("Version", (string)(docControljson.Version));
                if (docControljson.NombreEmpresa != null && !((string)docControljson.NombreEmpresa).Equals(""))
                    dicValues.Add("NombreEmpresa", (string)(docControljson.NombreEmpresa));
                if (docControljson.Syncronized != null && !((string)docControljson.Syncronized).Equals(""))
                    dicValues.Add("Syncronized", (string)(docControljson.Syncronized));
                if (docControljson.Accesibility != null && !((string)docControljson.Accesibility).Equals(""))
                    dicValues.Add("Accesibility", (string)(docControljson.Accesibility));
                if (docControljson.TimeStamp != null && !((string)docControljson.TimeStamp).Equals(""))
                    dicValues.Add("TimeStamp", (string)(docControljson.TimeStamp));
                if (docControljson.Alias != null && !((string)docControljson.Alias).Equals(""))
                    dicValues.Add("Alias", (string)(docControljson.Alias));
                if (docControljson.RFC != null && !((string)docControljson.RFC).Equals(""))
                    dicValues.Add("RFC", (string)(docControljson.RFC));
                if (docControljson.CompanyPath != null && !((string)docControljson.CompanyPath).Equals(""))
                    dicValues.Add("CompanyPath", (string)(docControljson.CompanyPath));
                // A false result becomes an exception, so it reaches the catch block below and the
                // owners update is skipped.
                if (!db.updateDatabaseDirectory(guidDSL, dicValues, connectionString))
                {
                    throw new Exception("No se pudo actualizar el directorio de empresas");
                }
                // Owners is optional. When it is absent, only the directory row is written.
                if (docControljson.Owners != null)
                {
                    updateOwners(guidDSL, docControljson.Owners, connectionString);
                }
                LoggerMessage<RestoreSQLStorage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Termina la actualización del directorio de empresas", this);
            }
            catch (Exception e)
            {
                // Only the message is logged, not the stack trace; restoreSQL reports the error.
                LoggerMessage<RestoreSQLStorage>.loggerCritical(MethodBase.GetCurrentMethod().Name, "Error al Actualizar el directorio de empresas - " + e.Message, this);
                // A bare throw rethrows the same exception and keeps its original stack trace for
                // the caller.
                throw;
            }

        }
    }
}
