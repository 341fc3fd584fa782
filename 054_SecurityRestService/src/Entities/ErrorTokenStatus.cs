/*
 * Error codes stored per token; ErrorTokenDictionary.setErrorToken converts the chosen code with
 * Util.getDescription and keeps the result.
 */
namespace SecurityRestService.Entities
{
    /// <summary>
    /// Lista de errores internos provistos por el servicio
    /// </summary>
    public enum ErrorTokenStatus
    {
        /// <summary>
        /// Recorded when the decrypted token is null or verifyToken catches an exception.
        /// </summary>
        [System.ComponentModel.Description("Invalid request")]
        INVALID_REQUEST,

        /// <summary>
        /// Recorded when the decrypted token lacks key or currentDate.
        /// </summary>
        [System.ComponentModel.Description("Invalid client")]
        INVALID_CLIENT,

        [System.ComponentModel.Description("Invalid grant")]
        INVALID_GRANT,

        [System.ComponentModel.Description("Authorization incomplete")]
        AUTHORIZATION_INCOMPLETE,

        [System.ComponentModel.Description("Authorization error")]
        AUTHORIZATION_ERROR
    }
}
