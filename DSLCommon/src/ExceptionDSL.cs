using System;

namespace DSLCommon
{
    /// <summary>An error of the digital storage, carrying the code of DSLErrorHandler's dictionary.</summary>
    [Serializable]
    public class ExceptionDSL : Exception
    {
        public string CodeError { get; set; }

        /// <summary>Detail that the caller adds to the message (the rejected value, for example).</summary>
        public string Detail { get; set; }

        public ExceptionDSL(string message, string codeError) : base(message)
        {
            CodeError = codeError;
        }

        public ExceptionDSL(string message, string codeError, Exception innerException) : base(message, innerException)
        {
            CodeError = codeError;
        }

        public ExceptionDSL(string message, string detail, string codeError) : base(message)
        {
            Detail = detail;
            CodeError = codeError;
        }
    }

    /// <summary>Codes of DSLErrorHandler's dictionary, written as enum names (ExceptionCodes._12203.ToString() is "_12203").</summary>
    public enum ExceptionCodes
    {
        _12023 = 12023,
        _12103 = 12103,
        _12109 = 12109,
        _12201 = 12201,
        _12202 = 12202,
        _12203 = 12203
    }

    /// <summary>Log categories of the digital storage.</summary>
    public static class LoggerCategory
    {
        public const string TRACE = "Trace";
        public const string ExceptionHandling = "ExceptionHandling";
    }
}
