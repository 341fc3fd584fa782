using System;
using RALTENOR.Utils.Seed;
using BlowFishCS;
using System.Text;

namespace RALTENOR.Utils
{
    /// <summary>
    /// Metodos útiles para criptografía
    /// </summary>
    public class CryptoManager
    {
        public const string CRYPTO_VERSION_BF = "EB147317-8AF1-4209-BAF3-3455E53EAF4D";
        /// <summary>
        /// Callers that pass no version store this value, so changing it changes what getVersion
        /// reports for them.
        /// </summary>
        public const string CRYPTO_VERSION_DEFAULT = CRYPTO_VERSION_BF;
        private const string MARK = "Empresa Ejemplo SA. de CV.";
        private String cipherKey;
        private String versionCrypto;

        /// <summary>
        /// Constructor, por default se crea el objeto con clave simétrica
        /// </summary>
        /// <param name="_cipherKey">Clave</param>
        public CryptoManager(String _cipherKey, String _versionCrypto = CRYPTO_VERSION_DEFAULT)
        {
            this.cipherKey = _cipherKey;
            this.versionCrypto = _versionCrypto;
        }

        /// <summary>
        /// Constructor, por default se crea el objeto con clave simétrica
        /// </summary>
        /// <param name="P1">Parametro 1 para generar la semilla</param>
        /// <param name="P2">Parametro 2 para generar la semilla</param>
        /// <param name="P3">Parametro 3 para generar la semilla</param>
        public CryptoManager(string P1, string P2, string P3, String _versionCrypto = CRYPTO_VERSION_DEFAULT)
        {
            // The key is derived from the three parts, so decrypting needs the same three values
            // in the same order.
            this.cipherKey = SeedUtil.GetSeed(P1, P2, P3);
            this.versionCrypto = _versionCrypto;

        }

        /// <summary>
        /// Encrypt a byte array and return the encrypted bytes.
        /// </summary>
        public byte[] Encrypt(byte[] toEncript)
        {

            // Each call builds a new BlowFish from the stored key string. Encrypt and Decrypt
            // round-trip only when both objects were given the same key.
            BlowFish theCipher = new BlowFish(cipherKey);
            return theCipher.Encrypt_ECB(toEncript);

        }

        /// <summary>
        /// Decrypt a byte array and return the decrypted bytes.
        /// </summary>
        public byte[] Decrypt(byte[] encrypted)
        {

            BlowFish theCipher = new BlowFish(cipherKey);
            return theCipher.Decrypt_ECB(encrypted);

        }

        /// <summary>
        /// Encrypt a string and return an encrypted string.
        /// </summary>
        public string Encrypt(string toEncript)
        {

            BlowFish theCipher = new BlowFish(cipherKey);
            return theCipher.Encrypt_ECB(toEncript);

        }

        /// <summary>
        /// Decrypt a string and return a decrypted string.
        /// </summary>
        public string Decrypt(string encrypted)
        {

            BlowFish theCipher = new BlowFish(cipherKey);
            return theCipher.Decrypt_ECB(encrypted);

        }

        /// <summary>
        /// Obtiene una cadena encriptada base64 para que pueda validarse después
        /// </summary>
        /// <returns>Marca encriptada</returns>
        public string getMarkEncryption()
        {
            // The mark is turned into UTF-8 bytes before encrypting, and the ciphertext is turned
            // into Base64 so it can travel as text. To check it, decode the Base64, decrypt it,
            // and pass the resulting text to validateMark.
            byte[] marktobytes = Encoding.UTF8.GetBytes(CryptoManager.MARK);
            return Convert.ToBase64String(this.Encrypt(marktobytes));
        }

        /// <summary>
        /// Valida la marca en bytes desencriptada
        /// </summary>
        public bool validateMark(string toValidateMark)
        {
            // True when the input holds the mark with extra characters around it, or is itself a
            // substring of the mark. A null argument throws NullReferenceException.
            return toValidateMark.Contains(CryptoManager.MARK) || CryptoManager.MARK.Contains(toValidateMark);
        }

        public String getVersion()
        {
            return this.versionCrypto;
        }

        public static bool IsValidVersion(String version)
        {
            // Both constants hold the same value, so exactly one version string is accepted. A new
            // version needs its own comparison here.
            return CRYPTO_VERSION_BF == version || CRYPTO_VERSION_DEFAULT == version;
        }
    }
}
