using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Data;
using System.Globalization;
using System.Linq;

namespace UtilsExtensions.OpenXMLUtil
{
    /// <summary>Export of the viewer's rows to an Excel workbook (Open XML SDK).</summary>
    public class Export
    {
        /// <summary>
        /// Writes the table to the .xlsx file at path, on one sheet named after the table: a header
        /// row with the column names, then a row per data row; numbers as numbers, the rest as text.
        /// </summary>
        public void ExportDataTableToXLSX(DataTable table, string path)
        {
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbook = document.AddWorkbookPart();
                workbook.Workbook = new Workbook();
                WorksheetPart worksheet = workbook.AddNewPart<WorksheetPart>();
                SheetData data = new SheetData();
                worksheet.Worksheet = new Worksheet(data);
                workbook.Workbook.AppendChild(new Sheets()).AppendChild(new Sheet()
                {
                    Id = workbook.GetIdOfPart(worksheet),
                    SheetId = 1,
                    Name = string.IsNullOrEmpty(table.TableName) ? "Hoja1" : table.TableName
                });

                data.AppendChild(new Row(table.Columns.Cast<DataColumn>().Select(c => Text(c.ColumnName))));
                foreach (DataRow row in table.Rows)
                {
                    data.AppendChild(new Row(row.ItemArray.Select(Cell)));
                }
                workbook.Workbook.Save();
            }
        }

        private static Cell Cell(object value)
        {
            if (value is int || value is long || value is short || value is decimal || value is double || value is float)
            {
                return new Cell() { DataType = CellValues.Number, CellValue = new CellValue(Convert.ToString(value, CultureInfo.InvariantCulture)) };
            }
            return Text(value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture));
        }

        private static Cell Text(string value)
        {
            return new Cell() { DataType = CellValues.InlineString, InlineString = new InlineString(new Text(value)) };
        }
    }
}
