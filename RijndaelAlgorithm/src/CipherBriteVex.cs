using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace RijndaelAlgorithm
{
    /// <summary>
    /// The web pages' encryption of cookie values: Rijndael (AES-256, CBC) with a key derived from the
    /// caller's key text, a random IV before the cipher text, written as URL-safe Base64 so that it
    /// stands in a cookie. DecryptSimple reads what EncryptSimple writes with the same key.
    /// </summary>
    public static class CipherBriteVex
    {
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("RijndaelAlgorithm.CipherBriteVex");

        public static string EncryptSimple(string plainText, string key)
        {
            using (Rijndael rijndael = Create(key))
            using (MemoryStream output = new MemoryStream())
            {
                rijndael.GenerateIV();
                output.Write(rijndael.IV, 0, rijndael.IV.Length);
                using (CryptoStream crypto = new CryptoStream(output, rijndael.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(plainText ?? "");
                    crypto.Write(data, 0, data.Length);
                }
                return HttpServerUtility.UrlTokenEncode(output.ToArray());
            }
        }

        /// <summary>Throws (FormatException, CryptographicException) for a text not written with this key.</summary>
        public static string DecryptSimple(string cipherText, string key)
        {
            byte[] data = HttpServerUtility.UrlTokenDecode(cipherText ?? "");
            using (Rijndael rijndael = Create(key))
            {
                byte[] iv = new byte[rijndael.BlockSize / 8];
                if (data == null || data.Length <= iv.Length)
                {
                    throw new CryptographicException("The text is not an encrypted value.");
                }
                Array.Copy(data, iv, iv.Length);
                rijndael.IV = iv;
                using (MemoryStream input = new MemoryStream(data, iv.Length, data.Length - iv.Length))
                using (CryptoStream crypto = new CryptoStream(input, rijndael.CreateDecryptor(), CryptoStreamMode.Read))
                using (StreamReader reader = new StreamReader(crypto, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        private static Rijndael Create(string key)
        {
            Rijndael rijndael = Rijndael.Create();
            rijndael.BlockSize = 128;
            rijndael.Mode = CipherMode.CBC;
            rijndael.Padding = PaddingMode.PKCS7;
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(key ?? "", Salt, 1000))
            {
                rijndael.Key = derive.GetBytes(32);
            }
            return rijndael;
        }
    }
}
