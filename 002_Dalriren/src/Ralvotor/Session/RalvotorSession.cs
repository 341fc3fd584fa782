namespace Ralvotor.Session
{
    class RalvotorSession
    {
        public RalvotorSession()
        {
        }
    }
}
