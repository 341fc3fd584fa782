/*
 * Describes the state of one download request: its operation id, current process name and id,
 * cancelled and delete-ready flags, and an error code with description lines, detail and title.
 */
using System.Collections.Generic;
namespace AlroRex.Entities
{
    public class RequestDownloadEntity
    {
        public string operationId { get; set; }
        public string currentProcess { get; set; }
        public int currentProcessId { get; set; }
        public bool cancelledFlag { get; set; }
        public bool deleteReadyFlag { get; set; }
        public int errorCode { get; set; }
        public List<string> errorDescription { get; set; }
        public string errorDetail { get; set; }
        public string errorTitle { get; set; }
    }
}
