/*
 * Adapts the BlowFish class to IAlgorithm. IsTypeOf answers true only for the value of
 * CipherManager.CRYPTO_VERSION_BF, Init builds the cipher from the seed, and every encrypt or
 * decrypt call goes straight to that cipher.
 */
using BlowFishCS;
using Component.CipUtility.CipherManagers;
using Component.CipUtility.Entity.Interfaces;

namespace Component.CipUtility.Algorithms
{
    internal class Blowfish_V1 : IAlgorithm
    {
        private BlowFish cipher;

        public bool IsTypeOf(string algorithmType)
        {
            return CipherManager.CRYPTO_VERSION_BF == algorithmType;
        }

        public void Init(string seed)
        {
            // Init has to run before any Encrypt or Decrypt call, because until then cipher is
            // null and each pass-through throws NullReferenceException. A second Init replaces the
            // cipher with one built from the new seed.
            cipher = new BlowFish(seed);
        }

        public byte[] Encrypt_ECB(byte[] pt) { return cipher.Encrypt_ECB(pt); }
        public byte[] Decrypt_ECB(byte[] ct) { return cipher.Decrypt_ECB(ct); }
        public string Encrypt_ECB(string pt) { return cipher.Encrypt_ECB(pt); }
        public string Decrypt_ECB(string ct) { return cipher.Decrypt_ECB(ct); }
        public byte[] Encrypt_CBC(byte[] pt) { return cipher.Encrypt_CBC(pt); }
        public byte[] Decrypt_CBC(byte[] ct) { return cipher.Decrypt_CBC(ct); }
        public string Encrypt_CBC(string pt) { return cipher.Encrypt_CBC(pt); }
        public string Decrypt_CBC(string ct) { return cipher.Decrypt_CBC(ct); }
        public string Encrypt_CTR(string pt) { return cipher.Encrypt_CTR(pt); }
        public string Decrypt_CTR(string ct) { return cipher.Decrypt_CTR(ct); }
    }
}
