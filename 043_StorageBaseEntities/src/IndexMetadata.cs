/*
 * Describes one index with a lowercased guid, a version, sync and timestamp dates, accessibility
 * and an alias.
 */
using System;
using TorvoTo.DigitalStorageDocStyleService;
using System.Xml.Serialization;
using TorvoTo.DigitalStorageServices;

namespace StorageBaseEntities
{
    public class IndexMetadata
    {
        string _guid;

        string _version;

        string VERSION_INIT = "0.0.0.0";

        public IndexMetadata()
        {
        }

        public IndexMetadata(string guid)
        {
            this.guid = guid;
        }

        public string guid
        {
            get { return _guid; }
            // Lowercases on every set, including the set made by the guid constructor; a null
            // value throws NullReferenceException.
            set { _guid = value.ToLower(); }
        }

        public string version
        {
            get { if (_version != null) return _version; else return VERSION_INIT; }
            set { _version = value; }
        }

        public DateTime? synchronized { get; set; }

        public AccessibilityType accessibility { get; set; }

        public DateTime? timeStamp { get; set; }

        public string alias { get; set; }
    }


}
