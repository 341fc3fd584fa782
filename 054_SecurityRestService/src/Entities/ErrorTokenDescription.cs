namespace SecurityRestService.Entities
{
    /// <summary>
    /// Lista de mensajes de error provistos por el mismo servicio
    /// </summary>
    public class ErrorTokenDescription
    {
        /// <summary>
        /// Stored as the errorDescription of ErrorTokenDictionary entries, paired with the matching
        /// ErrorTokenStatus member.
        /// </summary>
        public const string INVALID_REQUEST_MSG = "Parámetros de autenticación incompletos";

        public const string INVALID_CLIENT_MSG = "Parámetros de autenticación inválidos";

        public const string INVALID_GRANT_MSG = "El tiempo de la autenticación ha expirado";
    }
}
