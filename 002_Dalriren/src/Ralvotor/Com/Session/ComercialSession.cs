/*
 * Carries a session guid, timestamp, application and user, and stores named values for that guid;
 * the copy constructor copies only guid.
 */
using SaciEntities.Sessions;
using System;
using System.Collections.Generic;

namespace Ralvotor.Com.Session
{
    public class ComercialSession
    {
        public string guid { get; set; }

        public DateTime timeStamp { get; set; }

        public Application333 application { get; set; }
        public User333 user { get; set; }

        /// <summary>
        /// Static, so every instance shares it; Key prefixes the guid to keep each session's names
        /// apart, e.g. guid "ab" and name "x" give "ab|x".
        /// </summary>
        public static Dictionary<string, object> values = new Dictionary<string, object>();

        public ComercialSession(string guid)
        {
            this.guid = guid;
        }

        public ComercialSession()
        {

        }

        public ComercialSession(ComercialSession session)
        {
            this.guid = session.guid;
        }

        private string Key(string name)
        {
            return guid + "|" + name;
        }

        public void GetValue(string name, string value)
        {
            values[Key(name)] = value;
        }

        public void SetValue(string name, object value)
        {
            values[Key(name)] = value;
        }

        /// <summary>
        /// A missing key, or any other exception, returns the fixed text string below instead of
        /// throwing.
        /// </summary>
        public object GetValue(string name)
        {
            try
            {
                return values[Key(name)];
            }
            catch (Exception )
            {
                return "0  Sin Información"; 
            }
        }
    }
}
