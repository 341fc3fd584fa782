/*
 * Tests of the SACi server itself. The shared collection's server is used for the configuration,
 * sign-in and session checks, while a second server per class, the SaciSslHostFixture, is started
 * with UseSSL switched on so that its log can be checked. Login builds a session for a fixed test
 * application and sends it through a new SecurityServicesClient on each call; a null answer means
 * the sign-in was refused. Session values are read back through a new Session that carries only
 * the guid, so they must be kept by the server and not by the client object.
 */
using System;
using System.ServiceModel;
using SaciEntities.Sessions;
using SaciEntities.Sessions.Etc;
using TorvoTo.ConfigurationServices;
using TorvoTo.SecurityService;
using TorvoTo.SessionsServices;
using Xunit;

namespace BackEnd.Tests.DalrirenTests
{
    // On the server that the storage and delivery tests share (the same server as built, with no settings changed).
    [Collection("SACi server")]
    public class SaciHostTests : IClassFixture<SaciSslHostFixture>
    {
        /// <summary>
        /// Typed as the base SaciHostFixture; it holds the StorageHostFixture instance of the
        /// collection.
        /// </summary>
        private readonly SaciHostFixture saci;
        private readonly SaciSslHostFixture ssl;

        /// <summary>
        /// xUnit supplies both the collection fixture and the class fixture; the SSL server is a
        /// separate server from the shared one.
        /// </summary>
        public SaciHostTests(DigitalStorageTests.StorageHostFixture saci, SaciSslHostFixture ssl)
        {
            this.saci = saci;
            this.ssl = ssl;
        }

        private SecurityServicesClient Security()
        {
            return new SecurityServicesClient(new BasicHttpBinding(), new EndpointAddress(saci.BaseUrl + "/SecurityServices"));
        }

        private Session Login(string user, string password)
        {
            return Security().Login(new Session
            {
                user = new User { name = user, password = password },
                aplication = new Aplication { name = "VisorADD", version = "1.0", type = SaciEntities.Sessions.Type.Addenda }
            });
        }

        [Fact]
        public void The_server_hosts_the_services_of_ServiceLoader_xml()
        {
            // Its own start-up signed in as SACI and published the loaded services in the session service.
            Assert.Contains("SessionsServices.dll", saci.ServiceLoaderValue());
            Assert.Contains("SecurityServices.dll", saci.ServiceLoaderValue());

            ConfigurationClient configuration = new ConfigurationClient(new BasicHttpBinding(), new EndpointAddress(saci.BaseUrl + "/ConfigurationServices"));
            // The configuration service must answer with the server's own base URL followed by a
            // slash.
            Assert.Equal(saci.BaseUrl + "/", configuration.GetValueToString("ConfigurationClient", "SaciClient", "SaciEndPoint"));
            Assert.Equal("false", configuration.GetValue("Saci", "AppSettings", "HttpServer"));
            Assert.Equal("false", configuration.GetEntryValue("Saci", "AppSettings", "HttpServer").valueField);
            // A key that does not exist gives null, not an empty string.
            Assert.Null(configuration.GetValueToString("Saci", "AppSettings", "NoSuchKey"));
        }

        [Fact]
        public void A_signed_in_session_keeps_its_values()
        {
            Session session = Login(SaciHostFixture.User, SaciHostFixture.Password);
            Assert.False(string.IsNullOrEmpty(session.guid));
            // Authorize accepts any feature guid for a signed-in session, so a random one must
            // pass.
            Assert.True(Security().Authorize(session.guid, Guid.NewGuid()));

            SessionServicesClient sessions = saci.Sessions();
            Assert.Equal(SaciEntities.Sessions.Type.Addenda, sessions.GetSession(new Session { guid = session.guid }).aplication.type);
            sessions.SetValue(session, "PFacturasEmitidas", "1");
            Assert.Equal("1", sessions.GetValue(new Session { guid = session.guid }, "PFacturasEmitidas"));
            // GetValues lists values as name=value, and only the one set above is there.
            Assert.Equal(new[] { "PFacturasEmitidas=1" }, sessions.GetValues(session));

            sessions.SetValueObSession(session, "ObSession", new ObSession { Guid = session.guid, User = SaciHostFixture.User, ControlTagSaci = new ControlTagSaci { GuidDSL = "dsl", Rfc = "AAA010101AAA" } });
            Assert.Equal("AAA010101AAA", sessions.GetValueObSession(new Session { guid = session.guid }, "ObSession").ControlTagSaci.Rfc);

            // After Release, the same guid is no longer authorized.
            Security().Release(session);
            Assert.False(Security().Authorize(session.guid, Guid.NewGuid()));
        }

        [Fact]
        public void A_wrong_password_or_an_unknown_user_is_refused()
        {
            // Both cases return null from Login, not a fault.
            Assert.Null(Login(SaciHostFixture.User, "wrong"));
            Assert.Null(Login("nobody", SaciHostFixture.Password));
            Assert.False(Security().Authorize(Guid.NewGuid().ToString(), Guid.NewGuid()));
        }

        [Fact]
        public void With_UseSSL_true_the_SOAP_services_are_also_started_at_the_SSL_endpoint()
        {
            Assert.Contains("Start WS Services at https://127.0.0.1:" + ssl.SslPort + "/saci/ConfigurationServices", ssl.Log());
        }
    }

    /// <summary>The server with UseSSL true and SaciEndPointSSL on a port of its own.</summary>
    public class SaciSslHostFixture : SaciHostFixture
    {
        public int SslPort { get; private set; }

        protected override void Prepare()
        {
            // Picks a free port and rewrites ConfigurationClient.config, turning UseSSL on and
            // moving the SSL endpoint from port 9443 to that free port.
            SslPort = Loopback.FreePort();
            Set("ConfigurationClient.config", "\"UseSSL\" value=\"false\"", "\"UseSSL\" value=\"true\"");
            Set("ConfigurationClient.config", "127.0.0.1:9443", "127.0.0.1:" + SslPort);
        }
    }
}
