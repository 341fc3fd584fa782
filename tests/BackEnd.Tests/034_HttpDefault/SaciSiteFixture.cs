using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using BackEnd.Tests.DalrirenTests;
using Newtonsoft.Json.Linq;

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

        /// <summary>
        /// The viewer's stored documents (VisorADD's first tab) as the Ext.NET client reads them for a signed-in
        /// browser: the tab chosen, then its store read with the search text and the date range.
        /// </summary>
        public JObject Browse(HttpClient browser, string text, string from, string to)
        {
            return DirectRequests(browser, "/VisorADD.aspx", StoredTab, new Dictionary<string, string>
            {
                { "__ExtDirect", "store" }, { "__ExtTarget", "storeAlmacenados" }, { "start", "0" }, { "limit", "25" }, { "sort", "Fecha" }, { "dir", "DESC" },
                { "txtSearchTerm", text }, { "dtFrom", from }, { "dtTo", to }
            });
        }

        /// <summary>VisorADD's first tab (the stored documents) chosen.</summary>
        public static readonly Dictionary<string, string> StoredTab = new Dictionary<string, string> { { "__ExtDirect", "method" }, { "__ExtTarget", "OnTabChange" }, { "__ExtArgs", "[\"pnlAlmacenados\"]" } };

        /// <summary>A page opened (e.g. VisorADD, Add/CustomViewFrameSelect), then the Ext.NET client's direct requests to it in turn: the last one's answer.</summary>
        public JObject DirectRequests(HttpClient browser, string page, params Dictionary<string, string>[] requests)
        {
            string form = browser.GetAsync(SiteUrl + page).Result.Content.ReadAsStringAsync().Result;
            return requests.Select(fields => Direct(browser, form, fields, page)).ToList().Last();
        }

        /// <summary>A direct request of the Ext.NET client to a page (VisorADD unless named): the page's form fields and the request's own.</summary>
        public JObject Direct(HttpClient browser, string form, Dictionary<string, string> fields, string page = "/VisorADD.aspx")
        {
            Dictionary<string, string> post = Regex.Matches(form, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
                .Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            post["__EVENTTARGET"] = "";
            foreach (KeyValuePair<string, string> field in fields)
            {
                post[field.Key] = field.Value;
            }
            return JObject.Parse(browser.PostAsync(SiteUrl + page, new FormUrlEncodedContent(post)).Result.Content.ReadAsStringAsync().Result);
        }
    }
}
