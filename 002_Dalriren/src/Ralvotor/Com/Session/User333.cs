/*
 * Holds a user's name and password; remoted by reference as a MarshalByRefObject.
 */
using System;

namespace Ralvotor.Com.Session
{
    public class User333 : MarshalByRefObject
    {
        public string name { get; set; }
        public string password { get; set; }

    }
}
