/*
 * Wraps System.Web encoders. Byte arrays go to URL-safe token text and back, while the string
 * overload HTML-encodes and has no decoding counterpart here.
 */
using System.Security.Cryptography;
using System.Web;

namespace RALTENOR.Utils
{
    public class HtmlUtilities
    {
        public static string encodeHtmlString(byte[] bytesToEncode)
        {
            return HttpServerUtility.UrlTokenEncode(bytesToEncode);
        }

        
        public static string encodeHtmlString(string strToEncode)
        {
            return HttpUtility.HtmlEncode(strToEncode);
        }

        public static byte[] decodeHtmlString(string htmlStr)
        {
            return HttpServerUtility.UrlTokenDecode(htmlStr);
        }
    }
}
