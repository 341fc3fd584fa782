using DSLCommon.ErrorHandling;
using DSLCommon.SQLStorage;
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace EVVIMEXDelivery.Repository
{
    /// <summary>
    /// Consultas de empresas en el directorio de bases de datos (DB_Directory).
    /// </summary>
    public class CompanyRepository
    {
        /// <summary>
        /// Metodo para validar la existencia de una empresa por medio del guid
        /// </summary>
        /// <param name="guidCompany">Guid identificador de la empresa</param>
        /// <returns>true cuando el procedimiento de la llave ValidateDatabases devuelve al menos un registro</returns>
        public bool existsCompany(string guidCompany)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(SqlConnector.getConnectionString("DB_Directory")))
                using (SqlCommand command = new SqlCommand(ConfigurationManager.AppSettings["ValidateDatabases"], connection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@GuidCompany", guidCompany);
                    connection.Open();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        return reader.Read();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerMessage<CompanyRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
            }
            return false;
        }
    }
}
