/*
 * Picks the encryption implementation from the "SyncEncryptCommon" app settings, reading
 * "EncryptionProvider" to choose the type and "EncryptionGuid" to pass to that type's constructor.
 */
namespace SyncEncryptCommon.Factory
{
    using implements;
    using SyncCommon.Util;
    using SyncEncryptCommon.interfaces;

    internal static class EncryptionFactory
    {
        internal static IDataEncryption build()
        {
            string encryptionProvider = ConfigFileUtil.Instance.getAppSettingValue("SyncEncryptCommon", "EncryptionProvider");
            string encryptionGuid = ConfigFileUtil.Instance.getAppSettingValue("SyncEncryptCommon", "EncryptionGuid");
            if (encryptionProvider == "AES")
            {
                return new AESDataEncryption(encryptionGuid);
            }

            // Any other provider value also gets the AES implementation, so every path returns
            // AESDataEncryption.
            return new AESDataEncryption(encryptionGuid);
        }
    }
}
