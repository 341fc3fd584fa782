/*
 * Error shape serialized back to the caller. The constructor sets code 0 and empty strings, so
 * unset fields come out as empty text rather than null.
 */
using System;

namespace PlatformClientOAuth2.Entities
{
    public class ResponseClientOauthDataError
    {
        public int code;
        public string title { get; set; }
        public string detail { get; set; }
        public string traceId { get; set; }

        public ResponseClientOauthDataError()
        {
            this.code = 0;
            this.title = String.Empty;
            this.detail = string.Empty;
            this.traceId = string.Empty;
        }
    }
}
