/*
 * Small helpers: one returns this host's IPv4 address as text, the other encodes an image as a
 * Base64 string in a chosen format.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;

namespace Reporting.Com.Util
{
    internal class Tools
    {

        /// <summary>
        /// Resolves the local host name and keeps the last InterNetwork (IPv4) address in the list;
        /// "?" is returned when there is none.
        /// </summary>
        public static string GetIp()
        {
            string ipAddress = "?";
            foreach (var address in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (address.AddressFamily.ToString() == "InterNetwork")
                {
                    ipAddress = address.ToString();
                }
            }
            return ipAddress;
        }

        /// <summary>
        /// The image is saved to memory in the given format, so the Base64 text encodes those
        /// bytes, for example PNG or JPEG.
        /// </summary>
        public string ImageToBase64(Image image, ImageFormat format)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Convert Image to byte[]
                image.Save(ms, format);
                byte[] imageBytes = ms.ToArray();

                // Convert byte[] to Base64 String
                string base64String = Convert.ToBase64String(imageBytes);
                return base64String;
            }
        }
    }
}
