/*
 * Drives the web site as a browser would, through one cookie-keeping HttpClient per test against
 * the site that SaciSiteFixture starts. Tests sign in either by posting the login form or by
 * handing the login page a session from saci.Login, then use page methods of AjaxServices.aspx,
 * the upload handler, or the Ext.NET direct requests that saci.Direct and saci.DirectRequests
 * build from a page's hidden fields. Documents are put in place first through the storage client
 * with StoreReceived and found again by unique folios, GUIDs or issuer names, because they are
 * left in the shared index.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using BackEnd.Tests.DalrirenTests;
using DSLCommon;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests.HttpDefault
{
    /// <summary>The web pages as a browser uses them, served by 014 and signing in through its security service.</summary>
    public class SiteTests : IClassFixture<SaciSiteFixture>
    {
        private readonly SaciSiteFixture saci;
        private readonly HttpClient browser;

        /// <summary>
        /// Redirects are not followed, so the tests can read each 302 answer's Location header; the
        /// cookie container keeps the session between requests of one test.
        /// </summary>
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
            // The login page is fetched first and must show its password field; the post then
            // sends only the user name and password fields.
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
            // A successful login answers with a redirect to the home page, not the page itself.
            Assert.Equal(HttpStatusCode.Found, login.StatusCode);
            Assert.EndsWith("/App/Home.aspx", login.Headers.Location.OriginalString);

            HttpResponseMessage home = Get("/App/Home.aspx");
            Assert.Equal(HttpStatusCode.OK, home.StatusCode);
            Assert.Contains("<h1>Inicio</h1>", home.Content.ReadAsStringAsync().Result);

            // Logout releases the session in the security service; the home page then sends the user away.
            Assert.EndsWith("Login.aspx", Get("/App/Logout.aspx").Headers.Location.OriginalString);
            // After logout the home page no longer serves content and redirects the browser to
            // Logout.aspx.
            Assert.Contains("Logout.aspx", Get("/App/Home.aspx").Headers.Location.OriginalString);
        }

        [Fact]
        public void A_wrong_password_is_refused()
        {
            HttpResponseMessage login = LogIn("wrong");
            // A refused login answers 200 with the login page again, its message written with
            // numeric HTML entities for the accented letters.
            Assert.Equal(HttpStatusCode.OK, login.StatusCode);
            Assert.Contains("Inicio de sesi&#243;n inv&#225;lida", login.Content.ReadAsStringAsync().Result);
            // The failed login left no session, so the home page still sends the browser away.
            Assert.Contains("Logout.aspx", Get("/App/Home.aspx").Headers.Location.OriginalString);
        }

        [Fact]
        public void The_main_menu_page_method_answers_JSON_for_the_signed_in_user()
        {
            Assert.Equal(HttpStatusCode.Found, LogIn(SaciHostFixture.Password).StatusCode);

            // extraParams is itself a JSON string inside the JSON body, hence the escaped quotes.
            HttpResponseMessage answer = browser.PostAsync(saci.SiteUrl + "/App/AjaxServices.aspx/GetMainMenu",
                new StringContent("{\"menuName\":\"Saci\",\"extraParams\":\"{\\\"Redirect\\\":true}\"}", Encoding.UTF8, "application/json")).Result;
            Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
            // The page method's result sits under "d" as a string of JSON, so it is parsed a
            // second time to get the menu array.
            JArray menu = JArray.Parse((string)JObject.Parse(answer.Content.ReadAsStringAsync().Result)["d"]);

            // The user's own menu entry has a title made of a space followed by the user name.
            Assert.Contains(menu, item => (string)item["Title"] == " " + SaciHostFixture.User);
            JToken add = menu.Single(item => (string)item["Title"] == "ADD");
            Assert.Contains(add["SubMenu"], item => (string)item["Url"] == "AddUpload.aspx");
            // No company is chosen yet.
            Assert.Contains(menu, item => (string)item["IconCls"] == "icon-briefcase" && (string)item["Title"] == "Sin Empresa Seleccionada");
        }

        /// <summary>A page method of AjaxServices.aspx called as site.js calls it; its answer's "d".</summary>
        private string PageMethod(string method, JObject args)
        {
            // The arguments go as a JSON body, and the method name is part of the path after
            // AjaxServices.aspx.
            HttpResponseMessage answer = browser.PostAsync(saci.SiteUrl + "/App/AjaxServices.aspx/" + method,
                new StringContent(args.ToString(), Encoding.UTF8, "application/json")).Result;
            Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
            // Returns the "d" string unparsed; callers parse it, since its JSON shape differs from
            // method to method.
            return (string)JObject.Parse(answer.Content.ReadAsStringAsync().Result)["d"];
        }

        [Fact]
        public void Files_chosen_together_in_one_file_input_are_each_uploaded()
        {
            // A session made by saci.Login and passed in guidSession signs the browser in; the
            // login page answers with a redirect to Home.aspx.
            Assert.EndsWith("Home.aspx", Get("/App/Login.aspx?guidSession=" + saci.Login("Lucene", "BBB010101BBB")).Headers.Location.OriginalString);

            // A file input with several files chosen sends them all under its one name.
            MultipartFormDataContent form = new MultipartFormDataContent();
            foreach (string name in new[] { "enero.xml", "febrero.xml" })
            {
                // Both files are added under the same field name "archivos", as one multiple-file
                // input sends them.
                form.Add(new StringContent("<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\" Version=\"4.0\" />"), "archivos", name);
            }
            JObject upload = JObject.Parse(browser.PostAsync(saci.SiteUrl + "/App/FileHandler.axd", form).Result.Content.ReadAsStringAsync().Result);
            string guidQueue = (string)upload["Result"];
            // An empty Result means the upload was refused; ObError is then shown as the failure
            // message.
            Assert.False(string.IsNullOrEmpty(guidQueue), (string)upload["ObError"]);

            // The queue is polled every half second until it reports 100 percent, and the test
            // fails if that takes more than 60 seconds.
            DateTime deadline = DateTime.Now.AddSeconds(60);
            while ((int)JObject.Parse(PageMethod("FileUploadProgress", new JObject { ["guidQueue"] = guidQueue }))["Result"]["Percentage"] < 100)
            {
                Assert.True(DateTime.Now < deadline);
                Thread.Sleep(500);
            }
            // Each file has its own result in the list the page shows.
            JArray results = (JArray)JObject.Parse(PageMethod("GetResponseMessageQueue", new JObject { ["guidQueue"] = guidQueue }))["Result"];
            // Names are sorted before comparing, so the order in which the queue handled the files
            // does not matter.
            Assert.Equal(new[] { "enero.xml", "febrero.xml" }, results.Select(r => (string)r["FileName"]).OrderBy(n => n));
        }

        /// <summary>A received CFDI stored in the file index ("Lucene") as the storage keeps it, with the fiscal upload's appStatus (Timbrado: an issued one).</summary>
        private void StoreReceived(TorvoTo.DigitalStorageServices.DigitalStorageClient storage, string guid, string folio, string date, string issuer, string appStatus = "Recibido")
        {
            // The CFDI carries the given folio, date and issuer, a total of 116.00 and the GUID in
            // upper case as its UUID; the receiver is always BBB010101BBB named "Cliente".
            string cfdi = "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\" Version=\"4.0\" Serie=\"A\" Folio=\"" + folio + "\" Fecha=\"" + date +
                "\" Total=\"116.00\" TipoDeComprobante=\"I\"><cfdi:Emisor Rfc=\"AAA010101AAA\" Nombre=\"" + issuer + "\" /><cfdi:Receptor Rfc=\"BBB010101BBB\" Nombre=\"Cliente\" />" +
                "<cfdi:Complemento><tfd:TimbreFiscalDigital xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" UUID=\"" + guid.ToUpper() + "\" /></cfdi:Complemento></cfdi:Comprobante>";
            // appStatus is stored as a loose element of MetadataApp; a value of "Timbrado" places
            // the document among the issued ones instead of the received ones.
            XmlElement status = new XmlDocument().CreateElement("appStatus");
            status.InnerText = appStatus;
            Metadata metadata = new Metadata
            {
                GuidDocument = guid,
                Type = MetadataType.CFDI,
                MetadataApp = new MetadataMetadataApp { Any = new[] { status } },
                Document = Serializer.GetXMLElement(Serializer.SerializeObject(new Document { Type = DocumentType.XML, Body = Serializer.GetXMLElement(cfdi) }))
            };
            // The storage takes the serialized metadata as UTF-8 bytes in Base64, under the file
            // name GUID plus ".xml".
            storage.IndexFile("Lucene", guid + ".xml", Convert.ToBase64String(Encoding.UTF8.GetBytes(Serializer.SerializeObject(metadata))));
        }

        [Fact]
        public void The_viewer_finds_stored_received_documents_by_text_and_by_date()
        {
            var storage = saci.Storage();
            // Fresh GUIDs and folios that no other test uses keep each search's total at exactly
            // one, even with other documents in the index.
            string january = Guid.NewGuid().ToString(), march = Guid.NewGuid().ToString();
            StoreReceived(storage, january, "7107", "2024-01-15T10:00:00", "Proveedor Enero");
            StoreReceived(storage, march, "7208", "2024-03-20T12:00:00", "Proveedor Marzo");

            // The company is the default file index, reached through a session handed to the login page.
            string guidSession = saci.Login("Lucene", "BBB010101BBB");
            Assert.EndsWith("Home.aspx", Get("/App/Login.aspx?guidSession=" + guidSession).Headers.Location.OriginalString);

            // The search text alone, with no date range, finds the document by its folio.
            JObject byFolio = saci.Browse(browser, "7107", "", "");
            Assert.Equal(1, (int)byFolio["total"]);
            JToken row = byFolio["data"].Single();
            Assert.Equal(january, (string)row["GuidDocument"]);
            Assert.Equal("A", (string)row["Serie"]);
            Assert.Equal("AAA010101AAA", (string)row["RFC"]);
            Assert.Equal("Proveedor Enero", (string)row["RazonSocial"]);
            Assert.Equal(116m, (decimal)row["Total"]);
            // The UUID comes back in upper case, as it was written into the timbre.
            Assert.Equal(january.ToUpper(), (string)row["UUID"]);

            // A date range alone, with no text, covers only the second document's month.
            JObject byDate = saci.Browse(browser, "", "2024-03-01", "2024-03-31");
            Assert.Equal(1, (int)byDate["total"]);
            Assert.Equal("7208", (string)byDate["data"].Single()["Folio"]);
            // Fecha is returned as a date value equal to the CFDI's own Fecha attribute.
            Assert.Equal(new DateTime(2024, 3, 20, 12, 0, 0), (DateTime)byDate["data"].Single()["Fecha"]);
        }

        [Fact]
        public void The_associate_window_lists_the_stored_received_documents()
        {
            string received = Guid.NewGuid().ToString();
            StoreReceived(saci.Storage(), received, "7311", "2023-05-10T10:00:00", "Proveedor Mayo");
            Assert.EndsWith("Home.aspx", Get("/App/Login.aspx?guidSession=" + saci.Login("Lucene", "BBB010101BBB")).Headers.Location.OriginalString);

            // A row of the viewer's other documents chosen and associated: the window lists the received CFDI to link it to.
            JObject window = saci.DirectRequests(browser, "/VisorADD.aspx",
                new Dictionary<string, string> { { "__ExtDirect", "method" }, { "__ExtTarget", "OnTabChange" }, { "__ExtArgs", "[\"pnlOtrosDocumentos\"]" } },
                new Dictionary<string, string> { { "__ExtDirect", "method" }, { "__ExtTarget", "Associate" }, { "RowSelectionModel3", "[{\"RecordID\":\"" + Guid.NewGuid() + "\"}]" } },
                new Dictionary<string, string>
                {
                    { "__ExtDirect", "store" }, { "__ExtTarget", "WindowAssociate_Recived$windowAssociate_Received_Store1" }, { "start", "0" }, { "limit", "25" }, { "sort", "Fecha" }, { "dir", "DESC" },
                    { "WindowAssociate_Recived$windowAssociate_Received_dtFrom", "2023-05-01" }, { "WindowAssociate_Recived$windowAssociate_Received_dtTo", "2023-05-31" }
                });
            // Single with a predicate tolerates other received documents in that month and
            // requires this one exactly once.
            JToken row = window["data"].Single(r => (string)r["GuidDocument"] == received);
            Assert.Equal("Proveedor Mayo", (string)row["RazonSocial"]);
        }

        [Fact]
        public void The_custom_view_s_issued_tab_lists_its_stored_document()
        {
            string issued = Guid.NewGuid().ToString();
            // The "Timbrado" status puts this CFDI in the issued tab.
            StoreReceived(saci.Storage(), issued, "7412", "2023-06-10T10:00:00", "Empresa", "Timbrado");
            Assert.EndsWith("Home.aspx", Get("/App/Login.aspx?guidSession=" + saci.Login("Lucene", "BBB010101BBB")).Headers.Location.OriginalString);

            // The frame as App/AddCustomView opens it, its issued documents' tab chosen and read.
            JObject tab = saci.DirectRequests(browser, "/Add/CustomViewFrameSelect.aspx?enableTabs=110100",
                new Dictionary<string, string> { { "__ExtDirect", "method" }, { "__ExtTarget", "OnTabChange" }, { "__ExtArgs", "[\"pnlEmitidos\"]" } },
                new Dictionary<string, string>
                {
                    { "__ExtDirect", "store" }, { "__ExtTarget", "storeEmitidos" }, { "start", "0" }, { "limit", "25" }, { "sort", "Fecha" }, { "dir", "DESC" }, { "dtFrom", "2023-06-01" }, { "dtTo", "2023-06-30" }
                });
            JToken row = tab["data"].Single(r => (string)r["GuidDocument"] == issued);
            Assert.Equal("7412", (string)row["Folio"]);
            // For an issued document the row shows the receiver's name, "Cliente", not the
            // issuer's.
            Assert.Equal("Cliente", (string)row["RazonSocial"]);
        }

        [Fact]
        public void The_viewer_exports_the_stored_documents_it_finds_as_a_zip_holding_them()
        {
            var storage = saci.Storage();
            // A random issuer name makes the search text match only the two documents stored here,
            // so the zip holds exactly them.
            string issuer = "Exporta" + new Random().Next(100000, 999999), first = Guid.NewGuid().ToString(), second = Guid.NewGuid().ToString();
            StoreReceived(storage, first, "7301", "2024-05-10T10:00:00", issuer);
            StoreReceived(storage, second, "7302", "2024-05-11T10:00:00", issuer);
            Assert.EndsWith("Home.aspx", Get("/App/Login.aspx?guidSession=" + saci.Login("Lucene", "BBB010101BBB")).Headers.Location.OriginalString);

            // The export menu's zip of the grid (GetDocuments), searched as the grid is: the site's link to it, downloaded.
            JObject export = saci.DirectRequests(browser, "/VisorADD.aspx", SaciSiteFixture.StoredTab, new Dictionary<string, string>
            {
                { "__ExtDirect", "method" }, { "__ExtTarget", "GetDocuments" }, { "__ExtArgs", "[\"\", \"\", \"\", \"zip\"]" }, { "txtSearchTerm", issuer }
            });
            string url = (string)export["result"];
            // The answer is a link to a file under the site's Temp folder, which is then
            // downloaded with the same browser.
            Assert.StartsWith(saci.SiteUrl + "/Temp/", url);
            using (ZipArchive zip = new ZipArchive(new MemoryStream(browser.GetByteArrayAsync(url).Result)))
            {
                // The archive has one entry per document, named after its GUID with ".xml".
                Assert.Equal(new[] { first + ".xml", second + ".xml" }.OrderBy(n => n), zip.Entries.Select(e => e.FullName).OrderBy(n => n));
            }
        }

        [Fact]
        public void An_association_saved_in_the_custom_view_is_read_back_in_the_documents_detail()
        {
            var storage = saci.Storage();
            string order = Guid.NewGuid().ToString(), invoice = Guid.NewGuid().ToString();
            StoreReceived(storage, order, "7401", "2024-06-10T10:00:00", "Proveedor Pedido");
            StoreReceived(storage, invoice, "7402", "2024-06-11T10:00:00", "Proveedor Factura");
            Assert.EndsWith("Home.aspx", Get("/App/Login.aspx?guidSession=" + saci.Login("Lucene", "BBB010101BBB")).Headers.Location.OriginalString);

            // CustomViewFrameSelect as AddCustomView frames it for a sales order: the invoice picked in its stored tab and associated.
            string page = "/Add/CustomViewFrameSelect.aspx?refApplicationType=" + (int)MetadataDocumentRefApplicationType.SalesOrder + "&viewType=" +
                (int)DSLCommon.Add.ViewType.Almacenados + "&preFilter=" + (int)DSLCommon.Add.PreFilter.CfdiDelProvedor + "&description=Pedido&guidReference=" + order;
            string frame = Get(page).Content.ReadAsStringAsync().Result;
            // Every request reuses the hidden fields of the one frame fetched above and selects
            // the invoice as the first row.
            Func<string, string, JObject> direct = (kind, target) => saci.Direct(browser, frame, new Dictionary<string, string>
            {
                { "__ExtDirect", kind }, { "__ExtTarget", target }, { "RowSelectionModel1", "[{\"RecordID\":\"" + invoice + "\",\"RowIndex\":0}]" }
            }, page);
            // The answer has no success field.
            Assert.Null(direct("method", "Associated")["success"]);

            // The invoice's detail (its "Expediente") lists the order it was associated with.
            direct("method", "AssociatedDetail");
            JToken row = direct("store", "Window_AssociatedDetail$Store1")["data"].Single();
            Assert.Equal(order, (string)row["GuidReference"]);
            Assert.Equal("SalesOrder", (string)row["ApplicationType"]);
            Assert.Equal("Pedido", (string)row["Comment"]);
            // Associated again, the invoice's reference is read back and the user asked first.
            Assert.Contains("ya se asoci", (string)direct("method", "Associated")["script"]);
            // The older frame's view of the order's associated documents lists the invoice.
            JObject listed = saci.DirectRequests(browser, "/Add/CustomViewFrame.aspx?preFilter=" + (int)DSLCommon.Add.PreFilter.VDocumentosAsociados + "&guidReference=" + order, new Dictionary<string, string>
            {
                { "__ExtDirect", "store" }, { "__ExtTarget", "storeAlmacenados" }, { "start", "0" }, { "limit", "25" }, { "sort", "Fecha" }, { "dir", "DESC" }, { "__ExtParams", "{\"startRemote\":\"0\",\"limitRemote\":\"25\"}" }
            });
            Assert.Equal(invoice, (string)listed["data"].Single()["GuidDocument"]);
        }

        [Fact]
        public void A_tab_change_in_a_custom_view_opened_before_signing_in_again_is_answered_as_failed()
        {
            string page = "/Add/CustomViewFrameSelect.aspx?enableTabs=110100";
            Assert.EndsWith("Home.aspx", Get("/App/Login.aspx?guidSession=" + saci.Login("Lucene", "BBB010101BBB")).Headers.Location.OriginalString);
            // The frame's hidden fields are fetched while the first session is signed in.
            string frame = Get(page).Content.ReadAsStringAsync().Result;

            // Signed out and in again (in another tab), the frame's state is gone from the session: its next tab change is not answered as done.
            Get("/App/Logout.aspx");
            Assert.EndsWith("Home.aspx", Get("/App/Login.aspx?guidSession=" + saci.Login("Lucene", "BBB010101BBB")).Headers.Location.OriginalString);
            // The post is built by hand, as in saci.Direct, because the answer is checked for its
            // status code and saci.Direct would parse the body as JSON.
            Dictionary<string, string> post = Regex.Matches(frame, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
                .Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            post["__EVENTTARGET"] = "";
            post["__ExtDirect"] = "method";
            post["__ExtTarget"] = "OnTabChange";
            post["__ExtArgs"] = "[\"pnlEmitidos\"]";
            // The stale frame's tab change is answered with status 500.
            Assert.Equal(HttpStatusCode.InternalServerError, browser.PostAsync(saci.SiteUrl + page, new FormUrlEncodedContent(post)).Result.StatusCode);
        }

        [Fact]
        public void A_reference_and_a_payment_status_saved_in_the_details_window_show_in_the_row_and_the_window_and_take_the_CFDI_out_of_the_pending_payments()
        {
            string guid = Guid.NewGuid().ToString();
            StoreReceived(saci.Storage(), guid, "7501", "2024-07-10T10:00:00", "Proveedor Pagos");
            string session = saci.Login("Lucene", "BBB010101BBB");
            Assert.EndsWith("Home.aspx", Get("/App/Login.aspx?guidSession=" + session).Headers.Location.OriginalString);

            // CustomViewFrameSelect's pending payments, the CFDI's row chosen there and the details window opened and saved as its page does.
            string page = "/Add/CustomViewFrameSelect.aspx?viewType=" + (int)DSLCommon.Add.ViewType.Almacenados + "&preFilter=" + (int)DSLCommon.Add.PreFilter.PagosPendientes;
            string frame = Get(page).Content.ReadAsStringAsync().Result;
            Func<Dictionary<string, string>, JObject> direct = fields => saci.Direct(browser, frame, fields, page);
            // Reads the pending store for the stored CFDI's month and tells whether that CFDI is
            // listed.
            Func<bool> pending = () => direct(new Dictionary<string, string>
            {
                { "__ExtDirect", "store" }, { "__ExtTarget", "storeAlmacenados" }, { "start", "0" }, { "limit", "25" }, { "sort", "Fecha" }, { "dir", "DESC" }, { "dtFrom", "2024-07-01" }, { "dtTo", "2024-07-31" }
            })["data"].Any(r => (string)r["GuidDocument"] == guid);
            // Opens the details window for the given kind, passed as its number, with the CFDI's
            // row selected, then clicks its save button with one named parameter and requires no
            // success field in the answer.
            Action<MetadataAppType, string, string> save = (kind, param, value) =>
            {
                direct(new Dictionary<string, string> { { "__ExtDirect", "method" }, { "__ExtTarget", "ShowDetails" }, { "__ExtArgs", "[" + (int)kind + "]" }, { "RowSelectionModel1", "[{\"RecordID\":\"" + guid + "\"}]" } });
                Assert.Null(direct(new Dictionary<string, string> { { "__ExtDirect", "event" }, { "__ExtTarget", "Window_ReferenceApp$SaveButton" }, { "__ExtParams", new JObject { [param] = value }.ToString() } })["success"]);
            };
            // Before anything is saved, the new CFDI is listed among the pending payments.
            Assert.True(pending());
            save(MetadataAppType.Reference, "ReferenceApp", "REF-35");
            save(MetadataAppType.refapptype, "NoPaymentStatus", "Pagado");

            // The viewer's row for the folio now shows both saved values.
            JToken row = saci.Browse(browser, "7501", "", "")["data"].Single();
            Assert.Equal("REF-35", (string)row["Referencia"]);
            Assert.Equal("Pagado", (string)row["EstadoPagado"]);
            // What the window's InitValues reads for each kind when it opens again.
            Func<MetadataAppType, string> shown = kind => saci.Storage().GetMetadataApp(session, guid,
                (TorvoTo.DigitalStorageServices.MetadataAppType)Enum.Parse(typeof(TorvoTo.DigitalStorageServices.MetadataAppType), kind.ToString()));
            Assert.Equal("REF-35", shown(MetadataAppType.Reference));
            Assert.Equal("Pagado", shown(MetadataAppType.refapptype));
            // Once its status is "Pagado", the CFDI is no longer pending.
            Assert.False(pending());
        }

        [Fact]
        public void A_setting_saved_through_the_admin_page_methods_is_read_back_under_its_key()
        {
            Assert.Equal(HttpStatusCode.Found, LogIn(SaciHostFixture.Password).StatusCode);
            // LoadConfig returns each setting with an Id of the form "ctrl_" plus its section plus
            // "_" plus its key.
            JArray settings = JArray.Parse(PageMethod("LoadConfig", new JObject { ["configName"] = "DigitalStorage" }));
            // Value before the save: "90".
            Assert.Equal("90", (string)settings.Single(s => (string)s["Id"] == "ctrl_AppSettings_DiasBusquedaResponsable")["Value"]);

            // What the Admin page's script sends: each setting under its key, the one changed.
            JArray save = new JArray(settings.Select(s => new JObject
            {
                ["Id"] = ((string)s["Id"]).Substring(("ctrl_" + s["Section"] + "_").Length),
                ["Section"] = s["Section"],
                ["Value"] = (string)s["Id"] == "ctrl_AppSettings_DiasBusquedaResponsable" ? "60" : s["Value"]
            }));
            // jsonSave goes as a string of JSON inside the JSON body, not as a nested array.
            PageMethod("SaveConfig", new JObject { ["configName"] = "DigitalStorage", ["jsonSave"] = save.ToString() });

            JArray read = JArray.Parse(PageMethod("LoadConfig", new JObject { ["configName"] = "DigitalStorage" }));
            // The same count after saving shows the settings were stored under their existing keys
            // and not added as new ones.
            Assert.Equal(settings.Count, read.Count);
            Assert.Equal("60", (string)read.Single(s => (string)s["Id"] == "ctrl_AppSettings_DiasBusquedaResponsable")["Value"]);
            // A setting that was sent back unchanged keeps its value.
            Assert.Equal("Indices", (string)read.Single(s => (string)s["Id"] == "ctrl_AppSettings_indexLocationPath")["Value"]);
        }
    }
}
