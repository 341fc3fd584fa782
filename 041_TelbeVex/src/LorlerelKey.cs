/*
 * Provides COM-callable helpers that produce a random session key, AES-encrypt data under it, and
 * wrap it for transport with an RSA public key. Callers pass and receive Base64 strings. Public
 * keys arrive as PEM text, are parsed with BouncyCastle, and are converted into the .NET
 * RSAParameters structure. CreateTransportKey chains these steps: it decodes the session key,
 * parses the PEM key, then RSA-OAEP-encrypts the key bytes.
 */
using Org.BouncyCastle.OpenSsl;
using System;
using System.IO;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using System.Runtime.InteropServices;

namespace TelbeVex
{
    [ComVisible(true)]
    [Guid("5d9920ce-a9ef-4ed7-b0e2-3f4803e76e89")]
    public class LorlerelKey
    {
        [ComVisible(true)]
        public String GenerateSessionKeyBase64(int keyLength)
        {
            // Zero or negative lengths are rejected before any allocation. For example, a length
            // of 32 bytes yields a 44-character Base64 string.
            if (keyLength <= 0)
                throw new NotSupportedException("Longitud no válida");
            using (var secRandom = new RNGCryptoServiceProvider())
            {
                var key = new Byte[keyLength];
                secRandom.GetBytes(key);
                var base64Key = Convert.ToBase64String(key);
                return base64Key;
            }
        }

        public Byte[] GenerateAESEncrypt(Byte[] toEncrypt, Byte[] keyWord)
        {
            using (var aesProvider = new AesCryptoServiceProvider())
            {
                // Each call draws a fresh IV, so encrypting the same input twice gives different
                // output.
                aesProvider.GenerateIV();
                // The key must be 16, 24 or 32 bytes long, or the AES provider throws a
                // CryptographicException.
                aesProvider.Key = keyWord;
                using (var memStream = new MemoryStream())
                {
                    // The IV is written in the clear ahead of the ciphertext, so the output is the
                    // 16-byte IV followed by the padded blocks. With the provider's default
                    // CBC/PKCS7 settings, 20 bytes of input give 16 + 32 = 48 bytes.
                    memStream.Write(aesProvider.IV, 0, aesProvider.IV.Length);
                    using (var cryptoStream = new CryptoStream(memStream, aesProvider.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(toEncrypt, 0, toEncrypt.Length);
                        // The final padded block is only written when the stream is flushed, so
                        // the stream must be flushed before memStream is read.
                        cryptoStream.FlushFinalBlock();
                    }
                    return memStream.ToArray();
                }
            }
        }

        /// <summary>
        /// Does the same as GenerateAESEncrypt, except that input, key and result are Base64
        /// strings. Invalid Base64 throws a FormatException before any encryption happens.
        /// </summary>
        [ComVisible(true)]
        public String GenerateAESEncryptBase64(String toEncryptB64, String keyWord64)
        {
            var toEncrypt = Convert.FromBase64String(toEncryptB64);
            var keyWord = Convert.FromBase64String(keyWord64);

            using (var aesProvider = new AesCryptoServiceProvider())
            {
                aesProvider.GenerateIV();
                aesProvider.Key = keyWord;
                using (var memStream = new MemoryStream())
                {
                    memStream.Write(aesProvider.IV, 0, aesProvider.IV.Length);
                    using (var cryptoStream = new CryptoStream(memStream, aesProvider.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(toEncrypt, 0, toEncrypt.Length);
                        cryptoStream.FlushFinalBlock();
                    }
                    String encrypted = Convert.ToBase64String(memStream.ToArray());
                    return encrypted;
                }
            }
        }

        /// <summary>
        /// Despite its name, this method expects PEM text, not raw Base64. Any failure while
        /// reading, casting to an RSA key, or converting is rethrown as a FormatException with no
        /// inner exception.
        /// </summary>
        [ComVisible(true)]
        public RSAParameters PublicKeyFromBase64(String publicKeyString)
        {
            if(String.IsNullOrEmpty(publicKeyString)){
                throw new FormatException("Cadena vacía");
            }
            try
            {
                using (var stringReader = new StringReader(publicKeyString))
                {
                    PemReader pemReader = new PemReader(stringReader);
                    AsymmetricKeyParameter publicKeyParams = (AsymmetricKeyParameter)pemReader.ReadObject();
                    RsaKeyParameters publickey = (RsaKeyParameters)publicKeyParams;
                    return PublicKeyRSAKeyParametersToRSAParameters(publickey);
                }
            }
            catch (Exception)
            {
                throw new FormatException("Formato no válido");
            }
        }
        RSAParameters PublicKeyRSAKeyParametersToRSAParameters(RsaKeyParameters publicKey)
        {
            var publicRSAParameters = new RSAParameters();
            if (CheckPublicKey(publicKey))
            {
                // ToByteArrayUnsigned gives the big-endian magnitude without a sign byte, which is
                // the layout RSAParameters uses. For example, an exponent of 65537 becomes {0x01,
                // 0x00, 0x01}.
                publicRSAParameters.Modulus = publicKey.Modulus.ToByteArrayUnsigned();
                publicRSAParameters.Exponent = publicKey.Exponent.ToByteArrayUnsigned();
            }
            // If CheckPublicKey fails, the structure is returned with Modulus and Exponent left
            // null.
            return publicRSAParameters;
        }
        bool CheckPublicKey(RsaKeyParameters publicKey)
        {
            // SignValue is -1, 0 or 1, so a zero or negative modulus or exponent is rejected.
            if (publicKey.Modulus.SignValue <= 0)
            {
                return false;
            }
            if (publicKey.Exponent.SignValue <= 0)
            {
                return false;
            }
            return true;
        }
        [ComVisible(true)]
        public String CreateTransportKey(String aSessionBase64, String aPublicKeyBase64)
        {
            Byte[] aSessionKey = Convert.FromBase64String(aSessionBase64);
            RSAParameters publicKey = PublicKeyFromBase64(aPublicKeyBase64);
            Byte[] transportKey = WrapKey(aSessionKey, publicKey);
            String transporKeyBase64 = Convert.ToBase64String(transportKey);
            return transporKeyBase64;
        }
        Byte[] WrapKey(Byte[] aSessionKey, RSAParameters aPublicKey)
        {
            using (var publicRSA = new RSACng())
            {
                publicRSA.ImportParameters(aPublicKey);
                // OAEP with SHA-256 limits the session key to k − 66 bytes, where k is the modulus
                // length in bytes. A 2048-bit key therefore accepts at most 190 bytes.
                return publicRSA.Encrypt(aSessionKey, RSAEncryptionPadding.OaepSHA256);
            }
        }
    }
}
