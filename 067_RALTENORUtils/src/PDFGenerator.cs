/*
 * Returns PDF bytes read from disk: buildPDF from a time-named file in the current directory,
 * buildPDF2 from one fixed path.
 */
using System;
using System.IO;
using System.Security.Cryptography;



namespace RALTENOR.Utils
{
    public class PDFGenerator
    {

        public static byte[] buildPDF(string XSLFO)
        {
            // hh is the 12-hour clock, so a file with exactly this name must already exist, or
            // ReadAllBytes throws.
            return File.ReadAllBytes(string.Format(@".\sXslFO_TMP{0}.pdf",DateTime.Now.ToString("yyyyMMdd_hhmmss.ffff")));
        }

        public static byte[] buildPDF2(string XSLFO)
        {
            return File.ReadAllBytes(@"C:\inetpub\wwwpsrdd\PDFContainer\temp2.pdf");
        }

    }

}
