namespace SecurityRestService
{
    /// <summary>
    /// Definición de Web Service Rest para verificar el token de seguridad generado válido o no válido gracias a los parámetros actuales del systema del usaurio
    /// </summary>
    public interface ISecurityRestService
    {
        /// <summary>
        /// Returns true only when the token is accepted; rejections come back as false.
        /// </summary>
        bool verifyToken(string token);
        
    }


}
