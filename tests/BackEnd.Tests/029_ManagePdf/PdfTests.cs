/*
 * Tests ManagePdf.Pdf.SaveControlInPdfFromImage: a solid-colour JPEG of a given pixel size is
 * converted to a PDF, read back with PdfSharp, and the size in points of its single page is
 * checked.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace BackEnd.Tests.ManagePdfTests
{
    public class PdfTests
    {
        private static string Temp(string ext) => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);

        /// <summary>
        /// Writes the image and the PDF under unique temporary names, so tests never share files.
        /// </summary>
        private static PdfPage SavedPage(int width, int height)
        {
            string jpg = Temp(".jpg"), pdf = Temp(".pdf");
            using (var bitmap = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.SteelBlue);
                bitmap.Save(jpg, ImageFormat.Jpeg);
            }

            new ManagePdf.Pdf().SaveControlInPdfFromImage(pdf, jpg);

            PdfDocument read = PdfReader.Open(pdf, PdfDocumentOpenMode.Import);
            Assert.Equal(1, read.PageCount);
            return read.Pages[0];
        }

        [Fact]
        public void SaveControlInPdfFromImage_writes_one_page_sized_after_the_image()
        {
            PdfPage a3 = SavedPage(1000, 950);
            // Precision 0 compares whole points: 1000 by 950 pixels gives an upright A3 page of
            // 842 by 1191.
            Assert.Equal(842, a3.Width.Point, 0);
            Assert.Equal(1191, a3.Height.Point, 0);

            PdfPage a0 = SavedPage(2300, 600);
            // A wide image of 2300 by 600 gets a landscape page whose width is 3370 points.
            Assert.True(a0.Width.Point > a0.Height.Point);
            Assert.Equal(3370, a0.Width.Point, 0);
        }

        [Fact]
        public void SaveControlInPdfFromImage_gives_a_small_image_a_letter_page_not_one_larger_than_a_tall_image_gets()
        {
            PdfPage letter = SavedPage(300, 200);
            Assert.Equal(792, letter.Width.Point, 0);
            Assert.Equal(612, letter.Height.Point, 0);
        }
    }
}
