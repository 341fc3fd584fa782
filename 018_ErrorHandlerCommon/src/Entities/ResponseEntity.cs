/*
 * Carries an error response: the ErrorCode, the title and detail texts found for it, a trace id,
 * and the list of error messages.
 */
using ErrorHandlerCommon.Enums;
using System;
using System.Collections.Generic;

namespace ErrorHandlerCommon.Entities
{
    public class ResponseEntity
    {

        public ErrorCode status { get; set; }
        public String title { get; set; }
        public String detail { get; set; }
        public String traceId { get; set; }
        public List<String> errors { get; set; }

    }
}
