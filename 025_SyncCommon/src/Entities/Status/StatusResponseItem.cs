/*
 * One status row per request, with status code and text, error message and document count.
 */
namespace SyncCommon.Entities.Status
{
    public class StatusResponseItem
    {
        public string RequestID { get; set; }
        public int StatusID { get; set; }
        public string Status { get; set; }
        public string ErrorMessage { get; set; }
        public int NumberDocuments { get; set; }
    }
}
