/*
 * Error body read from the platform API; launchException appends the errors list to detail when
 * the list is non-empty.
 */
using System.Collections.Generic;

namespace PlatformClientOAuth2.Entities
{
    public class ResponseError
    {
        public int status { get; set; }
        public string title { get; set; }
        public string detail { get; set; }
        public string traceId { get; set; }
        public List<string> errors { get; set; }
    }
}
