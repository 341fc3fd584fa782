/*
 * Rows built by SchemaRepository: one SchemaDBCompany per company database from
 * spGetDataBaseVersionForBackup, and one VersionSchemaDB holding the target versions from
 * spGetCurrentVersionSc.
 */
namespace AllaZa.Repository.Parameters
{
    public class SchemaDBCompany
    {
        public int idTemplate { get; set; }
        public string dbName { get; set; }
        public double schemaVersion { get; set; }
        public string isInvalidDB { get; set; }
    }
    public class VersionSchemaDB
    {
        public double DocumentMetadata { get; set; }
        public double Content { get; set; }
    }
}
