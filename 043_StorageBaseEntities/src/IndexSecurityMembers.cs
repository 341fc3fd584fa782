/*
 * Data-contract types that grant a member read and write rights on an index for an application; a
 * member carries a lowercased guid, a type and a list of tags.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace StorageBaseEntities
{
    [Serializable]
    [DataContract]
    public class IndexSecurityMember
    {
        /// <summary>
        /// The DataMember is on this field, so serialization reads and writes _index directly; only
        /// assignments through the index property are lowercased, and a null assigned there throws.
        /// </summary>
        [DataMember(Name = "index")]
        string _index;

        [DataMember(Name = "member")]
        public Member member { get; set; }

        [DataMember(Name = "application")]
        public ApplicationType application { get; set; }

        [DataMember(Name = "read")]
        public bool read { get; set; }

        [DataMember(Name = "write")]
        public bool write { get; set; }

        public string index
        {
            get { return _index; }
            set { _index = value.ToLower(); }
        }
    }

    [Serializable]
    [DataContract]
    public class Member
    {
        string _guid;

        /// <summary>
        /// Here the DataMember is on the property, so deserialization also runs the lowercasing
        /// setter.
        /// </summary>
        [DataMember(Name = "guid")]
        public string guid
        {
            get { return _guid; }
            set { _guid = value.ToLower(); }
        }

        [DataMember(Name = "MemberTags")]
        public List<MemberTag> MemberTags { get; set; }

        [DataMember(Name = "type")]
        public MemberType type { get; set; }
    }

    [Serializable]
    [DataContract]
    public class MemberTag
    {
        [DataMember(Name = "type")]
        public MemberTagType type { get; set; }

        [DataMember(Name = "text")]
        public string text { get; set; }
    }   
}
