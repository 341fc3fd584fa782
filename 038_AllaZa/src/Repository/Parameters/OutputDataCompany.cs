/*
 * Flat property bag for one company: its guid, alias, rfc, version and timestamp, plus the names
 * of four databases, document and other, each split into metadata and content.
 */
namespace AllaZa.Repository.Parameters
{
    public class OutputDataCompany
    {
        public string guidCompany { get; set; }
        public string version { get; set; }
        public string nombreEmpresa { get; set; }
        public string dbDocumentMetadata { get; set; }
        public string dbDocumentContent { get; set; }
        public string dbOtherMetadata { get; set; }
        public string dbOtherContent { get; set; }
        public string timeStamp { get; set; }
        public string alias { get; set; }
        public string rfc { get; set; }
    }
}
