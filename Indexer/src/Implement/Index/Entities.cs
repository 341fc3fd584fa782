/*
 * Plain data types that are kept as XML beside each index or returned to callers: the Index
 * summary that IndexInfoDAO fills, the metadata, member and tag entries that the DAOs read and
 * rewrite whole, the stored-field and bulk-update terms, and the enums they use. The guid and
 * index setters lower the case of their value, so the == comparisons the DAOs make and the folder
 * names built from index do not depend on the caller's casing. A null value stays null.
 */
using System;
using System.Collections.Generic;

namespace Indexer.Implement.Index
{
    /// <summary>One index (one company's store): its folder, documents, fields, metadata and members.</summary>
    [Serializable]
    public class Index
    {
        /// <summary>
        /// The index location (root). GetInfo sets indexDirectory to root joined with name.
        /// </summary>
        public string locationPath { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Left at 0, with fieldNames left null, when GetInfo skips counting or finds no Lucene
        /// index.
        /// </summary>
        public int numDocs { get; set; }
        public string alias { get; set; }
        /// <summary>
        /// GetInfo copies these from metadata: timeStamp in the round-trip "o" format (null when
        /// unset), and accessibility as the enum's name, such as "PRIVATE".
        /// </summary>
        public string timeStamp { get; set; }
        public string accessibility { get; set; }
        public List<string> fieldNames { get; set; }
        public IndexMetadata metadata { get; set; }
        public List<IndexSecurityMember> securityMembers { get; set; }
        public string uri { get; set; }
        public string indexDirectory { get; set; }
    }

    /// <summary>The indexes under the index location.</summary>
    [Serializable]
    public class IndexInfo
    {
        public List<Index> ListIndexDirectory = new List<Index>();
        public int DocumentsNumber;
        public string indexPath = string.Empty;
    }

    /// <summary>The index that keeps the list of the others.</summary>
    [Serializable]
    public class IndexManager
    {
        public static string NAME = "IndexManagement";
        public static string HASH_TERM_NAME = "indexesHashManagement";
    }

    /// <summary>
    /// Stored in index.metadata.xml. XmlSerializer needs the parameterless constructor below.
    /// </summary>
    [Serializable]
    public class IndexMetadata
    {
        private string _guid;
        private string _version;

        public IndexMetadata() { }

        public IndexMetadata(string guid)
        {
            this.guid = guid;
        }

        public string guid
        {
            get { return _guid; }
            // Example: "ABC-1" is kept as "abc-1".
            set { _guid = value == null ? null : value.ToLower(); }
        }

        public string version
        {
            get { return _version ?? "0.0.0.0"; }
            set { _version = value; }
        }

        public DateTime? synchronized { get; set; }
        /// <summary>
        /// Defaults to PUBLIC, the enum's first value, when the XML lacks it.
        /// </summary>
        public AccessibilityType accessibility { get; set; }
        /// <summary>
        /// Set to DateTime.Now by IndexDAO.Create and on every IndexMetadataDAO.SetMetadataIndex.
        /// </summary>
        public DateTime? timeStamp { get; set; }
        public string alias { get; set; }
    }

    /// <summary>
    /// One entry of index.security.xml. IndexSecurityDAO treats entries with the same application
    /// and the same member guid as one entry.
    /// </summary>
    [Serializable]
    public class IndexSecurityMember
    {
        private string _index;
        public Member member { get; set; }
        public ApplicationType application { get; set; }
        public bool read { get; set; }
        public bool write { get; set; }

        public string index
        {
            get { return _index; }
            // Also names the index folder whose security file is rewritten.
            set { _index = value == null ? null : value.ToLower(); }
        }
    }

    [Serializable]
    public class Member
    {
        private string _guid;
        public List<MemberTag> MemberTags { get; set; }
        public MemberType type { get; set; }

        public string guid
        {
            get { return _guid; }
            set { _guid = value == null ? null : value.ToLower(); }
        }
    }

    [Serializable]
    public class MemberTag
    {
        public MemberTagType type { get; set; }
        public string text { get; set; }
    }

    /// <summary>
    /// One entry of index.tags.xml; guid identifies it within the index's list.
    /// </summary>
    [Serializable]
    public class IndexTag
    {
        private string _index;
        private string _guid;
        public TagType type { get; set; }
        public string text { get; set; }

        public string index
        {
            get { return _index; }
            set { _index = value == null ? null : value.ToLower(); }
        }

        public string guid
        {
            get { return _guid; }
            set { _guid = value == null ? null : value.ToLower(); }
        }
    }

    /// <summary>A stored field of a document: the rows of a search that returns every field.</summary>
    public class IndexTerm
    {
        public string Name { get; set; }
        public string Value { get; set; }

        public IndexTerm() { }

        public IndexTerm(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }

    /// <summary>A field to replace in the document whose field keyField has the value keyValue.</summary>
    public class UpdatedBulkTerm
    {
        public string keyField { get; set; }
        public string keyValue { get; set; }
        /// <summary>
        /// Its Field names the field to replace, and its Text() gives the new value.
        /// </summary>
        public Lucene.Net.Index.Term term { get; set; }

        public UpdatedBulkTerm(string keyField, string keyValue, Lucene.Net.Index.Term term)
        {
            this.keyField = keyField;
            this.keyValue = keyValue;
            this.term = term;
        }
    }

    /// <summary>Sort types (the numbers are Lucene's SortField types).</summary>
    public enum SortFieldType
    {
        /// <summary>
        /// IndexSearchDAO sorts STRING and CUSTOM as text and every other value as a number.
        /// </summary>
        BYTE = 10,
        INT = 4,
        STRING = 3,
        CUSTOM = 9,
        FLOAT = 5,
        LONG = 6,
        DOUBLE = 7,
        Long = 12,
        // The names the storage's clients (012's proxy, the site 034) send: Lucene's relevance (SCORE) and AUTO kinds, and a number.
        RelevanceDescending = 0,
        AUTODETECT = 2,
        /// <summary>
        /// Both aliases share LONG's value 6, so they sort numerically.
        /// </summary>
        NUMERIC = LONG,
        Numeric = LONG
    }

    /// <summary>
    /// Together with the member guid, this makes up the identity of a security entry.
    /// </summary>
    public enum ApplicationType { COMERCIAL, CONTABILIDAD, BANCOS, OTHER, NOMINAS }

    public enum AccessibilityType { PUBLIC, PRIVATE, OTHER }

    public enum TagType { STRING, CUSTOMIZED, INFORMATION_LIST }

    public enum MemberTagType { COMPANY_NAME, RFC, COMPANY_PATH, OWNER, username, email, RFCProvider }

    public enum MemberType { GROUP, USER }
}
