/*
 * Drives a call on `IICommands` through .NET Remoting over TCP and checks that all eighteen
 * arguments arrive, in order, at an `Observer` attached to `Cache`. A `Commands` singleton is
 * registered on a loopback channel, and a client proxy calls it, all inside one process. The test
 * expects the server object to forward the call to whatever `Cache.Attach` was given.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using XMLEnLinea.Remoting;
using Xunit;

namespace BackEnd.Tests.XMLEnLineaRemoting
{
    public class CommandsTests
    {
        private class Observer : IICommands
        {
            /// <summary>
            /// Null until `Visor_Ejecutar` runs, so an unforwarded call fails the comparison.
            /// </summary>
            internal string[] Received;

            public void Visor_Ejecutar(string pGuidEmpresa, string pPeriodo, string pEjercicio, string pUrl, string pIdVistaDefault, string pModoEjecucion, string pGuidDocumentoPadre, string pGuidDocumento, string pListaGuids, string pRutaApp, string pRutaVistaPreliminar, string pRutaEmpresa, string pRfcEmpresa, string pMostrarNominas, string pDoctoBancarioRFC, string pNombreEmpresa, string pAplicacion, string pVersionADD)
            {
                // The arguments are kept in declaration order, and each test value is distinct, so
                // any swapped pair makes `Assert.Equal` fail element by element.
                Received = new[] { pGuidEmpresa, pPeriodo, pEjercicio, pUrl, pIdVistaDefault, pModoEjecucion, pGuidDocumentoPadre, pGuidDocumento, pListaGuids, pRutaApp, pRutaVistaPreliminar, pRutaEmpresa, pRfcEmpresa, pMostrarNominas, pDoctoBancarioRFC, pNombreEmpresa, pAplicacion, pVersionADD };
            }
        }

        [Fact]
        public void A_remote_Visor_Ejecutar_reaches_the_observer_attached_to_the_cache()
        {
            int port = Loopback.FreePort();
            TcpChannel channel = new TcpChannel(port);
            ChannelServices.RegisterChannel(channel, false);
            try
            {
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(Commands), "Commands", WellKnownObjectMode.Singleton);
                Observer observer = new Observer();
                Cache.Attach(observer);

                // `Activator.GetObject` only builds a proxy; nothing goes over the channel until
                // the call on the next line.
                IICommands remote = (IICommands)Activator.GetObject(typeof(IICommands), "tcp://127.0.0.1:" + port + "/Commands");
                remote.Visor_Ejecutar("guid-empresa", "12", "2024", "http://127.0.0.1/visor", "7", "1", "guid-padre", "guid-documento", "g1,g2", "/app", "/vista", "/empresa", "AAA010101AAA", "true", "BBB010101BBB", "Demo", "ADD", "3.0");

                Assert.Equal(new[] { "guid-empresa", "12", "2024", "http://127.0.0.1/visor", "7", "1", "guid-padre", "guid-documento", "g1,g2", "/app", "/vista", "/empresa", "AAA010101AAA", "true", "BBB010101BBB", "Demo", "ADD", "3.0" }, observer.Received);
            }
            finally
            {
                // Unregistering releases the port and the channel even when an assertion fails.
                ChannelServices.UnregisterChannel(channel);
            }
        }
    }
}
