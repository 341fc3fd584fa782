/*
 * Enumerates the two kinds of backup source: a database or the file system.
 */
using System.Data.SqlClient;

namespace RestoreStorage.Entities
{
    public enum BackupType
    {
        Database,
        FileSystem
    }
}
