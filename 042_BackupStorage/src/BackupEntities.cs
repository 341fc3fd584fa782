using System.Collections.Generic;

namespace BackupStorage
{
    /// <summary>
    /// The storage and data kinds of a backed-up database, written lower-case in controlDocument.json.
    /// </summary>
    public enum Types
    {
        document,
        other,
        metadata,
        content
    }

    /// <summary>
    /// The company's row of the directory (spGetDD) that the backup carries.
    /// </summary>
    public class RowData
    {
        public string GuidCompany { get; set; }
        public string Version { get; set; }
        public string NombreEmpresa { get; set; }
        public string Syncronized { get; set; }
        public string Accesibility { get; set; }
        public string TimeStamp { get; set; }
        public string Alias { get; set; }
        public string RFC { get; set; }
        public string CompanyPath { get; set; }
        public string DB_DocumentsMetadata { get; set; }
        public string DB_DocumentsContent { get; set; }
        public string DB_OthersMetadata { get; set; }
        public string DB_OthersContent { get; set; }
    }

    /// <summary>
    /// controlDocument.json: the company, the SQL Server version, the owners and one entry per file of the backup.
    /// RestoreStorage (016) reads it back.
    /// </summary>
    public class JsonBackup
    {
        public string DateBackUp { get; set; }
        public string GuidCompany { get; set; }
        public string Version { get; set; }
        public string NombreEmpresa { get; set; }
        public string Syncronized { get; set; }
        public string Accesibility { get; set; }
        public string TimeStamp { get; set; }
        public string Alias { get; set; }
        public string RFC { get; set; }
        public string CompanyPath { get; set; }
        public string StorageType { get; set; }
        public string ProductVersion { get; set; }
        /// <summary>guidOwner, applicationType, memberType, read, write of each owner.</summary>
        public List<Dictionary<string, string>> Owners { get; set; }
        public List<JsonBackupOptions> BackupOptions { get; set; }
    }

    /// <summary>
    /// One file of the backup: a database (.bak) or a file-system folder (.zip).
    /// </summary>
    public class JsonBackupOptions
    {
        public string backup { get; set; }
        public string storageType { get; set; }
        public string dataType { get; set; }
        /// <summary>"database" or "filesystem".</summary>
        public string backupType { get; set; }
        public int TotalReg { get; set; }
        public string TotalDisk { get; set; }
        public string VersionSchema { get; set; }
    }
}
