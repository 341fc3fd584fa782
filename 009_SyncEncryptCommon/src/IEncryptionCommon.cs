/*
 * Public contract that callers use to encrypt and decrypt strings.
 */
namespace SyncEncryptCommon
{
    public interface IEncryptionCommon
    {
        string encrypt(string textToEncrypt);
        string decrypt(string textToDecrypt);
    }
}
