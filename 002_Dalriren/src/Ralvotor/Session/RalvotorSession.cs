/*
 * Declares internal class RalvotorSession, whose only member is an empty constructor.
 */
namespace Ralvotor.Com.Session
{
    class RalvotorSession
    {
        public RalvotorSession()
        {
        }
    }
}
