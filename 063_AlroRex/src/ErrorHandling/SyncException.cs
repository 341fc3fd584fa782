/*
 * Defines an exception that carries a structured error body: a status code, a title, a detail, a
 * trace id and a list of error messages.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace AlroRex.ErrorHandling
{
    [Serializable]
    public class SyncException : Exception, ISerializable 
    {
        public SyncExceptionMsg details { get; set; }
        public SyncException() : base() { }
        public SyncException(string message) : base(message) { }
        /// <summary>
        /// Only this constructor sets details; the other two leave it null.
        /// </summary>
        public SyncException(string message, SyncExceptionMsg details) : base (message)
        {
            this.details = details;
        }
    }

    public class SyncExceptionMsg
    {
        public ErrorCode status { get; set; }
        public string title { get; set; }
        public string detail { get; set; }
        public string traceId { get; set; }
        public List<string> errors { get; set; }
    }
}
