/*
 * create builds one cipher setup for both directions; encrypt puts its random IV ahead of the
 * ciphertext and decrypt splits those 16 bytes off again, so the two calls need to share only the
 * guid.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace com.daldara.aes
{
    /// <summary>
    /// AES-256 (CBC, PKCS7) of UTF-8 text. The key is the SHA-256 of a guid; the ciphertext starts
    /// with its random 16-byte IV.
    /// </summary>
    public static class AESEncryption
    {
        public static byte[] encrypt(string text, string guid)
        {
            using (Aes aes = create(guid))
            using (MemoryStream output = new MemoryStream())
            {
                aes.GenerateIV();
                output.Write(aes.IV, 0, aes.IV.Length);
                // Disposing the CryptoStream at the end of this block writes the last padded block
                // into output, so ToArray must come after it.
                using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(text);
                    crypto.Write(data, 0, data.Length);
                }
                // Example: 5 bytes of text pad to one 16-byte block, giving 16 + 16 = 32 bytes; 16
                // bytes of text gain a full padding block, giving 16 + 32 = 48.
                return output.ToArray();
            }
        }

        public static string decrypt(byte[] data, string guid)
        {
            using (Aes aes = create(guid))
            {
                byte[] iv = new byte[16];
                // Data shorter than 16 bytes makes Array.Copy throw here; a wrong guid mostly
                // fails the padding check in TransformFinalBlock with a CryptographicException.
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] text = decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                    return Encoding.UTF8.GetString(text);
                }
            }
        }

        private static Aes create(string guid)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(guid));
            }
            return aes;
        }
    }
}
