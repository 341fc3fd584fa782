using System;
using System.Data.SqlClient;
using Ionic.Zip;
using Newtonsoft.Json;
using System.Security.Cryptography;

namespace RestoreStorage
{
    public partial class RestoreSQLStorage
    {

        #region Métodos Auxiliares


        /// <summary>
        /// Retorna o nome do Banco de Dados de acordo com o tipo de backup e a empresa passada por parâmetro
        /// </summary>
        /// <param name="company">Empresa</param>
        /// <param name="itemBackup">Item de backup</param>
        /// <returns>Nome do banco de dados</returns>
        private string getDBName(RestoreStorage.Entities.DBCompany company, dynamic itemBackup)
        {
            // Stays empty unless all three fields match one of the four combinations below, so any
            // backupType other than "database" (or unknown storage/data type) returns an empty
            // name; callers must treat empty as "not a database backup".
            string dbtoRestore = String.Empty;

            //Data MetaData
            if (((string)itemBackup.storageType).Equals("document") && ((string)itemBackup.dataType).Equals("metadata") && ((string)itemBackup.backupType).Equals("database"))
            {
                // Comparisons are ordinal and case-sensitive, so "Document" or "METADATA" fall
                // through to the empty result. A missing field casts to null and Equals then
                // throws.
                dbtoRestore = company.DBDocumentMetadata;
            }
            else if (((string)itemBackup.storageType).Equals("document") && ((string)itemBackup.dataType).Equals("content") && ((string)itemBackup.backupType).Equals("database"))
            {
                dbtoRestore = company.DBDocumentContent;
            }
            else if (((string)itemBackup.storageType).Equals("other") && ((string)itemBackup.dataType).Equals("metadata") && ((string)itemBackup.backupType).Equals("database"))
            {
                dbtoRestore = company.DBOtherMetadata;
            }
            else if (((string)itemBackup.storageType).Equals("other") && ((string)itemBackup.dataType).Equals("content") && ((string)itemBackup.backupType).Equals("database"))
            {
                dbtoRestore = company.DBOtherContent;
            }

            // Returns the company's configured name as is; an unset one yields null.
            return dbtoRestore;
        }

        #endregion
    }
}
