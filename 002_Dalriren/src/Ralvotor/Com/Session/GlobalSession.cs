/*
 * Process-wide registry of Session objects keyed by guid, with every read and write done under a
 * lock on the dictionary itself. SetSession registers a session and assigns a new GUID when guid
 * is null or empty. GetSession replaces the caller's reference with the registered object and
 * refreshes its timestamp, release removes the entry, and getSessions returns a snapshot list.
 */
using SaciEntities.Sessions;
using System;
using System.Collections.Generic;

namespace Ralvotor.Com.Session
{
    using Session = SaciEntities.Sessions.Session;

    public class GlobalSession
    {
        private static Dictionary<string, Session> sessions = new Dictionary<string, Session>();

        public static void SetSession(Session session)
        {
            lock (sessions)
            {
                // exists takes the same lock again; Monitor locks are reentrant for the owning
                // thread, so this nested call does not deadlock.
                if (exists(session))
                {
                    // For an already registered guid only the passed object's timeStamp changes;
                    // the dictionary entry is left as it is.
                    session.timeStamp = DateTime.Now;
                    return;
                }
                if (session.guid == null)
                {
                    session.guid = System.Guid.NewGuid().ToString();
                }
                else if (session.guid.Length == 0)
                {
                    session.guid = System.Guid.NewGuid().ToString();
                }
                session.timeStamp = DateTime.Now;
                sessions.Add(session.guid, session);
            }
        }

        internal static bool exists(Session session)
        {
            bool result = false;

            try
            {
                lock (sessions)
                {
                    // The indexer throws KeyNotFoundException for an absent guid and
                    // ArgumentNullException for a null one; both are caught and give false, as
                    // does a stored null.
                    if (GlobalSession.sessions[session.guid] != null)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        public static void GetSession(ref Session session)
        {
            try
            {
                lock (sessions)
                {
                    session = GlobalSession.sessions[session.guid];
                    session.timeStamp = DateTime.Now;
                    sessions[session.guid] = session;
                }
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
                // An unknown guid gives a null reference plus this InvalidOperationException;
                // other failures also clear the reference but rethrow the original exception.
                session = null;
                throw new System.InvalidOperationException("100 - No se encontro la sesion");
            }
            catch (Exception)
            {
                session = null;
                throw;
            }
        }

        public static List<Session> getSessions()
        {
            List<Session> result = new List<Session>();
            // Copying under the lock lets callers iterate the result without holding it; the
            // Session objects themselves are shared, not cloned.
            lock (sessions)
            {
                foreach (KeyValuePair<string, Session> entry in sessions)
                {
                    string key = entry.Key;
                    Session session = entry.Value;
                    result.Add(session);
                }
            }
            return result;
        }

        public static bool release(Session session)
        {
            bool result = false;
            try
            {
                lock (sessions)
                {
                    // Removing an unknown guid is not an error, so true is returned then as well.
                    GlobalSession.sessions.Remove(session.guid);
                }
                result = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            return result;
        }
    }
}
