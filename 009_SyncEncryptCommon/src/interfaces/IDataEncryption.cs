/*
 * Internal contract that encryption implementations fulfil and that the factory returns to the
 * public wrapper.
 */
namespace SyncEncryptCommon.interfaces
{
    internal interface IDataEncryption
    {
        string encrypt(string dataToEncrypt);

        string decrypt(string dataToDecrypt);
    }
}
