/*
 * Exercises the SACi server and site end to end through FiscalSiteFixture, shared by both tests,
 * with a new cookie-keeping HttpClient per test. The first test logs in, posts files to
 * FileHandler.axd and polls the AjaxServices page methods until the queue finishes. It then
 * follows the valid CFDI into the storage search, the site's viewer and the fiscal service's
 * validation record, while the tampered one appears in none of them. The second test indexes a
 * Metadata straight into the storage and compares the fiscal service's original strings with those
 * built here. Both use the pair from ValidateReceptionTests.SealedAndTampered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.ServiceModel;
using System.Text;
using System.Threading;
using BackEnd.Tests.DalrirenTests;
using BackEnd.Tests.HttpDefault;
using BackEnd.Tests.UploadValidations;
using DSLCommon;
using Newtonsoft.Json.Linq;
using TorvoTo.DigitalStorageServices;
using TorvoTo.FiscalServices;
using UploadValidations.Utilities;
using Xunit;
using Metadata = DSLCommon.Metadata;
using MetadataMetadataApp = DSLCommon.MetadataMetadataApp;
using Document = DSLCommon.Document;
using DocumentType = DSLCommon.DocumentType;
using MetadataType = DSLCommon.MetadataType;
using TypeValidationResult = TorvoTo.FiscalServices.TypeValidationResult;

namespace BackEnd.Tests.FiscalServicesTests
{
    /// <summary>
    /// The SACi server (014) serving the site (034) and hosting the fiscal service; the PAC's certificates are
    /// kept in SQL Server, so the administrator has their check (4.4) report as a warning, as in 066's test.
    /// </summary>
    public class FiscalSiteFixture : SaciSiteFixture
    {
        protected override void Prepare()
        {
            // Set then swaps the text of check 4.4 in Fiscal.config from true to false, after the
            // base preparation.
            base.Prepare();
            Set("Fiscal.config", "key=\"4.4\" value=\"true\"", "key=\"4.4\" value=\"false\"");
        }

        public StampServiceClient Fiscal()
        {
            // A new client on each call, on the fixture's binding and its base address.
            return new StampServiceClient(Binding(), new EndpointAddress(BaseUrl + "/FiscalServices"));
        }
    }

    public class FiscalServicesTests : IClassFixture<FiscalSiteFixture>
    {
        private const string Receptor = "XAXX010101000";
        /// <summary>
        /// The fixture is built once for the class through IClassFixture; xUnit makes a new
        /// instance of this class per test, so browser and cfdis are per test.
        /// </summary>
        private readonly FiscalSiteFixture saci;
        private readonly HttpClient browser;
        private readonly string[] cfdis;

        public FiscalServicesTests(FiscalSiteFixture saci)
        {
            this.saci = saci;
            // The cookie container keeps the site's cookies between requests. Redirects are
            // returned as they are, and every helper asserts 200, so a redirect fails the test.
            browser = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });
            string schemas = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schemas") + "/";
            // The original string is built in this domain from the Schemas folder, and the pair
            // gets a new key for each test instance.
            cfdis = ValidateReceptionTests.SealedAndTampered(xml => ComprobanteXML.GetCadenaOriginal(schemas, xml, "4.0", MetadataType.CFDI));
        }

        /// <summary>A page method of AjaxServices.aspx: its answer (the AjaxResult in "d").</summary>
        private JObject PageMethod(string method, string guidQueue)
        {
            // Page methods take a JSON body and wrap their answer in "d"; here "d" is itself a
            // JSON string, so it is parsed a second time.
            HttpResponseMessage answer = browser.PostAsync(saci.SiteUrl + "/App/AjaxServices.aspx/" + method,
                new StringContent(new JObject { { "guidQueue", guidQueue } }.ToString(), Encoding.UTF8, "application/json")).Result;
            Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
            return JObject.Parse((string)JObject.Parse(answer.Content.ReadAsStringAsync().Result)["d"]);
        }

        /// <summary>The upload form of AddUpload.aspx posted to App/FileHandler.axd: its answer (AjaxResult).</summary>
        private JObject Upload(params KeyValuePair<string, string>[] files)
        {
            MultipartFormDataContent form = new MultipartFormDataContent();
            // Referencia and Observaciones are the values the viewer later shows for the stored
            // document.
            form.Add(new StringContent("REF-7"), "Referencia");
            form.Add(new StringContent("Sin faltantes"), "Observaciones");
            form.Add(new StringContent("---"), "Responsable");
            foreach (KeyValuePair<string, string> file in files)
            {
                // Each key is both the form field's name and the file name, and it is the file
                // name that identifies the file in the results.
                form.Add(new ByteArrayContent(Encoding.UTF8.GetBytes(file.Value)), file.Key, file.Key);
            }
            HttpResponseMessage answer = browser.PostAsync(saci.SiteUrl + "/App/FileHandler.axd", form).Result;
            Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
            return JObject.Parse(answer.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void Uploaded_CFDI_are_validated_the_valid_one_stored_and_the_results_listed()
        {
            // The accounting program opens the viewer with its session, whose company is the default store.
            string guidSession = saci.Login("Lucene", Receptor);
            // The response is not checked; the request goes through the same browser, and so the
            // same cookies, as the uploads that follow.
            Get("/App/AddViewer.aspx?guidSession=" + guidSession);

            JObject refused = Upload(new KeyValuePair<string, string>("notes.txt", "no es un CFDI"));
            Assert.Equal("No Existen Documentos Válidos para Procesar.", (string)refused["ObError"]);

            JObject upload = Upload(new KeyValuePair<string, string>("valid.xml", cfdis[0]), new KeyValuePair<string, string>("broken.xml", cfdis[1]));
            Assert.True(string.IsNullOrEmpty((string)upload["ObError"]), (string)upload["ObError"]);
            // Result holds the queue's guid, which the page methods take to report progress and
            // results.
            string guidQueue = (string)upload["Result"];

            DateTime deadline = DateTime.Now.AddSeconds(60);
            JToken progress;
            // Polled every half second until Percentage reaches 100; past 60 seconds the test
            // fails with the last progress message.
            while ((int)(progress = PageMethod("FileUploadProgress", guidQueue)["Result"])["Percentage"] < 100)
            {
                Assert.True(DateTime.Now < deadline, (string)progress["Message"]);
                Thread.Sleep(500);
            }

            JArray results = (JArray)PageMethod("GetResponseMessageQueue", guidQueue)["Result"];
            Assert.Equal(2, results.Count);
            JToken valid = results.Single(r => (string)r["FileName"] == "valid.xml");
            JToken broken = results.Single(r => (string)r["FileName"] == "broken.xml");
            Assert.True((bool)valid["IsValid"]);
            Assert.False((bool)broken["IsValid"]);
            // validationResult arrives as a number, so it is compared with the enum's int value.
            Assert.Contains(broken["Result"][0]["ValidationItemResult"], i => (string)i["codeValidation"] == "2.8" && (int)i["validationResult"] == (int)TypeValidationResult.Error);

            // The valid one is in the company's storage, among the received documents (the viewer's filter), with
            // the upload's data; the broken one is not.
            string guid = (string)valid["GuidDocument"];
            // Both quoted terms must match: the document's guid and the received status.
            QueryViewerRows received = saci.Storage().SearchDocumentMultiReturn("Lucene", "\"guid:" + guid + "\" \"appStatus:Recibido\"", "", false);
            Assert.Single(received.rows);
            Assert.Contains("REF-7", received.rows[0]);
            // rows may be null when nothing matches, so a null is treated as empty.
            Assert.Empty(saci.Storage().SearchDocumentSort("Lucene", "\"guid:" + (string)broken["GuidDocument"] + "\"", null, false).rows ?? new string[0]);

            // The site's viewer lists it among the stored received documents, its row with the upload's reference,
            // observations and validity, and the validity column's filter (valid) finds it.
            JToken row = saci.Browse(browser, "", "", "")["data"].Single(r => (string)r["GuidDocument"] == guid);
            // The row carries the upload's reference and observations, and ValidationStatus shows
            // as "Válido".
            Assert.Equal(new[] { "REF-7", "Sin faltantes", "Válido" }, new[] { (string)row["Referencia"], (string)row["Observaciones"], (string)row["ValidationStatus"] });
            // The stored tab's store, filtered by validstatus V, sorted by Fecha descending and
            // limited to the first 25 rows, must include the document.
            Assert.Contains(saci.DirectRequests(browser, "/VisorADD.aspx", SaciSiteFixture.StoredTab, new Dictionary<string, string>
            {
                { "__ExtDirect", "store" }, { "__ExtTarget", "storeAlmacenados" }, { "start", "0" }, { "limit", "25" }, { "sort", "Fecha" }, { "dir", "DESC" },
                { "__ExtParams", new JObject { { "columnFilter", "[{\"Filter\":\"validstatus\",\"Value\":\"V\"}]" } }.ToString() }
            })["data"], r => (string)r["GuidDocument"] == guid);

            // Only the valid CFDI has a validation record, and that record keeps the uploaded
            // file's name.
            Assert.True(saci.Fiscal().HasValidationDocument(guidSession, guid));
            Assert.False(saci.Fiscal().HasValidationDocument(guidSession, (string)broken["GuidDocument"]));
            Assert.Equal("valid.xml", saci.Fiscal().GetValidationDocument(guidSession, guid).FileName);
        }

        [Fact]
        public void The_original_strings_of_a_stored_CFDI()
        {
            string guid = Guid.NewGuid().ToString();
            // Metadata wraps a Document whose Body is the sealed CFDI itself, the same nesting the
            // serializer test checks.
            Metadata metadata = new Metadata
            {
                GuidDocument = guid,
                Type = MetadataType.CFDI,
                MetadataApp = new MetadataMetadataApp(),
                Document = Serializer.GetXMLElement(Serializer.SerializeObject(new Document { Type = DocumentType.XML, Body = Serializer.GetXMLElement(cfdis[0]) }))
            };
            // Indexed directly under guid + ".xml", as base64 of the serialized metadata,
            // bypassing the upload and its validation.
            saci.Storage().IndexFile("Lucene", guid + ".xml", Convert.ToBase64String(Encoding.UTF8.GetBytes(Serializer.SerializeObject(metadata))));
            string guidSession = saci.Login("Lucene", Receptor);

            // CFD33cadena is the comprobante's original string, the same one the seal was made
            // over.
            string cadena = saci.Fiscal().GetOriginalString(guidSession, guid, TorvoTo.FiscalServices.MetadataType.CFD33cadena);
            Assert.Equal(ComprobanteXML.GetCadenaOriginal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schemas") + "/", cfdis[0], "4.0", MetadataType.CFDI), cadena);
            // It begins with version, serie, folio, fecha and forma de pago between pipes.
            Assert.StartsWith("||4.0|A|101|2024-05-10T10:00:00|01|", cadena);

            // CFD33cadClient is the stamp's original string: version, UUID, FechaTimbrado,
            // RfcProvCertif, the seal and NoCertificadoSAT, between pipes. The seal is cut from
            // the XML after the first Sello=" up to the next quote; that is the Comprobante's
            // Sello, which equals SelloCFD.
            Assert.Equal("||1.1|6F1A7C3E-2B4D-4E5F-8A9B-0C1D2E3F4A5B|2024-05-10T10:01:00|SPR190613I52|" + cfdis[0].Split(new[] { "Sello=\"" }, StringSplitOptions.None)[1].Split('"')[0] + "|30001000000500003456||",
                saci.Fiscal().GetOriginalString(guidSession, guid, TorvoTo.FiscalServices.MetadataType.CFD33cadClient));
        }

        /// <summary>
        /// GET on the site through the same browser and cookies; the response is returned without
        /// any check.
        /// </summary>
        private HttpResponseMessage Get(string page)
        {
            return browser.GetAsync(saci.SiteUrl + page).Result;
        }
    }
}
