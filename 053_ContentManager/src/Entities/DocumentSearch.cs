/*
 * One entry of the list getContentDocs accepts, at most 100 per call.
 */
namespace ContentManager.Entities
{
    public class DocumentSearch
    {
        public string guidDocument { get; set; }

        public DBDocumentType dbDocumentType { get; set; }
    }
}
