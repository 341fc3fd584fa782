/*
 * Turns text report layouts into an RDL XmlDocument through XMLParser and checks the result with
 * XPath. Control, Band and Layout build the layout text from the inside out. Convert writes it to
 * a temporary file, reads the template name from frmConvertidor's resources and runs
 * mLeeryOrdenar. Sizes and positions in the layout are thousandths of a millimetre, so 279400
 * becomes 27.94cm. Cheque is the layout that the first two tests share.
 */
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;
using ConvFormasPreimp;
using Xunit;

namespace BackEnd.Tests.ConvFormasPreimpTests
{
    // XMLParser reads Values.xml, Plantilla.rdl and Tablas.xml from "<folder>\\<file>": run with MONO_IOMAP=all.
    public class XMLParserTests
    {
        /// <summary>
        /// XPath prefix of the items inside the report's outer list; the tests look up each band's
        /// list or rectangle under it.
        /// </summary>
        const string List1 = "/Report/Body/ReportItems/List[@Name='List1']/ReportItems/";

        /// <summary>
        /// The name serves both in the object name (pp plus name) and as the Caption or DataField
        /// value. The box and font are fixed, and any extra lines go before the name property.
        /// </summary>
        static string Control(string type, string nameProperty, string name, string extra = "")
        {
            return "    object pp" + name + ": " + type + "\n" + extra
                + "      " + nameProperty + " = '" + name + "'\n"
                + "      Font.Color = clBlack\n      Font.Name = 'Arial'\n      Font.Size = 10\n      Font.Style = []\n"
                + "      mmHeight = 4233\n      mmLeft = 30000\n      mmTop = 10000\n      mmWidth = 40000\n    end\n";
        }

        /// <summary>
        /// 5000 gives a 0.5cm band, and a position of 100000 puts it 10cm down. Extra band
        /// properties such as PrintCount go before the height.
        /// </summary>
        static string Band(string type, int height, int position, string controls, string extra = "")
        {
            return "  object ppBand: " + type + "\n" + extra + "    mmHeight = " + height + "\n    mmPrintPosition = " + position + "\n"
                + controls + "  end\n";
        }

        /// <summary>
        /// 279400 and 215900 give the 27.94cm by 21.59cm page, and 6350 gives the 0.64cm top margin
        /// (6.35mm rounded).
        /// </summary>
        static string Layout(string bands)
        {
            return "object ppReport1: TppReport\n"
                + "  PrinterSetup.mmMarginTop = 6350\n  PrinterSetup.mmPaperHeight = 279400\n  PrinterSetup.mmPaperWidth = 215900\n"
                + bands + "end\n";
        }

