/*
 * Exercises the reporting service end to end. Each test stores a CFDI in the fixture's storage
 * peer under a fresh guid and asks for a report through the web-service proxy, with that guid as
 * the folio. It then reads the resulting PDF from the fixture's folder and checks fields as text.
 * Other tests call the WCF data operation directly, feed payroll metadata from the peer, ask for a
 * PDF path that cannot be written, and store templates. All tests share one ReportingHostFixture,
 * so peer entries accumulate and each test keeps apart by using new guids.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using TorvoTo.ReportingServices;
using Xunit;

namespace BackEnd.Tests.ReportingTests
{
    // 039's reporting service hosted by 014 (ServiceLoader.xml) and called through 046's proxy. A document is asked
    // for by its storage guid with a console session "type■DSL■company■connection", so the data come from the
    // digital storage (the peer of the fixture), not from the accounting database; the report engine is the
    // stand-in stubs/ReportingCloud, which writes the report data that it gets back from the service as a PDF.
    public class ReportingServicesTests : IClassFixture<ReportingHostFixture>
    {
        /// <summary>
        /// Every stored document and every console session uses this DSL, so the peer's Dsl/guid
        /// key matches what the service asks for.
        /// </summary>
        private const string Dsl = "6f1c2a8e-0d4b-4c1e-9a57-3b2d1e0f4a11";
        private readonly ReportingHostFixture saci;

        public ReportingServicesTests(ReportingHostFixture saci)
        {
            this.saci = saci;
        }

        /// <summary>
        /// Builds a CFDI 4.0 with fixed issuer, receiver, total and seal and the given stamp UUID;
        /// complemento is inserted after the stamp, either empty or a payroll node.
        /// </summary>
        private static string Cfdi(string uuid, string complemento)
        {
            return "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\" xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" xmlns:nomina12=\"http://www.sat.gob.mx/nomina12\"" +
                " Version=\"4.0\" Serie=\"A\" Folio=\"15\" Fecha=\"2024-01-15T10:00:00\" TipoDeComprobante=\"I\" Total=\"116.00\" Sello=\"c2VsbG8=\">" +
                "<cfdi:Emisor Rfc=\"AAA010101AAA\" Nombre=\"Demo\" /><cfdi:Receptor Rfc=\"BBB020202BBB\" Nombre=\"Cliente\" />" +
                "<cfdi:Complemento><tfd:TimbreFiscalDigital UUID=\"" + uuid + "\" />" + complemento + "</cfdi:Complemento></cfdi:Comprobante>";
        }

        /// <summary>
        /// Registers xml in the peer under Dsl/guid and returns the guid, which Render then passes
        /// as the folio.
        /// </summary>
        private string Stored(string xml)
        {
            string guid = Guid.NewGuid().ToString();
            saci.Storage.Documents[Dsl + "/" + guid] = xml;
            return guid;
        }

        /// <summary>
        /// Renders to a new PDF in the fixture folder, and asserts that the service answers the
        /// empty string of success before reading the file. Passing copia "1" asks for the copy
        /// variant.
        /// </summary>
        private string Render(string document, string copia = "0")
        {
            string pdf = Path.Combine(saci.Folder, Guid.NewGuid() + ".pdf");
            Assert.Equal("", saci.Reporting().GetDocumentPDF(false, "Serie=A,Folio=" + document + ",DoctoModelo=4", "Plantilla_Generica_CFDI.rdl", "PDF",
                "0", copia, "0", "", "", "Demo", pdf, "Comercial■" + Dsl + "■Demo■"));
            // Decoded with code page 1252 so the report's text fields can be searched as strings.
            return File.ReadAllText(pdf, Encoding.GetEncoding(1252));
        }

        [Fact]
        public void A_stored_CFDI_is_rendered_with_its_data_a_copy_without_its_seals_and_an_unknown_one_without_data()
        {
            string uuid = Guid.NewGuid().ToString().ToUpper();
            string document = Stored(Cfdi(uuid, ""));

            string report = Render(document);
            Assert.StartsWith("%PDF-1.4", report);
            Assert.Contains("(Reporte: Plantilla_Generica_CFDI.rdl)", report);
            Assert.Contains("(CFDDOCUMENTOS.UUID: " + uuid + ")", report);
            Assert.Contains("(CFDDOCUMENTOS.SELLO: c2VsbG8=)", report);
            Assert.Contains("(CFDEMISOR.RFC: AAA010101AAA)", report);
            Assert.Contains("(CFDRECEPTOR.RFC: BBB020202BBB)", report);
            Assert.Contains("(CFDTOTALES.TOTAL: 116.00)", report);
            // The original carries no copy text.
            Assert.DoesNotContain("CTEXTOCOPIA", report);

            // The copy adds the copy text and replaces the seal with a notice, but keeps the UUID.
            string copy = Render(document, copia: "1");
            Assert.Contains("(MGW10008.CTEXTOCOPIA: COPIA DEL DOCUMENTO.", copy);
            Assert.Contains("(CFDDOCUMENTOS.SELLO: No se puede agregar firma digital", copy);
            Assert.Contains("(CFDDOCUMENTOS.UUID: " + uuid + ")", copy);

            // A guid never stored still renders, with the no-data line.
            Assert.Contains("(Sin datos del documento)", Render(Guid.NewGuid().ToString()));
        }

        [Fact]
        public void A_PDF_that_cannot_be_written_is_answered_with_a_fault_not_the_empty_string_of_success()
        {
            string document = Stored(Cfdi(Guid.NewGuid().ToString().ToUpper(), ""));
            // The file sits in a directory that is never created, so writing fails and the proxy
            // must raise a SOAP fault.
            string pdf = Path.Combine(saci.Folder, Guid.NewGuid().ToString(), "A15.pdf");

            Assert.ThrowsAny<System.Web.Services.Protocols.SoapException>(() => saci.Reporting().GetDocumentPDF(false, "Serie=A,Folio=" + document + ",DoctoModelo=4", "Plantilla_Generica_CFDI.rdl", "PDF",
                "0", "0", "0", "", "", "Demo", pdf, "Comercial■" + Dsl + "■Demo■"));
        }

        [Fact]
        public void A_document_asked_for_without_a_folio_gets_its_report_data_by_its_storage_guid()
        {
            string uuid = Guid.NewGuid().ToString().ToUpper();
            string document = Stored(Cfdi(uuid, ""));

            // Called over WCF directly instead of through the proxy, to get the data object
            // itself.
            var reporting = new System.ServiceModel.ChannelFactory<global::Reporting.IReportingServices>(new System.ServiceModel.BasicHttpBinding(), saci.BaseUrl + "/ReportingServices").CreateChannel();
            // The third argument is null, so the document can be found only by the storage guid in
            // the last one.
            global::Addendas data = reporting.GetDataReport("Comercial■" + Dsl + "■Demo■", "A", null, document);
            Assert.NotNull(data);
            StringWriter xml = new StringWriter();
            // Serialised to XML so the UUID attribute can be searched without walking the shape of
            // Addendas.
            new System.Xml.Serialization.XmlSerializer(typeof(global::Addendas)).Serialize(xml, data);
            Assert.Contains("UUID=\"" + uuid + "\"", xml.ToString());
        }

        [Fact]
        public void A_payroll_receipt_takes_its_period_from_the_storage_metadata()
        {
            string document = Stored(Cfdi(Guid.NewGuid().ToString(), "<nomina12:Nomina Version=\"1.2\" FechaPago=\"2024-01-15\" FechaInicialPago=\"2024-01-01\" FechaFinalPago=\"2024-01-15\" NumDiasPagados=\"15\"><nomina12:Receptor NumEmpleado=\"7\" /></nomina12:Nomina>"));
            // Keyed by document guid, as GetMetadataAppNominas looks it up. The CFDI carries no
            // year, period number, total or salary type, so the expected values for those can only
            // come from this entry.
            saci.Storage.Nominas[document] = new TorvoTo.DigitalStorageServices.AdditionalNominas { Year = 2024, Period = "2", TotalPayroll = 5000.5m, SalaryType = "Mixto", StartPeriodDate = new DateTime(2024, 1, 1), EndPeriodDate = new DateTime(2024, 1, 15) };

            string report = Render(document);
            Assert.Contains("(CFDNOMINA.FECHAPAGO: 2024-01-15)", report);
            Assert.Contains("(CFDNOMINA.NUMDIASPAGADOS: 15)", report);
            Assert.Contains("(CFDNOMINA.EJERCICIONOMINA: 2024)", report);
            Assert.Contains("(CFDNOMINA.NUMEROPERIODONOMINA: 2)", report);
            Assert.Contains("(CFDNOMINA.NETONOMINA: 5000.5)", report);
            Assert.Contains("(CFDNOMINA.TIPOSALARIO: Mixto)", report);
            Assert.Contains("(CFDNOMINA.OBSERVACIONESNOMINA: NotesApp)", report);
        }

        [Fact]
        public void Templates_are_kept_per_application_and_dictionaries_read_from_the_catalogues()
        {
            DalrirenReportingServices reporting = saci.Reporting();
            // Templates for application 3 saved with SetReporte are kept apart from general ones
            // saved with SetReport. The same name is absent for application 4 and from the general
            // set.
            Assert.True(reporting.SetReporte("s", "Factura.rdl", "<Report />", 3));
            Assert.True(reporting.SetReport("s", "General.rdl", "<Report Name=\"g\" />"));

            Assert.Equal("<Report />", reporting.GetReporte("s", "Factura.rdl", 3));
            Assert.True(string.IsNullOrEmpty(reporting.GetReporte("s", "Factura.rdl", 4)));
            Assert.True(string.IsNullOrEmpty(reporting.GetReport("s", "Factura.rdl")));
            Assert.Equal(new[] { "Factura.rdl" }, reporting.GetReportes(3).Select(f => f.Name));
            Assert.Equal(new[] { "General.rdl" }, reporting.GetReports().Select(f => f.Name));

            // Dictionaries come from the catalogues, not from the templates saved above; an
            // unknown name yields empty text rather than a fault.
            Assert.Contains("<DatosTipoDocumento>", reporting.GetDictionary("s", "DatosTipoDocumento"));
            Assert.Equal("", reporting.GetDictionary("s", "NoSuchDictionary"));
        }
    }
}
