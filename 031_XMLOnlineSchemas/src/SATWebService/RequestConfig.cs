/*
 * Mutable settings for one request: a date range with offsets, an Rfc string and an integer
 * request type.
 */
using System;

namespace XMLOnline.Schemas.SATWebService
{
    public class RequestConfig
    {
        public DateTimeOffset StartDate { get; set; }
        public DateTimeOffset EndDate { get; set; }
        public string Rfc { get; set; }
        public int TypeRequest { get; set; }
    }
}
