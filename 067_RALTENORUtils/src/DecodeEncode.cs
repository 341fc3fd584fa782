/*
 * Encrypts and decrypts strings with CryptoManager's Blowfish ECB string methods. The key is the
 * StrongSeed appSettings value, which is read again on every call.
 */
using System;
using System.Configuration;

namespace RALTENOR.Utils
{
    public class DecodeEncode
    {
        private string strongSeed;

        /// <summary>
        /// Obtiene la semilla para codificar y decodificar
        /// </summary>
        public string GeTSeed()
        {
            // A missing key (null) and an empty value both end here, so Encode and Decode throw
            // before any cipher is built.
            if (ConfigurationManager.AppSettings["StrongSeed"] == "" || ConfigurationManager.AppSettings["StrongSeed"] == null)
            {
                throw new Exception("Seed not defined");
            }

            return ConfigurationManager.AppSettings["StrongSeed"];
        }

        /// <summary>
        /// Metodo para encriptar
        /// </summary>
        /// <param name="textToEncrypt">Texto a encriptar</param>
        public string Encode(string textToEncrypt)
        {
            // This two-argument constructor uses the seed text directly as the cipher key, without
            // going through SeedUtil.
            CryptoManager crypto = new CryptoManager(GeTSeed(), CryptoManager.CRYPTO_VERSION_BF);
            return crypto.Encrypt(textToEncrypt);
        }

        public string Decode(string textToDecrypt)
        {
            CryptoManager crypto = new CryptoManager(GeTSeed(), CryptoManager.CRYPTO_VERSION_BF);
            return crypto.Decrypt(textToDecrypt);
        }

    }
}
