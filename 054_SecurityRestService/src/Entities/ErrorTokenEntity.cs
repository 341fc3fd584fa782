namespace SecurityRestService.Entities
{
    /// <summary>
    /// Información de error generado por la verificación del error
    /// </summary>
    public class ErrorTokenEntity
    {
        /// <summary>
        /// Error interno que se genera por el servicio
        /// </summary>
        public string error { get; set; }

        /// <summary>
        /// Description del error a mostrar
        /// </summary>
        public string errorDescription { get; set; }
    }
}
