/*
 * Declares an internal class with only an empty public constructor.
 */
namespace Ralvotor.Com.Session
{
    class Loggin
    {
        public Loggin()
        {
        }
    }
}
