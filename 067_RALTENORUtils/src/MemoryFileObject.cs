/*
 * Serializable holder that pairs a file's raw bytes with its name.
 */
using System;


namespace RALTENOR.Utils
{
    [Serializable()]
    public class MemoryFileObject
    {
        public byte[] file { get; set; }
        public string fileName { get; set; }
    }
}
