/*
 * IsShowConsole returns false whatever the configuration holds.
 */
namespace Dalriren.Com.Config
{
    class SaciConfiguration
    {
        public static bool IsShowConsole()
        {
            return false;
        }
    }
}
