using System;
using System.Linq;
using System.Net;
using Microsoft.Win32;

using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Dalriren.com.util
{ 
    class Tools{

        public static string TransformUriToSSL(string saciUrl, bool useSSL)
        {
           if (useSSL) {
                // Only a lowercase "http:" prefix is replaced; other text is returned unchanged.
                saciUrl = saciUrl.Replace("http:", "https:");
            }
            return saciUrl;
        }

        /// <summary>
        /// Returns the last IPv4 address of the host, or "?" when it has none.
        /// </summary>
        public static String GetIp()
        {
            string ipAddress = "?";

            var IPHost = Dns.GetHostEntry(Dns.GetHostName());
            foreach (var item in IPHost.AddressList)
            {
                // "InterNetwork" is the enum name for IPv4.
                if (item.AddressFamily.ToString() == "InterNetwork")
                {
                    ipAddress = item.ToString();
                }
            }
            return ipAddress;
        }

        /// <summary>
        /// Encodes the image as Base64 in the given format; the caller keeps ownership of the
        /// image.
        /// </summary>
        public string ImageToBase64(Image image, ImageFormat format)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Convert Image to byte[]
                image.Save(ms, format);
                byte[] imageBytes = ms.ToArray();

                // Convert byte[] to Base64 String
                return Convert.ToBase64String(imageBytes);
            }
        }
        
    }
}
