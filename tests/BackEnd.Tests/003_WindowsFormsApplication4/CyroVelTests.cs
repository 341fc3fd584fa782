/*
 * Runs the QR-code tool two ways and compares the images. First, cyroVel.exe runs as a separate
 * process, with the data string and a quoted BMP path that contains a space. Second, cyroVel.cbb
 * is called directly with the same string lengthened by 300 characters. The first image must be a
 * BMP made only of black and white pixels, with more white than black, and the second must be both
 * wider and taller.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using WindowsFormsApplication4;
using Xunit;

namespace BackEnd.Tests.WindowsFormsApplication4Tests
{
    public class CyroVelTests
    {
        const string Cfdi = "?re=AAA010101AAA&rr=BBB020202BBB&tt=0000000429.080000&id=00000000-0000-0000-0000-000000000000";

        [Fact]
        public void cyroVel_exe_draws_the_QR_code_into_a_BMP_and_a_longer_message_gives_a_larger_code()
        {
            string shortBmp = Path.Combine(Path.GetTempPath(), "cyroVel short.bmp");
            string longBmp = Path.Combine(Path.GetTempPath(), "cyroVel-long.bmp");
            // The short image is deleted first, so a file left by an earlier run cannot pass the
            // test.
            File.Delete(shortBmp);

            // Launched as 039's AddendaDAO.generarCBB launches it: "<cadena>" "<ruta>".
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cyroVel.exe");
            Process.Start(exe, "\"" + Cfdi + "\" \"" + shortBmp + "\"").WaitForExit();
            cyroVel.cbb(Cfdi + "&fe=" + new string('A', 300), longBmp);

            using (var small = new Bitmap(shortBmp))
            using (var large = new Bitmap(longBmp))
            {
                Assert.Equal(ImageFormat.Bmp, small.RawFormat);
                int dark = 0, light = 0;
                for (int y = 0; y < small.Height; y++)
                    for (int x = 0; x < small.Width; x++)
                        if (small.GetPixel(x, y).ToArgb() == Color.Black.ToArgb()) dark++;
                        else if (small.GetPixel(x, y).ToArgb() == Color.White.ToArgb()) light++;
                Assert.True(dark > 0 && light > dark, $"dark {dark}, light {light}");
                Assert.Equal(small.Width * small.Height, dark + light);
                Assert.True(large.Width > small.Width && large.Height > small.Height);
            }
        }
    }
}
