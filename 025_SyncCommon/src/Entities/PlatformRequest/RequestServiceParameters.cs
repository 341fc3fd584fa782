/*
 * A request for the platform service: the shared TokenDto fields plus certificate paths, password,
 * date range, a numeric request type and a document type.
 */
using System;

namespace SyncCommon.Entities.PlatformRequest
{
    public class RequestServiceParameters : TokenDto
    {
        /// <summary>
        /// Copies only the four base fields. The DateTimeOffset dates default to MinValue and
        /// TypeRequest to 0.
        /// </summary>
        public RequestServiceParameters(TokenDto baseInfo)
        {
            Token = baseInfo.Token;
            Rfc = baseInfo.Rfc;
            Url = baseInfo.Url;
            UrlCertificate = baseInfo.UrlCertificate;
        }
        public RequestServiceParameters()
        {

        }

        public string PathCert { get; set; }

        public string PathKey { get; set; }

        public string Password { get; set; }

        public DateTimeOffset StartDate { get; set; }

        public DateTimeOffset EndDate { get; set; }

        public int TypeRequest { get; set; }

        /// <summary>
        /// The kind of document asked for (the scheduler asks for "cfdi").
        /// </summary>
        public string DocumentType { get; set; }
    }
}
