/*
 * Groups a document's GUID, type text, timestamp, source file, path and its ContentManager
 * DocumentType value as plain settable properties.
 */
using ContentManager;

namespace Migrador.Entities
{
    public class DocumentEntity
    {
        public string guidDocument { get; set; }
        public string docType { get; set; }
        public string timeStamp { get; set; }
        public string sourceFile { get; set; }
        public string pathFile { get; set; }
        public DocumentType documentType { get; set; }
    }
}
