/*
 * Exports a two-column DataTable to an .xlsx file with Export and reopens it with the Open XML SDK
 * to check the sheet. The sheet takes the table's name, the first row holds the column names, and
 * each data row follows in column order.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using UtilsExtensions.OpenXMLUtil;
using Xunit;

namespace BackEnd.Tests.UtilsExtensionsTests
{
    public class ExportTests
    {
        [Fact]
        public void TheViewerRowsAreWrittenToAWorkbookWithAHeaderRow()
        {
            DataTable table = new DataTable("Documentos");
            table.Columns.Add("UUID");
            table.Columns.Add("Total", typeof(decimal));
            table.Rows.Add("A-1", 10.5m);
            // A DBNull cell must come out as empty text, while the decimals 10.5 and 2 must read
            // back as "10.5" and "2".
            table.Rows.Add(DBNull.Value, 2m);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            try
            {
                new Export().ExportDataTableToXLSX(table, path);

                using (SpreadsheetDocument document = SpreadsheetDocument.Open(path, false))
                {
                    WorkbookPart workbook = document.WorkbookPart;
                    Assert.Equal("Documentos", workbook.Workbook.Descendants<Sheet>().Single().Name.Value);
                    var rows = workbook.WorksheetParts.Single().Worksheet.Descendants<Row>()
                                       .Select(r => r.Elements<Cell>().Select(c => c.InnerText).ToArray()).ToArray();
                    Assert.Equal(new[] { new[] { "UUID", "Total" }, new[] { "A-1", "10.5" }, new[] { "", "2" } }, rows);
                }
            }
            finally
            {
                // Deleted in finally so that a failed assertion leaves no file behind.
                File.Delete(path);
            }
        }
    }
}
