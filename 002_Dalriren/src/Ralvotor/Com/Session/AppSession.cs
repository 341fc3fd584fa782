/*
 * Keeps Session objects in a public static dictionary keyed by guid, separate from GlobalSession's
 * and accessed without a lock. setSession assigns a new GUID when guid is null or empty, then
 * stamps and stores the session. getSession swaps the caller's reference for the stored object,
 * and releaseSession removes it.
 */
using SaciEntities.Sessions;
using System;
using System.Collections.Generic;

namespace Ralvotor.Com.Session
{
    using Session = SaciEntities.Sessions.Session;

    public class AppSession
    {
        public static Dictionary<string, Session> sessions = new Dictionary<string, Session>();

        public AppSession()
        {
        }

        /// <summary>
        /// The ref parameter lets the caller's variable see the assigned guid and timestamp; an
        /// existing key is overwritten, not duplicated.
        /// </summary>
        public void setSession(ref Session session)
        {
            if (session.guid == null)
            {
                session.guid = System.Guid.NewGuid().ToString();
            }
            else if (session.guid.Length == 0)
            {
                session.guid = System.Guid.NewGuid().ToString();
            }
            session.timeStamp = DateTime.Now;
            sessions[session.guid] = session;
            AppSession.sessions[session.guid] = session;
        }

        public static void getSession(ref Session session)
        {
            try
            {
                session = AppSession.sessions[session.guid];
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
                session = null;
                throw new System.InvalidOperationException("100 - No se encontro la sesion");
            }
            catch (Exception)
            {

            }
        }

        public List<ComercialSession> getListSession()
        {
            List<ComercialSession> result = new List<ComercialSession>();
            return result;
        }

        internal bool releaseSession(ref Session session)
        {
            bool result = false;
            try
            {
                // Remove returns false rather than throwing for an absent key, so result is still
                // true then; a null guid throws ArgumentNullException and yields false.
                AppSession.sessions.Remove(session.guid);
                result = true;
            }catch( System.Collections.Generic.KeyNotFoundException )
            {
                result = false;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }
    }
}
