/*
 * Carries the result of the browser authorization step: the code, the scope and the client id,
 * plus an error record whose code 0 means no error.
 */
using System;

namespace PlatformClientOAuth2.Entities
{
    public class ChallengeCodeData
    {
        public string code;
        public string scope;
        public string clientId;
        public ChallengeCodeDataError error;

        /// <summary>
        /// Creates the error record up front, so callers can set its fields without first checking
        /// for null.
        /// </summary>
        public ChallengeCodeData()
        {
            this.error = new ChallengeCodeDataError();
        }
    }

    public class ChallengeCodeDataError
    {
        public int code;
        public string title { get; set; }
        public string detail { get; set; }

        public ChallengeCodeDataError()
        {
            this.code = 0;
            this.title = String.Empty;
            this.detail = String.Empty;
        }
    }
}
