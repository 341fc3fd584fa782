/*
 * Exposes string encryption and decryption by passing each call to one provider, which the factory
 * builds from configuration when this object is constructed.
 */
namespace SyncEncryptCommon
{
    using SyncEncryptCommon.interfaces;

    public class EncryptionCommon : IEncryptionCommon
    {
        private IDataEncryption provider;

        public EncryptionCommon()
        {
            this.provider = Factory.EncryptionFactory.build();
        }

        public string decrypt(string textToDecrypt)
        {
            return this.provider.decrypt(textToDecrypt);
        }

        public string encrypt(string textToEncrypt)
        {
            return this.provider.encrypt(textToEncrypt);
        }
    }
}
