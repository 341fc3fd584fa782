/*
 * Adds a type check and a seeding step to the cipher operations.
 */
namespace Component.CipUtility.Entity.Interfaces
{
    public interface IAlgorithm : ICipherAlgorithm
    {
        bool IsTypeOf(string algorithmType);

        void Init(string seed);
    }
}
