/*
 * Picks one cipher implementation by type identifier and forwards every CBC, CTR and ECB encrypt
 * or decrypt call to it. InitCipherManager must run first: it searches the algorithm list, stores
 * the match and initializes it with the given seed or a built-in default key. Until a match is
 * stored, the forwarding methods dereference a null field and throw NullReferenceException.
 */
using System.Collections.Generic;
using System.Linq;
using Component.CipUtility.Algorithms;
using Component.CipUtility.Entity.Interfaces;

namespace Component.CipUtility.CipherManagers
{
    internal class CipherManager : Component.CipUtility.Entity.Interfaces.ICipherManager, ICipherAlgorithm
    {
        public const string CRYPTO_VERSION_BF = "EB147317-8AF1-4209-BAF3-3455E53EAF4D";
        /// <summary>
        /// Alias of the Blowfish identifier, so the two compare equal as strings.
        /// </summary>
        public const string CRYPTO_VERSION_DEFAULT = CRYPTO_VERSION_BF;

        /// <summary>
        /// Set only by InitCipherManager and read by every forwarding method.
        /// </summary>
        private IAlgorithm cipherAlgorithm;
        /// <summary>
        /// Candidates searched on init; each manager instance builds its own Blowfish_V1.
        /// </summary>
        private List<Component.CipUtility.Entity.Interfaces.IAlgorithm> algorithms = new List<IAlgorithm> { new Blowfish_V1() };

        byte[] ICipherAlgorithm.Decrypt_CBC(byte[] ct)
        {
            return cipherAlgorithm.Decrypt_CBC(ct);
        }

        string ICipherAlgorithm.Decrypt_CBC(string ct)
        {
            return cipherAlgorithm.Decrypt_CBC(ct);
        }

        string ICipherAlgorithm.Decrypt_CTR(string ct)
        {
            return cipherAlgorithm.Decrypt_CTR(ct);
        }

        byte[] ICipherAlgorithm.Decrypt_ECB(byte[] ct)
        {
            return cipherAlgorithm.Decrypt_ECB(ct);
        }

        string ICipherAlgorithm.Decrypt_ECB(string ct)
        {
            return cipherAlgorithm.Decrypt_ECB(ct);
        }

        byte[] ICipherAlgorithm.Encrypt_CBC(byte[] pt)
        {
            return cipherAlgorithm.Encrypt_CBC(pt);
        }

        string ICipherAlgorithm.Encrypt_CBC(string pt)
        {
            return cipherAlgorithm.Encrypt_CBC(pt);
        }

        string ICipherAlgorithm.Encrypt_CTR(string pt)
        {
            return cipherAlgorithm.Encrypt_CTR(pt);
        }

        byte[] ICipherAlgorithm.Encrypt_ECB(byte[] pt)
        {
            return cipherAlgorithm.Encrypt_ECB(pt);
        }

        string ICipherAlgorithm.Encrypt_ECB(string pt)
        {
            return cipherAlgorithm.Encrypt_ECB(pt);
        }

        void ICipherManager.InitCipherManager(string algorithmType, string seed = "")
        {
            // The first algorithm whose IsTypeOf accepts the type wins; with no match the field
            // becomes null, replacing any earlier selection, and Init is skipped.
            cipherAlgorithm = algorithms.Where(x => x.IsTypeOf(algorithmType)).FirstOrDefault();
            if (cipherAlgorithm != null)
            {
                // A null, empty or whitespace-only seed, such as "  ", falls back to the default
                // key.
                cipherAlgorithm.Init(string.IsNullOrWhiteSpace(seed) ? new CRIPTO_DEFAULT_KEY().DEFAULT_KEY : seed);
            }
        }

        private class CRIPTO_DEFAULT_KEY
        {
            internal string DEFAULT_KEY
            {
                get { return "<DEFAULT_KEY_PLACEHOLDER>"; }
            }
        }
    }
}
