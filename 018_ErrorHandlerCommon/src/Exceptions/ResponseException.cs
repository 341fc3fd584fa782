/*
 * An exception that carries a ResponseEntity, so the error code, texts and messages built by
 * ErrorResponseHandler travel with the throw.
 */
using ErrorHandlerCommon.Entities;
using System;

namespace ErrorHandlerCommon.Exceptions
{
    public class ResponseException : Exception
    {
        public ResponseEntity details;
        public ResponseException()
            : base()
        {
        }

        public ResponseException(string message)
            : base(message)
        {
        }

        public ResponseException(string message, ResponseEntity details)
            : base(message)
        {
            this.details = details;
        }

    }
}
