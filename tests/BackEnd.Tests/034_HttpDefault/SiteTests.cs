using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using BackEnd.Tests.DalrirenTests;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests.HttpDefault
{
    /// <summary>The web pages as a browser uses them, served by 014 and signing in through its security service.</summary>
    public class SiteTests : IClassFixture<SaciSiteFixture>
    {
        private readonly SaciSiteFixture saci;
        private readonly HttpClient browser;

        public SiteTests(SaciSiteFixture saci)
        {
            this.saci = saci;
            browser = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });
        }

        private HttpResponseMessage Get(string page)
        {
            return browser.GetAsync(saci.SiteUrl + page).Result;
        }

        /// <summary>The login page opened, then its form posted with the user and password.</summary>
        private HttpResponseMessage LogIn(string password)
        {
            Assert.Contains("txtPassword", Get("/App/Login.aspx").Content.ReadAsStringAsync().Result);
            return browser.PostAsync(saci.SiteUrl + "/App/Login.aspx", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "txtUserName", SaciHostFixture.User }, { "txtPassword", password }
            })).Result;
        }

        [Fact]
        public void The_login_lands_on_the_home_page_until_logout()
        {
            // The site's address (what 058 opens) leads to the login page.
            Assert.EndsWith("/App/Login.aspx", Get("/").Headers.Location.OriginalString);

            HttpResponseMessage login = LogIn(SaciHostFixture.Password);
            Assert.Equal(HttpStatusCode.Found, login.StatusCode);
            Assert.EndsWith("/App/Home.aspx", login.Headers.Location.OriginalString);

            HttpResponseMessage home = Get("/App/Home.aspx");
            Assert.Equal(HttpStatusCode.OK, home.StatusCode);
            Assert.Contains("<h1>Inicio</h1>", home.Content.ReadAsStringAsync().Result);

            // Logout releases the session in the security service; the home page then sends the user away.
            Assert.EndsWith("Login.aspx", Get("/App/Logout.aspx").Headers.Location.OriginalString);
            Assert.Contains("Logout.aspx", Get("/App/Home.aspx").Headers.Location.OriginalString);
        }

        [Fact]
        public void A_wrong_password_is_refused()
        {
            HttpResponseMessage login = LogIn("wrong");
            Assert.Equal(HttpStatusCode.OK, login.StatusCode);
            Assert.Contains("Inicio de sesi&#243;n inv&#225;lida", login.Content.ReadAsStringAsync().Result);
            Assert.Contains("Logout.aspx", Get("/App/Home.aspx").Headers.Location.OriginalString);
        }

        [Fact]
        public void The_main_menu_page_method_answers_JSON_for_the_signed_in_user()
        {
            Assert.Equal(HttpStatusCode.Found, LogIn(SaciHostFixture.Password).StatusCode);

            HttpResponseMessage answer = browser.PostAsync(saci.SiteUrl + "/App/AjaxServices.aspx/GetMainMenu",
                new StringContent("{\"menuName\":\"Saci\",\"extraParams\":\"{\\\"Redirect\\\":true}\"}", Encoding.UTF8, "application/json")).Result;
            Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
            JArray menu = JArray.Parse((string)JObject.Parse(answer.Content.ReadAsStringAsync().Result)["d"]);

            Assert.Contains(menu, item => (string)item["Title"] == " " + SaciHostFixture.User);
            JToken add = menu.Single(item => (string)item["Title"] == "ADD");
            Assert.Contains(add["SubMenu"], item => (string)item["Url"] == "AddUpload.aspx");
            // No company is chosen yet.
            Assert.Contains(menu, item => (string)item["IconCls"] == "icon-briefcase" && (string)item["Title"] == "Sin Empresa Seleccionada");
        }
    }
}
