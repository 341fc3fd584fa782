// Stands in for the SACi sign-in service: a plain stand-in that lets the program run. It accepts the users
// that its settings name, with their passwords (component SecurityServices.config, section Users:
// <add key="user" value="password"/>), and refuses the rest; a signed-in session is kept in the session
// service and is authorized for every feature until it is released. Its contract is 046's
// TorvoTo.SecurityService.ISecurityServices.
using System;
using System.Collections.Concurrent;
using System.ServiceModel;
using ConfigurationManagement;
using SaciEntities.Sessions;
using TorvoTo.SessionsServices;

namespace SecurityServices
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SecurityServices : TorvoTo.SecurityService.ISecurityServices
    {
        private readonly ConcurrentDictionary<string, Session> signedIn = new ConcurrentDictionary<string, Session>();

        /// <summary>
        /// The session kept in the session service when the user and password are those of the settings;
        /// null when they are not.
        /// </summary>
        public Session Login(Session session)
        {
            if (session == null || session.user == null || string.IsNullOrEmpty(session.user.name))
            {
                return null;
            }
            string password = new Config(false).GetValueToString("SecurityServices", "Users", session.user.name);
            if (password == null || password != (session.user.password ?? string.Empty))
            {
                return null;
            }
            session.user.password = null;
            SessionServicesClient sessions = new SessionServicesClient();
            try
            {
                session = sessions.SetSession(session);
                sessions.Close();
            }
            catch
            {
                sessions.Abort();
                throw;
            }
            signedIn[session.guid] = session;
            return session;
        }

        public void Release(Session session)
        {
            Session released;
            signedIn.TryRemove(session.guid, out released);
        }

        public bool Authorize(string guidSession, Guid guidFeature)
        {
            return guidSession != null && signedIn.ContainsKey(guidSession);
        }
    }
}
