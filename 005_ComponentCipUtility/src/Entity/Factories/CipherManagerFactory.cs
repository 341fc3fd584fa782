/*
 * Creates a new, uninitialized CipherManager on each call, exposed only as ICipherManager;
 * InitCipherManager must run before use.
 */
using Component.CipUtility.CipherManagers;
using Component.CipUtility.Entity.Interfaces;

namespace Component.CipUtility.Entity.Factories
{
    public class CipherManagerFactory
    {
        public static ICipherManager BuildCipherManager()
        {
            return new Component.CipUtility.CipherManagers.CipherManager();
        }

    }
}
