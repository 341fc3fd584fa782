/*
 * Holds an application's id, name and version; as a MarshalByRefObject it is remoted by reference.
 */
using System;

namespace Ralvotor.Com.Session
{
    public class Application333 : MarshalByRefObject
    {
        public string id { get; set; }
        public string name { get; set; }
        public string version { get; set; }
    }
}
