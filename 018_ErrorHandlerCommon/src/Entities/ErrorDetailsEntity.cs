/*
 * Holds a title and a detail text found for one numeric code.
 */
using ErrorHandlerCommon.Enums;
using System;

namespace ErrorHandlerCommon.Entities
{
    public class ErrorDetailsEntity
    {
        public String details { get; set; }
        public String title { get; set; }
    }
}
