/*
 * Exercises SessionServices for chunked values and for the life of a session. One test appends two
 * pieces under one key and reads them back by chunk number. The other stores a session, finds it
 * by guid, then releases it.
 */
using SaciEntities.Sessions;
using SessionsServices;
using Xunit;

namespace BackEnd.Tests.SaciCoreTests
{
    public class SessionServicesTests
    {
        [Fact]
        public void A_long_value_is_appended_and_read_back_in_chunks()
        {
            SessionServices sessions = new SessionServices();
            Session queue = new Session { guid = "Queue" };
            // The first piece fills exactly one chunk, so the second one starts chunk 2, and the
            // total length is CHUNK_SIZE + 10.
            string first = new string('a', SessionServices.CHUNK_SIZE), second = new string('b', 10);
            sessions.SetValueExt(queue, "guidQueue", first);
            sessions.SetValueExt(queue, "guidQueue", second);

            Assert.Equal(SessionServices.CHUNK_SIZE + 10, sessions.GetValueLength(queue, "guidQueue"));
            // Chunks are numbered from 1. A number past the last chunk gives an empty string, and
            // a missing key has length 0.
            Assert.Equal(first, sessions.GetValueExt(queue, "guidQueue", 1));
            Assert.Equal(second, sessions.GetValueExt(queue, "guidQueue", 2));
            Assert.Equal("", sessions.GetValueExt(queue, "guidQueue", 3));
            Assert.Equal(0, sessions.GetValueLength(queue, "none"));

            // RemoveValue takes the session guid as a string, here the Queue session's guid.
            sessions.RemoveValue("Queue", "guidQueue");
            Assert.Null(sessions.GetValue(queue, "guidQueue"));
        }

        [Fact]
        public void A_released_session_is_no_longer_kept()
        {
            SessionServices sessions = new SessionServices();
            // SetSession assigns a guid and returns the stored session. GetSession later finds it
            // from a Session that carries only that guid.
            Session session = sessions.SetSession(new Session { aplication = new Aplication { type = Type.Addenda } });
            Assert.False(string.IsNullOrEmpty(session.guid));
            Assert.Equal(Type.Addenda, sessions.GetSession(new Session { guid = session.guid }).aplication.type);
            Assert.Single(sessions.GetSessions(), s => s.guid == session.guid);

            sessions.Release(session);
            Assert.Null(sessions.GetSession(new Session { guid = session.guid }));
        }
    }
}
