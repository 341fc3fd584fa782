/*
 * Groups four database strings: document metadata and content, other metadata and content.
 */
namespace RestoreStorage.Entities
{
    public class DBCompany
    {
        public string DBDocumentMetadata { get; set; }
        public string DBDocumentContent { get; set; }
        public string DBOtherMetadata { get; set; }
        public string DBOtherContent { get; set; }
    }
}
