/*
 * Renders Windows Forms content into one-page PDF files with PdfSharp. One path snapshots a live
 * control into a JPEG in the temp folder and draws that JPEG at the top-left of a landscape page.
 * The other takes an existing JPEG path and picks the page size and orientation from the image's
 * pixel dimensions before drawing it. Both delete any file already at the target PDF path before
 * saving, and both pass every exception on to the caller.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace ManagePdf
{
    /// <summary>
    /// Clase que maneja la creación de PDFs.
    /// El renderizado a través de PdfSharp.
    /// </summary>
    public class Pdf
    {
        public Pdf()
        {
            // The helper JPEG always has the same name in the temp folder, so each call to
            // SaveControlInPdf replaces the previous snapshot.
            _nameJpg = Path.Combine(Path.GetTempPath(), "_myFileAux.jpg");
        }

        private string _nameJpg;

        /// <summary>
        /// Guarda el control en un PDF
        /// </summary>
        public void SaveControlInPdf(Control _control, string _nameFile)
        {
            try
            {
                // The bitmap matches the control's current pixel size, so a control with zero
                // width or height makes the Bitmap constructor throw.
                using (var _bitmap = new Bitmap(_control.Width, _control.Height))
                {
                    _control.Size = new Size(_control.Width, _control.Height);

                    _control.DrawToBitmap(_bitmap, new Rectangle(0, 0, _control.Width, _control.Height));

                    if (File.Exists(this._nameJpg))
                    {
                        File.Delete(this._nameJpg);
                    }

                    // The save happens inside the using block, so the bitmap is released before
                    // PdfSharp reads the JPEG back from disk.
                    _bitmap.Save(this._nameJpg, System.Drawing.Imaging.ImageFormat.Jpeg);
                }

                using (var _pdfdocument = new PdfDocument())
                {
                    // Only the orientation is set here, so the page size stays at the library
                    // default.
                    _pdfdocument.AddPage().Orientation = PdfSharp.PageOrientation.Landscape;

                    XGraphics _xgraphics = XGraphics.FromPdfPage(_pdfdocument.Pages[0]);

                    using (XImage _ximagPdf = XImage.FromFile(this._nameJpg))
                    {
                        // The snapshot is drawn at its natural size from the page origin, with no
                        // scaling to fit the page.
                        _xgraphics.DrawImage(_ximagPdf, 0, 0);
                    }

                    // If the existing PDF is locked, Delete throws and no new file is written.
                    if (File.Exists(_nameFile))
                    {
                        File.Delete(_nameFile);
                    }

                    _pdfdocument.Save(_nameFile);

                    _pdfdocument.Close();
                }
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Guarda el control en un PDF a través de una imagen JPG.
        /// </summary>
        /// <param name="_nameFile">Nombre del archivo PDF</param>
        /// <param name="nameJpg">Nombre del archivo JPG</param>
        public void SaveControlInPdfFromImage(string _nameFile, string nameJpg)
        {
            try
            {
                using (var _pdfdocument = new PdfDocument())
                {
                    // The page is created first so that its size can be set from the image before
                    // anything is drawn.
                    var _pdfPage = _pdfdocument.AddPage();

                    using (var _ximagPdf = XImage.FromFile(nameJpg))
                    {
                            // Branch order matters. An image taller than 900 px and narrower than
                            // 1100 px gets A3 portrait before the size checks below are tried. For
                            // example, 1000 wide by 950 high gives A3. A smaller image gets Letter.
                            if (_ximagPdf.PixelHeight > 900 && _ximagPdf.PixelWidth < 1100)
                            {
                                _pdfPage.Size = PdfSharp.PageSize.A3;
                                _pdfPage.Orientation = PdfSharp.PageOrientation.Portrait;
                            }
                            else if (_ximagPdf.PixelWidth >= 1100 && _ximagPdf.PixelHeight < 2000 && _ximagPdf.PixelWidth < 2200)
                            {
                                // For example, an image 1500 wide by 800 high fails the first test
                                // because its height is at most 900, so it gets A1 portrait.
                                _pdfPage.Size = PdfSharp.PageSize.A1;
                                _pdfPage.Orientation = PdfSharp.PageOrientation.Portrait;
                            }
                            else if (_ximagPdf.PixelHeight >= 2000 || _ximagPdf.PixelWidth >= 2200)
                            {
                                // For example, an image 2500 wide by 500 high skips the A1 branch
                                // because its width is at least 2200, so it lands here.
                                _pdfPage.Size = PdfSharp.PageSize.A0;
                                _pdfPage.Orientation = PdfSharp.PageOrientation.Landscape;
                            }
                            else
                            {
                                // An image 1000 wide by exactly 900 high also ends up here,
                                // because the A3 test needs a height above 900.
                                _pdfPage.Size = PdfSharp.PageSize.Letter;
                                _pdfPage.Orientation = PdfSharp.PageOrientation.Landscape;
                            }

                            // The drawing surface takes the page dimensions when it is created, so
                            // the size and orientation must be set before this line.
                            using (var _xgraphics = XGraphics.FromPdfPage(_pdfdocument.Pages[0]))
                            {
                                _xgraphics.DrawImage(_ximagPdf, 0, 0);
                            }
                    }

                    if (File.Exists(_nameFile))
                    {
                        File.Delete(_nameFile);
                    }

                    _pdfdocument.Save(_nameFile);

                    _pdfdocument.Close();

                }
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
