/*
 * A plain error record: an HTTP code, an error code, a message and a detail text.
 */
namespace OrchestratorWorker.Entities
{
    /// <summary>
    /// Entidad de error
    /// </summary>
    public class ServiceErrorEntity
    {
        public int httpCode { get; set; }

        public int errorCode { get; set; }

        public string message { get; set; }

        public string errorDetail { get; set; }
    }
}
