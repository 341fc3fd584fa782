/*
 * Plain data holder for one scheduled request: its identifiers, timing, string status flags,
 * attempt count, document count and error details, with no behavior.
 */
using System.Collections.Generic;

namespace PelbeTor.Entities
{
    public class ScheduledRequestEntity {

        public string guidProcess { get; set; }
        public string operationId { get; set; }
        public string guidProcessDownload { get; set; }
        public string currentProcess { get; set; }
        public string timeStamp { get; set; }
        public string requestType { get; set; }  
        public string startDate { get; set; }
        public string endDate { get; set; }
        public string cancelledFlag { get; set; }
        public string deleteReadyFlag { get; set; }
        public string seenFlag { get; set; }
        /// <summary>
        /// Attempt counter; it is 0 on a new instance, and nothing here limits it.
        /// </summary>
        public int tries { get; set; }

        // number of documents downloaded
        public int numberDocuments { get; set; }
        public int errorCode { get; set; }

        /// <summary>
        /// Left null until a list is assigned, so code adding entries must create it first.
        /// </summary>
        public List<string> errorDescription { get; set; }
        public string errorDetail { get; set; }
        public string errorTitle { get; set; }
    }
}
