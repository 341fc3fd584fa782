/*
 * Carries the four per-company database names, content and metadata for documents and others, as
 * SQLProvider reads them.
 */
namespace ContentManager.Database
{
    public class DBDirectory
    {
        public string dbDocumentContent { get; set; }
        public string dbOtherContent { get; set; }
        public string dbDocumentMetadata { get; set; }
        public string dbOtherMetadata { get; set; }
    }
}
