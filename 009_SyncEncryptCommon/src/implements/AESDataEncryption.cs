/*
 * Encrypts text with the AES library and Base64-encodes the resulting bytes, and decrypts by
 * Base64-decoding first. Both directions catch every exception, log it as fatal and return an
 * empty string instead of throwing.
 */
namespace SyncEncryptCommon.implements
{
    using com.daldara.aes;
    using SynchronizerLog;
    using SyncEncryptCommon.interfaces;
    using System;
    using System.Reflection;

    internal class AESDataEncryption : IDataEncryption
    {
        private string encryptGuid;

        public AESDataEncryption(string encryptGuid)
        {
            this.encryptGuid = encryptGuid;
        }

        public string decrypt(string dataToDecrypt)
        {
            try
            {
                // The input must be valid Base64. Malformed or null input throws inside the try,
                // so it ends in the empty-string result.
                return AESEncryption.decrypt(Convert.FromBase64String(dataToDecrypt), this.encryptGuid);
            }
            catch (Exception exception)
            {
                Logger.LogFatal(MethodBase.GetCurrentMethod().Name + " - Ocurrio un error al desencriptar los datos: " + dataToDecrypt, exception);
                return "";
            }
        }

        public string encrypt(string dataToEncrypt)
        {
            try
            {
                // The encrypted bytes are Base64-encoded so that the result can be stored and
                // passed around as ordinary text.
                return Convert.ToBase64String(AESEncryption.encrypt(dataToEncrypt, this.encryptGuid));
            }
            catch (Exception exception)
            {
                Logger.LogFatal(MethodBase.GetCurrentMethod().Name + " - Ocurrio un error al encriptar los datos", exception);
                return "";
            }
        }
    }
}
