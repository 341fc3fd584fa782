/*
 * Deserializes a CFDI that holds both the 3.3 capitalized and the 3.2 lower-case attributes plus
 * an Addenda, then writes it back with FiscalDocumentSerializer and reads the result as XML. The
 * full write keeps the cfdi prefix, the Version and fecha attributes, the element order and the
 * Addenda. GetComprobanteXML gives the same document without the Addenda. A PLZ polizas document
 * of version 1.3 is also written back with its prefix and data.
 */
using System.Xml;
using DSLCommon;
using DSLCommon.CFDI;
using Xunit;
using TimeZone = SaciEntities.Sessions.Etc.TimeZone;

namespace BackEnd.Tests.DSLCommonTests
{
    public class FiscalDocumentSerializerTests
    {
        [Fact]
        public void AStoredDocumentIsWrittenBackWholeWithTheSatPrefixesAndValidatedWithoutItsAddenda()
        {
            const string cfdi = "<cfdi:Comprobante xmlns:cfdi='http://www.sat.gob.mx/cfd/3' Version='3.3' Folio='7' version='3.2' folio='7' fecha='2017-05-02T10:30:00' subTotal='10' total='11.6'>"
                + "<cfdi:Emisor rfc='AAA010101AAA'/><cfdi:Receptor rfc='XAXX010101000'/>"
                + "<cfdi:Conceptos><cfdi:Concepto cantidad='1' descripcion='Servicio' importe='10'/></cfdi:Conceptos>"
                + "<cfdi:Addenda><Pedido numero='5'/></cfdi:Addenda></cfdi:Comprobante>";
            var document = Serializer.DeserializeObject<Comprobante>(cfdi);

            // A default TimeZone is passed, and fecha is expected back unchanged.
            string xml = FiscalDocumentSerializer.SerializeComprobante(document, new TimeZone());
            XmlDocument written = new XmlDocument();
            written.LoadXml(xml);
            var ns = new XmlNamespaceManager(written.NameTable);
            // XPath needs a prefix bound to Comprobante.XmlNamespace to address the elements.
            ns.AddNamespace("cfdi", Comprobante.XmlNamespace);

            Assert.Equal("cfdi:Comprobante", written.DocumentElement.Name);
            Assert.Equal("3.3", written.DocumentElement.GetAttribute("Version"));
            Assert.Equal("2017-05-02T10:30:00", written.DocumentElement.GetAttribute("fecha"));
            // following-sibling checks that Conceptos comes after Receptor, so element order is
            // kept.
            Assert.Equal("Servicio", written.SelectSingleNode("/cfdi:Comprobante/cfdi:Receptor/following-sibling::cfdi:Conceptos/cfdi:Concepto/@descripcion", ns).Value);
            Assert.NotNull(written.SelectSingleNode("/cfdi:Comprobante/cfdi:Addenda", ns));

            XmlDocument validated = new XmlDocument();
            validated.LoadXml(FiscalDocumentSerializer.GetComprobanteXML(xml, new TimeZone()));
            // GetComprobanteXML drops the Addenda but keeps the rest of the document.
            Assert.Null(validated.SelectSingleNode("/cfdi:Comprobante/cfdi:Addenda", ns));
            Assert.NotNull(validated.SelectSingleNode("/cfdi:Comprobante/cfdi:Conceptos", ns));

            const string polizas = "<PLZ:Polizas xmlns:PLZ='http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/PolizasPeriodo' Version='1.3' RFC='AAA010101AAA' Mes='01' Anio='2020'>"
                + "<PLZ:Poliza NumUnIdenPol='1' Fecha='2020-01-05' Concepto='Venta'/></PLZ:Polizas>";
            XmlDocument plz = new XmlDocument();
            plz.LoadXml(FiscalDocumentSerializer.SerializeAccounting_1_3(Serializer.DeserializeObject<PolizasSACI_1_3>(polizas), new TimeZone()));
            Assert.Equal("PLZ:Polizas", plz.DocumentElement.Name);
            Assert.Equal("AAA010101AAA", plz.DocumentElement.GetAttribute("RFC"));
            // FirstChild is the Poliza element, with its Concepto kept.
            Assert.Equal("Venta", ((XmlElement)plz.DocumentElement.FirstChild).GetAttribute("Concepto"));
        }
    }
}
