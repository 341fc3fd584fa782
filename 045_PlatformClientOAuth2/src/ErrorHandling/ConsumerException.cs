/*
 * Thrown by Consumer for failed or 204 API responses. Its details hold the code, title, detail and
 * trace id that ClientOAuth2 copies into the error JSON it returns; the parameterless constructor
 * leaves details null.
 */
using System;

namespace PlatformClientOAuth2.ErrorHandling
{
    [Serializable]
    public class ConsumerException : Exception
    {
        public ConsumerExceptionMsg details { get; set; }

        public ConsumerException()
        {
        }

        public ConsumerException(string message, ConsumerExceptionMsg details)
            : base(message)
        {
            this.details = details;
        }
    }

    public class ConsumerExceptionMsg
    {
        public int code { get; set; }
        public string title { get; set; }
        public string detail { get; set; }
        public string traceId { get; set; }
    }
}
