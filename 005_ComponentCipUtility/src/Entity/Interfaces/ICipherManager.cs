/*
 * Cipher operations plus one setup call that names the algorithm type and the seed.
 */
namespace Component.CipUtility.Entity.Interfaces
{
    public interface ICipherManager : ICipherAlgorithm
    {
        void InitCipherManager(string algorithmType, string seed = "");
    }
}
