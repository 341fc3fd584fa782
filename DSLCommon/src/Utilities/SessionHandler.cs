using SaciEntities.Sessions.Etc;

namespace DSLCommon.Utilities
{
    /// <summary>Reads the session object (ObSession) that the session service hands back.</summary>
    public class SessionHandler
    {
        public ObSession GetSession(object value)
        {
            return (ObSession)value;
        }
    }
}
