/*
 * restoreSQL rejects a backup if either schema version exceeds the installed one.
 */
namespace RestoreStorage.Entities
{
    public class VersionSchemaDB
    {
        public double DocumentMetadata { get; set; }
        public double Content { get; set; }
    }
}
