/*
 * Checks that CryptoManager decrypts what it encrypted, for both strings and bytes, whether it is
 * built from one key or from three values. It also checks that its mark validates only under the
 * key that made it.
 */
using System;
using System.Text;
using RALTENOR.Utils;
using Xunit;

namespace BackEnd.Tests.RALTENORUtils
{
    public class CryptoManagerTests
    {
        [Fact]
        public void Blowfish_round_trips_strings_bytes_and_the_mark()
        {
            CryptoManager crypto = new CryptoManager("clave-de-prueba");
            byte[] data = Encoding.UTF8.GetBytes("documento binario");

            string cipherText = crypto.Encrypt("texto a cifrar");
            Assert.NotEqual("texto a cifrar", cipherText);
            Assert.Equal("texto a cifrar", new CryptoManager("clave-de-prueba").Decrypt(cipherText));
            // Only the first data.Length bytes of the decrypted array are compared, so extra
            // trailing bytes after decryption do not fail the test.
            Assert.Equal(data, new ArraySegment<byte>(crypto.Decrypt(crypto.Encrypt(data)), 0, data.Length));
            string mark = Encoding.UTF8.GetString(crypto.Decrypt(Convert.FromBase64String(crypto.getMarkEncryption())));
            Assert.True(crypto.validateMark(mark));
            // Decrypting the mark with another key must give text that validateMark rejects.
            Assert.False(crypto.validateMark(Encoding.UTF8.GetString(new CryptoManager("otra-clave").Decrypt(Convert.FromBase64String(crypto.getMarkEncryption())))));
        }

        [Fact]
        public void Seed_from_three_values_ignores_case_and_refuses_short_values()
        {
            string cipherText = new CryptoManager("ESTADO DE MEXICO", "CLAVEDEACCESO12345", "MISION-00001").Encrypt("texto");

            // The same three values in lower case decrypt the text, so case does not matter to the
            // seed.
            Assert.Equal("texto", new CryptoManager("estado de mexico", "clavedeacceso12345", "mision-00001").Decrypt(cipherText));
            Assert.NotEqual("texto", new CryptoManager("ESTADO DE MEXICO", "CLAVEDEACCESO12345", "MISION-00002").Decrypt(cipherText));
            // Assert.Throws<Exception> passes only when the thrown type is exactly Exception, not
            // a subclass.
            Assert.Throws<Exception>(() => new CryptoManager("CORTO", "CLAVEDEACCESO12345", "MISION-00001"));
        }
    }
}
