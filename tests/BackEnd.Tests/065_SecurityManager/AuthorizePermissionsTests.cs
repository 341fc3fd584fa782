/*
 * Hosts a one-operation WCF service whose operation carries AuthorizePermissions, then calls it
 * over loopback to see how the static IPManagement settings govern access. Each test opens its own
 * ServiceHost on a port from Loopback.FreePort, turns boolSecurity on and sets whiteList. In
 * finally it turns boolSecurity back off and closes the host, since these settings are static and
 * would otherwise stay on for later tests. One test uses BasicHttpBinding and the other
 * WSHttpBinding without security, so the caller's address is checked under both message shapes.
 */
using System.Collections.Generic;
using System.Net;
using System.ServiceModel;
using IPManager;
using SecurityManager;
using Xunit;

namespace BackEnd.Tests.SecurityManager
{
    [ServiceContract]
    public interface IGuarded
    {
        [OperationContract]
        [AuthorizePermissions]
        string Echo(string text);
    }

    /// <summary>
    /// Echo returns its input, so any difference in outcome comes only from the attribute's check.
    /// </summary>
    public class Guarded : IGuarded
    {
        public string Echo(string text) { return text; }
    }

    public class AuthorizePermissionsTests
    {
        [Fact]
        public void A_caller_outside_the_white_list_is_refused_and_one_in_it_served()
        {
            string url = "http://127.0.0.1:" + Loopback.FreePort() + "/guarded";

            ServiceHost host = new ServiceHost(typeof(Guarded));
            host.AddServiceEndpoint(typeof(IGuarded), new BasicHttpBinding(), url);
            host.Open();
            try
            {
                IGuarded client = new ChannelFactory<IGuarded>(new BasicHttpBinding(), url).CreateChannel();
                IPManagement.boolSecurity = true;
                IPManagement.whiteList = new List<string> { "10.1.2.3" };
                FaultException refused = Assert.Throws<FaultException>(() => client.Echo("hola"));
                Assert.Contains("Acceso denegado", refused.Message);

                // The list object is changed in place and the next call is expected to pass, so
                // the check reads whiteList at call time, not when the host opened.
                IPManagement.whiteList.Add("127.0.0.1");
                client = new ChannelFactory<IGuarded>(new BasicHttpBinding(), url).CreateChannel();
                Assert.Equal("hola", client.Echo("hola"));
            }
            finally
            {
                IPManagement.boolSecurity = false;
                host.Close();
            }
        }

        [Fact]
        public void A_caller_in_the_white_list_is_served_over_ws_addressing()
        {
            string url = "http://127.0.0.1:" + Loopback.FreePort() + "/guarded";

            ServiceHost host = new ServiceHost(typeof(Guarded));
            // SecurityMode.None on both host and client keeps the WS-Addressing message layout
            // without requiring credentials.
            host.AddServiceEndpoint(typeof(IGuarded), new WSHttpBinding(SecurityMode.None), url);
            host.Open();
            try
            {
                IPManagement.boolSecurity = true;
                IPManagement.whiteList = new List<string> { "127.0.0.1" };
                IGuarded client = new ChannelFactory<IGuarded>(new WSHttpBinding(SecurityMode.None), url).CreateChannel();
                Assert.Equal("hola", client.Echo("hola"));
            }
            finally
            {
                IPManagement.boolSecurity = false;
                host.Close();
            }
        }
    }
}
