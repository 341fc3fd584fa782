using System.Data.SqlClient;

namespace DSLCommon.ErrorHandling
{
    public static class SQLExceptionHandling
    {
        /// <summary>
        /// The error body for an error of SQL Server: its message, and for the client the meaning
        /// of its number (a repeated key, a reference that doesn't exist, no access to the
        /// database, a timeout), else a general database message.
        /// </summary>
        public static StorageExceptionMsg GetExceptionMsg(SqlException ex)
        {
            string clientMessage;
            switch (ex.Number)
            {
                case 2601:
                case 2627: clientMessage = "El registro ya existe en la base de datos"; break;
                case 547: clientMessage = "El registro hace referencia a información que no existe o es usada por otra"; break;
                case 4060:
                case 18456: clientMessage = "No fue posible acceder a la base de datos"; break;
                case -2: clientMessage = "La base de datos tardó demasiado en responder"; break;
                default: clientMessage = "Ocurrió un error en la base de datos"; break;
            }
            return new StorageExceptionMsg
            {
                code = ADDERRORCODE.SERVER_ERROR,
                message = ex.Message,
                cause = "SQL " + ex.Number,
                clientMessage = clientMessage,
                type = StorageErrors.getDescription(AddErrorType.DATABASE),
                category = StorageErrors.getDescription(AddErrorCategory.PROCESS)
            };
        }
    }
}
