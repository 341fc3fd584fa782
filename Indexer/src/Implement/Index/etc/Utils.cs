/*
 * Converts text to and from Base64 over its UTF-8 bytes. A null input is treated as the empty
 * string.
 */
using System;
using System.Text;

namespace Indexer.Implement.Index.etc
{
    public static class Utils
    {
        public static string EncodeTo64(string toEncode)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(toEncode ?? string.Empty));
        }

        public static string DecodeFrom64(string encodedData)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(encodedData ?? string.Empty));
        }
    }
}
