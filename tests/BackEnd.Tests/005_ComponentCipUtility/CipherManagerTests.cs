/*
 * Exercises the cipher manager from CipherManagerFactory. Manager builds a fresh instance and
 * initialises it with the Blowfish identifier and a seed before any other call, so two managers
 * built from the same seed share a key. The tests cover ECB, CBC and CTR round trips, the fallback
 * key for an empty or null seed, and text encrypted by the separate CryptoManager class.
 */
using System.Text;
using Component.CipUtility.Entity.Factories;
using Component.CipUtility.Entity.Interfaces;
using Xunit;

namespace BackEnd.Tests.ComponentCipUtility
{
    public class CipherManagerTests
    {
        private const string Blowfish = "EB147317-8AF1-4209-BAF3-3455E53EAF4D";

        private static ICipherManager Manager(string seed)
        {
            ICipherManager manager = CipherManagerFactory.BuildCipherManager();
            manager.InitCipherManager(Blowfish, seed);
            return manager;
        }

        [Fact]
        public void Blowfish_round_trips_in_every_mode()
        {
            const string text = "Factura 123 - ñandú";
            // Encrypting on one instance and decrypting on another shows that the result depends
            // on the seed alone.
            ICipherManager sender = Manager("semilla-de-prueba"), receiver = Manager("semilla-de-prueba");

            string ecb = sender.Encrypt_ECB(text), cbc = sender.Encrypt_CBC(text), ctr = sender.Encrypt_CTR(text);
            Assert.DoesNotContain("Factura", ecb + cbc + ctr);
            Assert.Equal(text, receiver.Decrypt_ECB(ecb));
            Assert.Equal(text, receiver.Decrypt_CBC(cbc));
            Assert.Equal(text, receiver.Decrypt_CTR(ctr));
            // Eight ASCII bytes make exactly one 64-bit Blowfish block; this checks the byte-array
            // overloads in ECB and CBC.
            byte[] data = Encoding.UTF8.GetBytes("ocho1234");
            Assert.Equal(data, receiver.Decrypt_ECB(sender.Encrypt_ECB(data)));
            Assert.Equal(data, receiver.Decrypt_CBC(sender.Encrypt_CBC(data)));
        }

        [Fact]
        public void Empty_seed_uses_the_built_in_key_and_another_seed_does_not_decrypt()
        {
            string cipherText = Manager("").Encrypt_ECB("texto");

            Assert.Equal("texto", Manager(null).Decrypt_ECB(cipherText));
            Assert.NotEqual("texto", Manager("otra-semilla").Decrypt_ECB(cipherText));
        }

        [Fact]
        public void Same_key_decrypts_what_RALTENOR_CryptoManager_encrypted()
        {
            string cipherText = new RALTENOR.Utils.CryptoManager("clave-compartida").Encrypt("texto");

            Assert.Equal("texto", Manager("clave-compartida").Decrypt_ECB(cipherText));
        }
    }
}