        // The template as the window lists it (index 1 and other odd ones take the voucher layout).
        static XmlDocument Convert(string layout, int template)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, layout);
            // Index 0 reads the first list entry from the resources and any other index reads the
            // second.
            string name = new ComponentResourceManager(typeof(frmConvertidor)).GetString(template == 0 ? "lbxPlantillas.Items" : "lbxPlantillas.Items1");
            // mLeeryOrdenar returns the RDL, or null when it skips the layout.
            using (var reader = new StreamReader(file, Encoding.Default))
                return new XMLParser(reader, template % 2 != 0, System.AppDomain.CurrentDomain.BaseDirectory).mLeeryOrdenar(name);
        }

        /// <summary>
        /// The header field has a two-section display format and right alignment. The detail prints
        /// ten 0.5cm lines from 10cm down. The footer holds a calculated field, and the group
        /// footer has no controls.
        /// </summary>
        static readonly string Cheque = Layout(
            Band("TppHeaderBand", 80000, 0, Control("TppLabel", "Caption", "Folio:") + Control("TppDBText", "DataField", "Concepto",
                "      Alignment = taRightJustify\n      DisplayFormat = '$#,0.00;-$#,0.00'\n"))
            + Band("TppDetailBand", 5000, 100000, Control("TppDBText", "DataField", "Concepto"), "    PrintCount = 10\n")
            + Band("TppFooterBand", 20000, 0, Control("TppDBCalc", "DataField", "Cargo"))
            + Band("TppGroupFooterBand", 10000, 0, ""));

        /// <summary>
        /// SelectSingleNode gives null for a missing node, so a wrong path throws
        /// NullReferenceException instead of failing an assertion.
        /// </summary>
        static string Value(XmlDocument rdl, string path)
        {
            return rdl.SelectSingleNode(path + "/Value").InnerText;
        }

        [Fact]
        public void Layout_becomes_an_RDL_whose_report_items_carry_its_fields()
        {
            XmlDocument rdl = Convert(Cheque, 0);

            Assert.Equal("27.94cm", rdl.SelectSingleNode("/Report/PageHeight").InnerText);
            Assert.Equal("21.59cm", rdl.SelectSingleNode("/Report/PageWidth").InnerText);
            Assert.Equal("0.64cm", rdl.SelectSingleNode("/Report/TopMargin").InnerText);
            // Header: the label keeps its caption, the field takes the header entry of Values.xml.
            Assert.Equal("Folio:", Value(rdl, List1 + "List[@Name='Lista2']/ReportItems/Textbox[@Name='Etiqueta1']"));
            string header = List1 + "List[@Name='Lista2']/ReportItems/Textbox[@Name='Concepto2']";
            Assert.Equal("=Fields!Cheques_Concepto.Value", Value(rdl, header));
            // Only the positive section of '$#,0.00;-$#,0.00' is kept.
            Assert.Equal("$#,0.00", rdl.SelectSingleNode(header + "/Style/Format").InnerText);
            Assert.Equal("Right", rdl.SelectSingleNode(header + "/Style/TextAlign").InnerText);
            // Detail: the same field name takes the detail entry; it sits 10cm down.
            Assert.Equal("10cm", rdl.SelectSingleNode(List1 + "List[@Name='Lista3']/Top").InnerText);
            Assert.Equal("=Fields!Movimientos_Concepto.Value", Value(rdl, List1 + "List[@Name='Lista3']/ReportItems/Textbox[@Name='ConceptoMovimiento3']"));
            // Footers stack below the 10 detail lines, the last one first (the 1cm group footer at 15cm);
            // the calculated field takes the TppDBCalc entry.
            Assert.Equal("16cm", rdl.SelectSingleNode(List1 + "List[@Name='Lista4']/Top").InnerText);
            Assert.Equal("=Sum(Fields!Movimientos_Cargo.Value)", Value(rdl, List1 + "List[@Name='Lista4']/ReportItems/Textbox[@Name='Formula4']"));
            // The empty group footer leaves no list; the template's tables are added.
            Assert.Null(rdl.SelectSingleNode(List1 + "List[@Name='Lista5']"));
            Assert.NotNull(rdl.SelectSingleNode("/Report/DataSets/DataSet[@Name='Cheques']/Fields/Field[@Name='Cheques_Concepto']"));
            Assert.NotNull(rdl.SelectSingleNode("/Report/ReportParameters/ReportParameter[@Name='FolioInicial']"));
            Assert.NotNull(rdl.SelectSingleNode("/Report/BriteVex/Diccionario"));
            Assert.Null(rdl.SelectSingleNode("//Grouping"));
        }

        [Fact]
        public void Voucher_template_puts_the_detail_lines_in_a_rectangle_and_groups_by_cheque()
        {
            // With the voucher flag the detail list moves into Rectangle1, whose height covers its
            // ten lines (10 × 0.5cm = 5cm). The header and footer lists gain a grouping.
            XmlDocument rdl = Convert(Cheque, 1);

            XmlNode rectangle = rdl.SelectSingleNode(List1 + "Rectangle[@Name='Rectangle1']");
            Assert.Equal("10cm", rectangle.SelectSingleNode("Top").InnerText);
            Assert.Equal("5cm", rectangle.SelectSingleNode("Height").InnerText);
            Assert.Equal("=Fields!Movimientos_Concepto.Value", Value(rdl, List1 + "Rectangle/ReportItems/List[@Name='Lista3']/ReportItems/Textbox"));
            Assert.Equal("=Fields!Cheques_Folio.Value", rdl.SelectSingleNode(List1 + "List[@Name='Lista2']/Grouping/GroupExpressions/GroupExpression").InnerText);
            Assert.NotNull(rdl.SelectSingleNode(List1 + "List[@Name='Lista4']/Grouping"));
            Assert.NotNull(rdl.SelectSingleNode("/Report/DataSets/DataSet/Fields/Field[@Name='Movimientos_Cargo']"));
        }

        [Fact]
        public void Layout_with_three_groups_and_a_line_before_a_label_keeps_every_band_and_control()
        {
            string line = "    object ppLine1: TppLine\n      Weight = 0.75\n      mmHeight = 3969\n      mmLeft = 0\n      mmTop = 0\n      mmWidth = 200000\n    end\n";
            string group = Band("TppGroupHeaderBand", 10000, 0, "");
            string groupFooter = Band("TppGroupFooterBand", 10000, 0, "");
            // List numbers follow band order from 2, empty bands included. Header 2, group headers
            // 3 to 5, detail 6 and group footers 7 to 9 leave the footer as Lista10.
            string layout = Layout(Band("TppHeaderBand", 20000, 0, line + Control("TppLabel", "Caption", "Folio:")) + group + group + group
                + Band("TppDetailBand", 5000, 100000, Control("TppDBText", "DataField", "Concepto"), "    PrintCount = 10\n")
                + groupFooter + groupFooter + groupFooter + Band("TppFooterBand", 20000, 0, Control("TppDBCalc", "DataField", "Cargo")));

            XmlDocument rdl = Convert(layout, 0);

            Assert.Equal("Folio:", Value(rdl, List1 + "List[@Name='Lista2']/ReportItems/Textbox"));
            Assert.Equal("=Sum(Fields!Movimientos_Cargo.Value)", Value(rdl, List1 + "List[@Name='Lista10']/ReportItems/Textbox"));
        }

        [Fact]
        public void Layout_with_a_subreport_section_is_skipped()
        {
            // A subreport object in any band makes the conversion return null.
            string layout = Layout(Band("TppHeaderBand", 80000, 0, Control("TppLabel", "Caption", "Folio:"))
                + Band("TppDetailBand", 5000, 100000, "    object ppSubReport1: TppSubReport\n    end\n"));

            Assert.Null(Convert(layout, 0));
        }
    }
}
