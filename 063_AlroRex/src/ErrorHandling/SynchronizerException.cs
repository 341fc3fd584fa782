/*
 * Defines a second exception type whose body holds an error code, a cause message, client text,
 * and the type and category as strings.
 */
using System;
using System.Runtime.Serialization;

namespace AlroRex.ErrorHandling
{
    public class SynchronizerException : Exception, ISerializable
    {
        public SynchronizerExceptionMsg details { get; set; }
        public SynchronizerException() : base() { }
        public SynchronizerException(string message) : base(message) { }
        /// <summary>
        /// Only this constructor sets details; the others leave it null.
        /// </summary>
        public SynchronizerException(string message, SynchronizerExceptionMsg details) : base(message)
        {
            this.details = details;
        }
    }

    public class SynchronizerExceptionMsg
    {
        public ErrorCode code { get; set; }
        public string cause { get; set; }
        public string clientMessage { get; set; }
        public string type { get; set; }
        public string category { get; set; }
    }
}
