/*
 * Flat record of one company: guidCompany, version, nombreEmpresa, its four database strings,
 * timeStamp, alias and rfc. Every field is a plain string, so nothing here parses or checks the
 * values.
 */
namespace RestoreStorage.Entities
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
