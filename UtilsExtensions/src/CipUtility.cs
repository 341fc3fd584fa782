using Component.CipUtility.Entity.Factories;
using Component.CipUtility.Entity.Interfaces;

namespace UtilsExtensions
{
    /// <summary>
    /// The program's obfuscation of the resources it exchanges with its download host: 005's cipher manager
    /// (Blowfish, ECB) with its built-in key. encode gives the cipher text of a name (hex); decode turns downloaded
    /// cipher bytes back into the resource.
    /// </summary>
    public class CipUtility
    {
        private const string Blowfish = "EB147317-8AF1-4209-BAF3-3455E53EAF4D";

        private readonly ICipherManager manager;

        public CipUtility()
        {
            manager = CipherManagerFactory.BuildCipherManager();
            manager.InitCipherManager(Blowfish);
        }

        public string encode(string text)
        {
            return manager.Encrypt_ECB(text);
        }

        public byte[] decode(byte[] data)
        {
            return manager.Decrypt_ECB(data);
        }
    }
}
