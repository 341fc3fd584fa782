using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using DSLCommon;
using ErrorHandling = DSLCommon.ErrorHandling;
using Ionic.Zip;
using Newtonsoft.Json.Linq;

namespace RestoreStorage
{
    public partial class RestoreSQLStorage
    {
        /// <summary>
        /// Método que inserta los propietarios de la empresa
        /// </summary>
        /// <param name="guidCompany"></param>
        /// <param name="listOwners"></param>
        /// <param name="connStr"></param>
        private void updateOwners(string guidCompany, dynamic listOwners, string connStr)
        {
            //Se definen los objetos de la conexión
            var sqlProvider = RestoreStorage.Database.SQLProvider.Instance;

            //Se estructura la información en listas de diccionarios en formato json para poder actualizar la tabla StorageOwnwer
            var owners = Enumerable.ToList(Enumerable.Select(Enumerable.Cast<dynamic>((IEnumerable)listOwners), j => j));

            // An empty listing writes nothing. A null listOwners throws from Cast, and this method
            // does not catch it.
            if (owners.Count != 0)
            {
                foreach (var owner in owners)
                {
                    // Every field is cast to string, so read and write must come in the listing as
                    // strings. A failed update is logged and thrown, so the restore ends with its
                    // error.
                    if (!sqlProvider.updateOwner(guidCompany, (string)owner.guidOwner, (string)owner.applicationType, (string)owner.memberType, (string)owner.read, (string)owner.write, connStr))
                    {
                        ErrorHandling.LoggerMessage<RestoreSQLStorage>.loggerError(MethodBase.GetCurrentMethod().Name, "Error al insertar el owner de la empresa", this);
                        throw new Exception("Error al insertar el owner de la empresa");
                    }
                }
            }
        }

        /// <summary>
        /// Método que busca el nombre de la base de datos para realizar la restauración
        /// </summary>
        /// <param name="docJson"></param>
        /// <param name="storageType"></param>
        /// <param name="dataType"></param>
        /// <param name="backupType"></param>
        /// <returns></returns>
        private string findDB(dynamic docJson, string storageType, string dataType, string backupType)
        {
            //Se inicializan las variables locales
            string logMsg = string.Empty;
            // The stays-null case is what triggers each looser match below.
            string filterDB = null;

            // Any failure returns null, just as when nothing matches. Examples are a listing entry
            // missing storageType, backupType or backup, or a docJson that is not
            // enumerable.
            try
            {
                ErrorHandling.LoggerMessage<RestoreSQLStorage>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Determina los nombre de las bases de datos", this);

                //Se lee la información del JSON almacenado en el archivo DataFile y se determina el nombre de la base de datos para restaurar
                filterDB = Enumerable.FirstOrDefault(Enumerable.Select(Enumerable.Where(Enumerable.Cast<dynamic>((IEnumerable)docJson), p => ((string)p.storageType).ToLower().Equals(storageType) && (string)p.dataType != null && ((string)p.dataType).ToLower().Equals(dataType) && ((string)p.backupType).ToLower().Equals(backupType)), p => ((string)p.backup).ToLower()));

                //Si no existe registro del tipo especifico de base de datos, se determina el nombre de la base de datos para restaurar
                if (filterDB == null)
                {
                    // First fallback: drop the storage type and match data and backup type only.
                    // The first match in listing order wins.
                    filterDB = Enumerable.FirstOrDefault(Enumerable.Select(Enumerable.Where(Enumerable.Cast<dynamic>((IEnumerable)docJson), p => (string)p.dataType != null && ((string)p.dataType).ToLower().Equals(dataType) && ((string)p.backupType).ToLower().Equals(backupType)), p => ((string)p.backup).ToLower()));
                }

                //Si no existe registro que indique el tipo de datos, se determina el nombre únicamente por el tipo de respaldo
                if (filterDB == null)
                {
                    // Last fallback: match on backup type alone, so the first entry of that type
                    // is used whatever its storage or data type.
                    filterDB = Enumerable.FirstOrDefault(Enumerable.Select(Enumerable.Where(Enumerable.Cast<dynamic>((IEnumerable)docJson), p => ((string)p.backupType).ToLower().Equals(backupType)), p => ((string)p.backup).ToLower()));
                }

                // Only the lowercase ".bak" is removed. This works because the name was lowercased
                // when it was selected, and any ".bak" elsewhere in the name is removed too.
                filterDB = filterDB != null ? filterDB.Replace(".bak", "") : null;

                logMsg = string.Format("El nombre de la base de datos de tipo {0} es {1}", storageType, filterDB);
                ErrorHandling.LoggerMessage<RestoreSQLStorage>.loggerVerbose(MethodBase.GetCurrentMethod().Name, logMsg, this);

                return filterDB;
            }
            catch (Exception ex)
            {
                logMsg = string.Format("Error al buscar el nombre de la base de datos: {0}", ex.Message);
                ErrorHandling.LoggerMessage<RestoreSQLStorage>.loggerCritical(MethodBase.GetCurrentMethod().Name, logMsg, this);
                return null;
            }
        }
    }
}
