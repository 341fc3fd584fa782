using System.Web.Services.Protocols;
using ComponenteFiscal.Domain;

namespace ComponenteFiscal.Utilities
{
    static class WebClientConfigurator
    {
        /// <summary>Apunta el cliente SOAP a la dirección y tiempo de espera de la conexión.</summary>
        public static WebClientProtocol applyConfig(WebClientProtocol client, Connection connection)
        {
            if (!string.IsNullOrEmpty(connection.Url))
            {
                client.Url = connection.Url;
            }
            if (connection.Timeout > 0)
            {
                client.Timeout = connection.Timeout;
            }
            return client;
        }
    }
}
