/*
 * Carries a failure category alongside the message: Type holds an ExceptionType value stored as
 * int, set once by either constructor.
 */
using System;

namespace ComponenteFiscal.Domain
{
    public enum ExceptionType
    {
        DataError,
        ConfigurationError,
        FIELDEConfigurationError,
        SignerError,
        SignerConfigurationError
    }

    [Serializable]
    public class InternalException : Exception
    {
        /// <summary>Un valor de ExceptionType.</summary>
        public int Type { get; private set; }

        public InternalException(string message, int type)
            : base(message)
        {
            Type = type;
        }

        /// <summary>
        /// Keeps the underlying exception as InnerException.
        /// </summary>
        public InternalException(Exception inner, string message, int type)
            : base(message, inner)
        {
            Type = type;
        }
    }
}
