using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UtilsCryptography
{
    /// <summary>
    /// The project's encryption of the values it keeps (configuration values, private keys,
    /// tokens): AES-256 in CBC mode with a key derived from the project's pass phrase, a random IV
    /// before the cipher text, all in Base64. Decrypt reads what Encrypt writes.
    /// </summary>
    public static class CryptoProvider
    {
        private const string PassPhrase = "UtilsCryptography.CryptoProvider";
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("SACi.DSLCommon");

        public static string Encrypt(string plainText)
        {
            using (Aes aes = CreateAes())
            {
                aes.GenerateIV();
                using (MemoryStream output = new MemoryStream())
                {
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(plainText);
                        crypto.Write(data, 0, data.Length);
                    }
                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }

        /// <summary>Throws FormatException or CryptographicException for a text that Encrypt did not write.</summary>
        public static string Decrypt(string cipherText)
        {
            byte[] data = Convert.FromBase64String(cipherText);
            using (Aes aes = CreateAes())
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                if (data.Length <= iv.Length)
                {
                    throw new CryptographicException("The text is not an encrypted value.");
                }
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (MemoryStream input = new MemoryStream(data, iv.Length, data.Length - iv.Length))
                using (CryptoStream crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (StreamReader reader = new StreamReader(crypto, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(PassPhrase, Salt, 1000))
            {
                aes.Key = derive.GetBytes(32);
            }
            return aes;
        }
    }
}
