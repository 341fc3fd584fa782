/*
 * Checks LorlerelKey's two key operations. The first test draws a base64 session key and uses it
 * to encrypt a short text. The output is checked by decrypting it with the framework's own Aes,
 * which shows the output is a 16-byte IV followed by the ciphertext. It then reads back an RSA
 * public key that BouncyCastle wrote as PEM and compares the modulus and exponent. The second test
 * shows that a zero length, an empty string and an armoured block that holds no key each throw.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using TelbeVex;
using Xunit;

namespace BackEnd.Tests.TelbeVexTests
{
    public class LorlerelKeyTests
    {
        [Fact]
        public void Session_key_encrypts_data_and_the_public_key_is_read_from_PEM()
        {
            var lk = new LorlerelKey();
            string session = lk.GenerateSessionKeyBase64(32);
            byte[] data = System.Text.Encoding.UTF8.GetBytes("sobre de datos");

            // The plaintext goes in as base64 and the sealed result comes back as base64. The key
            // is passed in the same base64 form that GenerateSessionKeyBase64 returned.
            byte[] sealedData = Convert.FromBase64String(lk.GenerateAESEncryptBase64(Convert.ToBase64String(data), session));
            using (var aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(session);
                // The IV is the first 16 bytes, one AES block. The rest is ciphertext. Decryption
                // uses Aes.Create's default mode and padding, so this assertion also fixes the
                // mode the encryptor must use.
                aes.IV = sealedData.Take(16).ToArray();
                byte[] cipher = sealedData.Skip(16).ToArray();
                Assert.Equal(data, aes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length));
            }

            var gen = new RsaKeyPairGenerator();
            gen.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair pair = gen.GenerateKeyPair();
            var pem = new StringWriter();
            new PemWriter(pem).WriteObject(pair.Public);

            // CreateTransportKey wraps with RSACng (Windows CNG), which Mono does not implement; its PEM reading is checked here.
            RSAParameters rsa = lk.PublicKeyFromBase64(pem.ToString());
            var pub = (Org.BouncyCastle.Crypto.Parameters.RsaKeyParameters)pair.Public;
            // ToByteArrayUnsigned drops BigInteger's leading sign byte. This gives the unsigned
            // big-endian form that RSAParameters holds, so the arrays can be compared byte for
            // byte.
            Assert.Equal(pub.Modulus.ToByteArrayUnsigned(), rsa.Modulus);
            Assert.Equal(pub.Exponent.ToByteArrayUnsigned(), rsa.Exponent);
        }

        [Fact]
        public void Bad_lengths_and_keys_are_refused()
        {
            var lk = new LorlerelKey();
            Assert.Throws<NotSupportedException>(() => lk.GenerateSessionKeyBase64(0));
            Assert.Throws<FormatException>(() => lk.PublicKeyFromBase64(""));
            // The body between the armour lines is valid base64 but not a key, so the failure
            // comes from parsing the key rather than from decoding.
            Assert.Throws<FormatException>(() => lk.PublicKeyFromBase64("-----BEGIN PUBLIC KEY-----\nAAAA\n-----END PUBLIC KEY-----"));
        }
    }
}
