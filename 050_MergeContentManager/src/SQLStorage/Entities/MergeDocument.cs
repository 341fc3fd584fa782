/*
 * Property holders filled by SQLProvider: DBNames takes four database names from the first result
 * row, and each MergeDocument holds one row of the document list, with every column kept as a
 * string and NULL stored as empty.
 */
namespace MergeContentManager.SQLStorage.Entities
{
    public class DBNames
    {
        public string documentMetadata
        { get; set; }

        public string documentContent
        { get; set; }

        public string otherMetadata
        { get; set; }

        public string otherContent
        { get; set; }
    }

    public class MergeDocument
    {        
        public string guidProcess { get; set; }

        public string guidDestination { get; set; }

        public string guidSource { get; set; }
        
        public string guidDocument { get; set; }

        public string guidDocumentOrig { get; set; }
        
        public string storage { get; set; }
        
        public string docType { get; set; }

        public string operation { get; set; }

        public string UUID { get; set; }
    }
}
