using System.Data.SqlClient;

namespace DSLCommon.ErrorHandling
{
    public static class SQLExceptionHandling
    {
        /// <summary>The error body for a SQL Server error: its message, with the server's error number as the cause.</summary>
        public static StorageExceptionMsg GetExceptionMsg(SqlException ex)
        {
            return new StorageExceptionMsg
            {
                code = ADDERRORCODE.SERVER_ERROR,
                message = ex.Message,
                cause = string.Format("Error {0} de SQL Server", ex.Number),
                clientMessage = "Ocurrió un error al consultar la base de datos",
                type = StorageErrors.getDescription(AddErrorType.DATABASE),
                category = StorageErrors.getDescription(AddErrorCategory.ERROR_BD)
            };
        }
    }
}
