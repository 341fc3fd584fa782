/*
 * Holds a backup item's database name, storage type and data type.
 */
namespace RestoreStorage.Entities
{
    public class BackupFile
    {
        public string dbName { get; set; }
        public string storageType { get; set; }
        public string dataType { get; set; }
    }
}
