/*
 * Writes a small accounting data folder, then hosts the SDK service in-process on a free loopback
 * port with its own channel factory. The data folder holds two company folders, a user file giving
 * SUPERVISOR one password, and one stored XML document numbered 7. xUnit makes a new instance for
 * each test, so the constructor and Dispose run around every test. One test signs in, lists the
 * companies, gets a company's folder from a name in different letter case, opens the company,
 * reads document 7 back as GZip-compressed UTF-16 text, and releases the session, after which
 * calls fault. The other checks that a wrong password faults at Login and leaves no usable
 * session.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using Ralvotor;
using SaciEntities.Sessions;
using Xunit;

namespace BackEnd.Tests.Dalriren
{
    // 002's SDK service hosted as 014 hosts it (BasicHttp, 127.0.0.1) and called through its contract. The
    // accounting system is the stand-in stubs/LORLERELiComercial over the folder "Empresas" beside the tests.
    public class RalvotorSDKServicesTests : IDisposable
    {
        private readonly ServiceHost host;
        private readonly ChannelFactory<IRalvotorSDKServices> factory;
        private readonly string datos = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Empresas");

        public RalvotorSDKServicesTests()
        {
            // Dispose does not remove the data folder. CreateDirectory accepts folders that
            // already exist and the writes overwrite the files, so each run starts from the same
            // content.
            Directory.CreateDirectory(Path.Combine(datos, "Demo, S.A. de C.V.", "Documentos"));
            Directory.CreateDirectory(Path.Combine(datos, "Empresa Uno"));
            File.WriteAllLines(Path.Combine(datos, "Usuarios.txt"), new[] { "SUPERVISOR=clave" });
            File.WriteAllText(Path.Combine(datos, "Demo, S.A. de C.V.", "Documentos", "7.xml"), "<Comprobante Serie=\"A\" Folio=\"15\" Total=\"116.00\" />");

            string url = "http://127.0.0.1:" + Loopback.FreePort() + "/saci/ralvotorSDKServices";
            host = new ServiceHost(typeof(RalvotorSDKServices), new Uri(url));
            host.AddServiceEndpoint(typeof(IRalvotorSDKServices), new BasicHttpBinding(), "");
            host.Open();
            factory = new ChannelFactory<IRalvotorSDKServices>(new BasicHttpBinding(), url);
        }

        public void Dispose()
        {
            // Abort drops the factory and its channels without a closing exchange, so a channel
            // left faulted by a test cannot make teardown throw.
            factory.Abort();
            host.Close();
        }

        private static Session NewSession(string password)
        {
            return new Session { guid = Guid.NewGuid().ToString(), user = new User { name = "SUPERVISOR", password = password }, aplication = new Aplication { type = SaciEntities.Sessions.Type.Comercial } };
        }

        [Fact]
        public void Login_opens_the_accounting_system_and_the_session_reads_companies_and_documents()
        {
            IRalvotorSDKServices sdk = factory.CreateChannel();
            Session session = sdk.Login(NewSession("clave"));

            Assert.Equal(new[] { "Demo, S.A. de C.V.", "Empresa Uno" }, sdk.GetCompanies(session).Select(c => c.Name));
            Assert.Equal(Path.Combine(datos, "Demo, S.A. de C.V."), sdk.getRuta(session, "DEMO, S.A. DE C.V."));

            sdk.empresaAbrir(session, sdk.getRuta(session, "Demo, S.A. de C.V."), "");
            Assert.Equal("Demo, S.A. de C.V.", sdk.empresaLeerInfoSession(session).Name);
            string tipo = "";
            using (GZipStream zip = new GZipStream(new MemoryStream(sdk.getXMLDocumento(session, 7, "", ref tipo)), CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(zip, Encoding.Unicode))
                Assert.Equal("<Comprobante Serie=\"A\" Folio=\"15\" Total=\"116.00\" />", reader.ReadToEnd());
            Assert.True(sdk.Release(session));
            Assert.Throws<FaultException>(() => sdk.GetEmpresas(session));
        }

        [Fact]
        public void A_refused_user_ends_the_component_and_opens_no_session()
        {
            IRalvotorSDKServices sdk = factory.CreateChannel();
            Session session = NewSession("otra");

            Assert.Throws<FaultException>(() => sdk.Login(session));
            // The session refused at Login is tried on a new channel, which shows that no session
            // was recorded under its guid.
            Assert.Throws<FaultException>(() => factory.CreateChannel().GetEmpresas(session));
        }
    }
}
