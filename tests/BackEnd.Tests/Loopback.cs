using System.Net;
using System.Net.Sockets;

namespace BackEnd.Tests
{
    /// <summary>Ports on 127.0.0.1 for the servers and peers that the tests start.</summary>
    internal static class Loopback
    {
        internal static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
