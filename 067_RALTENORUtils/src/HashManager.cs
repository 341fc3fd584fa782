using System;
using System.Security.Cryptography;
using System.Text;

namespace RALTENOR.Utils
{
    public class HashManager
    {
        /// <summary>
        /// Obtiene el SHA1 de un archivo en Base64
        /// </summary>
        /// <param name="bytesFile">Bytes del archivo al que se le calculará el SHA1</param>
        /// <returns>SHA1 del archivo obtenido en Base64.</returns>
        public static string getHashSHA1Base64(byte[] bytesFile)
        {
            String hashValue = null;
            using (var sha1 = new SHA1CryptoServiceProvider())
            {
                // A SHA1 digest is 20 bytes, so the result is always 28 Base64 characters.
                hashValue = Convert.ToBase64String(sha1.ComputeHash(bytesFile));
            }
            return hashValue;
        }

        /// <summary>
        /// Obtiene el SHA1 de un archivo en Base64
        /// </summary>
        /// <param name="strFile">Cadena para obtener el hash</param>
        /// <returns>SHA1 del archivo obtenido en Base64.</returns>
        public static string getHashSHA1Base64(string strFile)
        {
            // The text is hashed as UTF-8. It matches the byte overload only when that overload
            // gets the same UTF-8 bytes. A null string throws.
            return getHashSHA1Base64(Encoding.UTF8.GetBytes(strFile));
        }
    }
}
