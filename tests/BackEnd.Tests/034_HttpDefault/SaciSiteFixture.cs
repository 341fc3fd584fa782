using System;
using System.IO;
using BackEnd.Tests.DalrirenTests;

namespace BackEnd.Tests.HttpDefault
{
    /// <summary>
    /// The SACi server (014) serving the web pages of 034: the built site copied to the server's
    /// ApplicationPath (HttpDefault), its service endpoints pointed at the server, HttpServer on and the
    /// pages on a free 127.0.0.1 port (SaciHttpPort).
    /// </summary>
    public class SaciSiteFixture : SaciHostFixture
    {
        public string SiteUrl { get; private set; }

        protected override void Prepare()
        {
            string site = Path.Combine(Folder, "HttpDefault");
            Copy(Path.Combine(Root, "034_HttpDefault", "bin", Configuration, "site"), site);
            Set(Path.Combine("HttpDefault", "Web.config"), "127.0.0.1:9080", new Uri(BaseUrl).Authority);

            int port = Loopback.FreePort();
            SiteUrl = "http://127.0.0.1:" + port;
            Set("ConfigurationClient.config", "\"SaciHttpPort\" value=\"9081\"", "\"SaciHttpPort\" value=\"" + port + "\"");
            Set("Saci.config", "\"HttpServer\" value=\"false\"", "\"HttpServer\" value=\"true\"");
        }
    }
}
