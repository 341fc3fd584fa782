using System;

namespace DSLCommon.ErrorHandling
{
    /// <summary>The error body that the REST services return to the client as JSON.</summary>
    public class StorageExceptionMsg
    {
        public ADDERRORCODE code { get; set; }
        public string message { get; set; }
        public string cause { get; set; }
        public string clientMessage { get; set; }
        public string type { get; set; }
        public string category { get; set; }
    }

    /// <summary>A business or validation error whose details go back to the client as they are.</summary>
    public class StorageException : Exception
    {
        public StorageExceptionMsg details { get; set; }

        public StorageException(string message, StorageExceptionMsg details) : base(message)
        {
            this.details = details;
        }

        /// <summary>A client error with only its code: the message is the cause and what the client reads.</summary>
        public StorageException(string message, ADDERRORCODE code)
            : this(message, new StorageExceptionMsg { code = code, message = message, cause = message, clientMessage = message,
                type = StorageErrors.getDescription(AddErrorType.VALIDATION), category = StorageErrors.getDescription(AddErrorCategory.Client) })
        {
        }
    }

    public static class RestExceptionHandling
    {
        /// <summary>
        /// The error body for an ExceptionDSL: its code (when it is a number) and its message; the
        /// client message is the message that the code stands for.
        /// </summary>
        public static StorageExceptionMsg GetExceptionMsg(ExceptionDSL ex)
        {
            int number;
            string saciMessage = DSLErrorHandler.DSLErrorConvert(ex.CodeError).SaciMessage;
            return new StorageExceptionMsg
            {
                code = int.TryParse(ex.CodeError, out number) ? (ADDERRORCODE)number : ADDERRORCODE.DEFAULT,
                message = ex.Message,
                cause = ex.InnerException != null ? ex.InnerException.Message : ex.Message,
                clientMessage = string.IsNullOrEmpty(saciMessage) ? ex.Message : saciMessage,
                type = StorageErrors.getDescription(AddErrorType.ERROR),
                category = StorageErrors.getDescription(AddErrorCategory.PROCESS)
            };
        }
    }
}
