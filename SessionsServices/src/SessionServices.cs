/*
 * Keeps the server's sessions in memory as one dictionary keyed by guid, in a single service
 * instance that serves calls concurrently. Each guid maps to an entry holding the Session object,
 * its text values and its ObSession values. Writers create the entry on first use through
 * GetEntry, so values can be stored under a guid before SetSession has been called for it. Readers
 * never create entries and return null, zero or empty when the guid or name is unknown. Release
 * drops the whole entry at once.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.ServiceModel;
using SaciEntities.Sessions;
using SaciEntities.Sessions.Etc;

namespace SessionsServices
{
    /// <summary>
    /// The sessions of the server and the values each keeps, held in memory and keyed by the session guid.
    /// Values are text; long values travel in chunks (SetValueExt appends, GetValueExt reads the chunk-th
    /// piece of CHUNK_SIZE characters, counted from 1).
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SessionServices : TorvoTo.SessionsServices.ISessionServices
    {
        /// <summary>
        /// Piece size for GetValueExt; GetValueLength divided by this, rounded up, gives the number
        /// of chunks.
        /// </summary>
        public const int CHUNK_SIZE = 4096;

        /// <summary>
        /// Text values and ObSession values live in separate dictionaries, so the same name can
        /// hold one of each.
        /// </summary>
        private class Entry
        {
            public Session Session;
            public readonly ConcurrentDictionary<string, string> Values = new ConcurrentDictionary<string, string>();
            public readonly ConcurrentDictionary<string, ObSession> ObSessions = new ConcurrentDictionary<string, ObSession>();
        }

        private readonly ConcurrentDictionary<string, Entry> sessions = new ConcurrentDictionary<string, Entry>();

        public void Ping()
        {
        }

        public Session[] GetSessions()
        {
            // Entries created only by value writers have no Session yet and are skipped.
            return sessions.Values.Where(e => e.Session != null).Select(e => e.Session).ToArray();
        }

        /// <summary>
        /// Keeps the session (a new guid when it has none) and returns it.
        /// </summary>
        public Session SetSession(Session session)
        {
            if (string.IsNullOrEmpty(session.guid))
            {
                session.guid = Guid.NewGuid().ToString();
            }
            session.timeStamp = DateTime.Now;
            // Replaces the Session of an existing entry and keeps its values.
            GetEntry(session.guid).Session = session;
            return session;
        }

        /// <summary>
        /// The kept session of that guid, or null when there is none.
        /// </summary>
        public Session GetSession(Session session)
        {
            Entry entry;
            if (!sessions.TryGetValue(session.guid, out entry) || entry.Session == null)
            {
                return null;
            }
            // Reading a session also refreshes its timeStamp.
            entry.Session.timeStamp = DateTime.Now;
            return entry.Session;
        }

        public void Release(Session session)
        {
            Entry entry;
            // Removes the session together with all its values and ObSessions; an unknown guid is
            // ignored.
            sessions.TryRemove(session.guid, out entry);
        }

        public void SetValue(Session session, string name, string value)
        {
            GetEntry(session.guid).Values[name] = value;
        }

        public void SetValueExt(Session session, string name, string value)
        {
            // The first call stores the value and later calls append to it: "ab" then "cd" leaves
            // "abcd".
            GetEntry(session.guid).Values.AddOrUpdate(name, value, (key, old) => old + value);
        }

        /// <summary>
        /// The value, or null when the session keeps none of that name.
        /// </summary>
        public string GetValue(Session session, string name)
        {
            Entry entry;
            string value;
            return sessions.TryGetValue(session.guid, out entry) && entry.Values.TryGetValue(name, out value) ? value : null;
        }

        public string GetValueExt(Session session, string name, int chunk)
        {
            string value = GetValue(session, name) ?? string.Empty;
            // Chunks count from 1: chunk 1 starts at 0 and chunk 2 at 4096.
            int start = (chunk - 1) * CHUNK_SIZE;
            // Chunk 0 or less, or a start past the end, gives empty text; for a value of 5000
            // characters, chunk 2 returns the last 904 and chunk 3 returns empty.
            if (chunk < 1 || start >= value.Length)
            {
                return string.Empty;
            }
            return value.Substring(start, Math.Min(CHUNK_SIZE, value.Length - start));
        }

        public int GetValueLength(Session session, string name)
        {
            string value = GetValue(session, name);
            return value == null ? 0 : value.Length;
        }

        public void RemoveValue(string strsession, string name)
        {
            Entry entry;
            string value;
            if (sessions.TryGetValue(strsession, out entry))
            {
                entry.Values.TryRemove(name, out value);
            }
        }

        /// <summary>
        /// The values of the session as "name=value".
        /// </summary>
        public string[] GetValues(Session session)
        {
            Entry entry;
            if (!sessions.TryGetValue(session.guid, out entry))
            {
                return new string[0];
            }
            return entry.Values.Select(v => v.Key + "=" + v.Value).ToArray();
        }

        public void SetValueObSession(Session session, string name, ObSession value)
        {
            GetEntry(session.guid).ObSessions[name] = value;
        }

        public ObSession GetValueObSession(Session session, string name)
        {
            Entry entry;
            ObSession value;
            return sessions.TryGetValue(session.guid, out entry) && entry.ObSessions.TryGetValue(name, out value) ? value : null;
        }

        private Entry GetEntry(string guid)
        {
            if (string.IsNullOrEmpty(guid))
            {
                throw new FaultException("La sesión no tiene guid");
            }
            // Session values and ObSessions can only be stored under a non-empty guid; an empty
            // one fails back to the client as a fault.
            return sessions.GetOrAdd(guid, key => new Entry());
        }
    }
}
