/*
 * Drives BuilderDocument.BuildHtml with a layout and an XML file, then inspects the HTML text. The
 * layout holds vertical containers, horizontal containers with a padreid pointing at a vertical
 * one, and data fields. Each field names its horizontal container by padreid and its value by a
 * dotted path of element names ending in an attribute. The tests show that namespace prefixes are
 * not written in paths and that a field whose container is missing is left out.
 */
using System.Collections.Generic;
using System.IO;
using ManageDocument;
using ManageDocument.DTO;
using Xunit;

namespace BackEnd.Tests.ManageDocumentTests
{
    public class BuilderDocumentTests
    {
        [Fact]
        public void BuildHtml_renders_the_values_that_the_layout_paths_select()
        {
            string xml = Path.GetTempFileName();
            File.WriteAllText(xml,
                "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" Total=\"116.00\">" +
                "<cfdi:Emisor Rfc=\"AAA010101AAA\" Nombre=\"Emisor &amp; Cia\"/>" +
                "<cfdi:Conceptos><cfdi:Concepto Descripcion=\"Servicio\" Importe=\"100.00\"/></cfdi:Conceptos>" +
                "</cfdi:Comprobante>");
            // One field has a single path, one joins two paths with a plus sign, and one has a
            // padreid of 99, which matches no horizontal container. The joined values render
            // separated by a space.
            var layout = new Document
            {
                vcontenedores = new List<VContainer> { new VContainer { id = "1", orden = "1", tamano = "100%", titulo = "Período" } },
                hcontenedores = new List<HContainer> { new HContainer { id = "10", padreid = "1", tamano = "50" } },
                Data = new List<Data>
                {
                    new Data { padreid = "10", label = "RFC", atributo = "Emisor.Rfc" },
                    new Data { padreid = "10", label = "Concepto:", atributo = "Conceptos.Concepto.Descripcion + Conceptos.Concepto.Importe" },
                    new Data { padreid = "99", label = "Hidden", atributo = "Comprobante.Total" },
                }
            };

            string html = new BuilderDocument().BuildHtml(layout, xml);

            Assert.StartsWith("<!DOCTYPE html><html>", html);
            // The accented title comes out as an HTML entity. RFC gains a colon while Concepto:
            // keeps its single one, so a colon is added only when the label lacks it.
            Assert.Contains("Per&iacute;odo", html);
            Assert.Contains("RFC:AAA010101AAA", html);
            Assert.Contains("Concepto:Servicio 100.00", html);
            Assert.DoesNotContain("Hidden", html);
        }

        [Fact]
        public void BuildHtml_renders_a_document_without_namespaces_and_a_field_with_no_path_in_its_own_row()
        {
            string xml = Path.GetTempFileName();
            File.WriteAllText(xml, "<Pedido Folio=\"P-7\"><Cliente Rfc=\"AAA010101AAA\"/></Pedido>");
            // Pedido.Folio starts at the root element and Cliente.Rfc at a child, so a path may
            // begin at either. The field with an empty path still renders its label and colon.
            var layout = new Document
            {
                vcontenedores = new List<VContainer> { new VContainer { id = "1", orden = "1", tamano = "100%", titulo = "Pedido" } },
                hcontenedores = new List<HContainer> { new HContainer { id = "10", padreid = "1", tamano = "50" } },
                Data = new List<Data>
                {
                    new Data { padreid = "10", label = "Folio", atributo = "Pedido.Folio" },
                    new Data { padreid = "10", label = "RFC", atributo = "Cliente.Rfc" },
                    new Data { padreid = "10", label = "Notas", atributo = "" },
                }
            };

            string html = new BuilderDocument().BuildHtml(layout, xml);

            // Each field gets its own table row and cell.
            Assert.Contains("<tr><td>Folio:P-7</td></tr>", html);
            Assert.Contains("<tr><td>RFC:AAA010101AAA</td></tr>", html);
            Assert.Contains("<tr><td>Notas:</td></tr>", html);
        }
    }
}
