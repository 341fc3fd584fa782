/*
 * Declares encrypt and decrypt pairs for ECB, CBC and CTR. ECB and CBC come in byte and string
 * forms, while CTR has only the string form.
 */
namespace Component.CipUtility.Entity.Interfaces
{
    public interface ICipherAlgorithm
    {
        byte[] Encrypt_ECB(byte[] pt);
        byte[] Decrypt_ECB(byte[] ct);
        string Encrypt_ECB(string pt);
        string Decrypt_ECB(string ct);

        byte[] Encrypt_CBC(byte[] pt);
        byte[] Decrypt_CBC(byte[] ct);
        string Encrypt_CBC(string pt);
        string Decrypt_CBC(string ct);

        string Encrypt_CTR(string pt);
        string Decrypt_CTR(string ct);
    }
}
