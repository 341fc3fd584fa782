using System.Collections.Generic;

namespace Reporting.Com.Reporting
{
    /// <summary>
    /// State of the reporting service shared by its calls: the busy mark of the one report being rendered, the
    /// system of the last document, and the same values kept per session.
    /// </summary>
    public static class Globals
    {
        public class SessionState
        {
            public string EnUSO = "";
            public string ejecutaCodigoSinCOM = "0";
            public int sistemaPAQ;
        }

        public static Dictionary<string, SessionState> dicSessions = new Dictionary<string, SessionState>();

        public static volatile string EnUSO = "";
        public static int sistemaPAQ;
        public static string RenglonesDetalle = "13";
        public static string PrintValueZero = "1";
        public static string ejecutaCodigoSinCOM = "0";

        public static void addSession(string guid)
        {
            lock (dicSessions)
            {
                if (!dicSessions.ContainsKey(guid))
                    dicSessions.Add(guid, new SessionState());
            }
        }
    }
}
