/*
 * Data access for the indexes under one root folder. Each class reads or writes either the Lucene
 * index, through LuceneIndex, or the XML side files beside it, through IndexFiles. Writes take the
 * per-index lock from the StringLock passed in, keyed by index name, the same key that
 * LuceneIndex.Write uses. Side files hold whole lists or objects, so each change reads the current
 * list, edits it in memory and serializes it back entire. A missing side file reads as null, and
 * callers turn that into an empty list or fresh metadata.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Lucene.Net.Documents;
using Lucene.Net.Index;

namespace Indexer.Implement.Index
{
    /// <summary>The XML files beside an index: its metadata, its members and its tags.</summary>
    internal static class IndexFiles
    {
        internal const string METADATA = "index.metadata.xml";
        internal const string SECURITY = "index.security.xml";
        internal const string TAGS = "index.tags.xml";

        /// <summary>
        /// Returns null when the file is absent, so each caller chooses its own default. A file
        /// that is present but is not valid XML for T makes Deserialize throw.
        /// </summary>
        internal static T Read<T>(string root, string index, string name) where T : class
        {
            string file = Path.Combine(LuceneIndex.IndexFolder(root, index), name);
            if (!File.Exists(file))
            {
                return null;
            }
            using (StreamReader reader = new StreamReader(file))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        internal static void Write<T>(StringLock writerLock, string root, string index, string name, T value)
        {
            lock ((writerLock ?? new StringLock()).GetLock(index))
            {
                string folder = LuceneIndex.IndexFolder(root, index);
                // The folder is created first, so side files can be written before the Lucene
                // index exists. The file is then replaced whole.
                Directory.CreateDirectory(folder);
                using (StreamWriter writer = new StreamWriter(Path.Combine(folder, name)))
                {
                    new XmlSerializer(typeof(T)).Serialize(writer, value);
                }
            }
        }
    }

    /// <summary>Creates indexes.</summary>
    public class IndexDAO
    {
        private readonly StringLock _writerLock;
        private readonly string _root;

        public IndexDAO(StringLock writerLock, string root)
        {
            _writerLock = writerLock;
            _root = root;
        }

        /// <summary>Makes the index's folder, its empty index and its metadata; an existing one is kept unless overwrite.</summary>
        public void Create(string guid, bool overwrite)
        {
            // Exists needs a readable Lucene index in ".index", so a folder that holds only side
            // files counts as absent.
            if (LuceneIndex.Exists(_root, guid) && !overwrite)
            {
                throw new InvalidOperationException("El índice " + guid + " ya existe");
            }
            // The empty change only opens and commits with CREATE_OR_APPEND. A new index is
            // created empty and an existing one keeps its documents, so overwrite only skips the
            // exception.
            LuceneIndex.Write(_writerLock, _root, guid, writer => { });
            // Existing metadata is kept, so an alias or accessibility set earlier survives a
            // re-create.
            if (IndexFiles.Read<IndexMetadata>(_root, guid, IndexFiles.METADATA) == null)
            {
                IndexFiles.Write(_writerLock, _root, guid, IndexFiles.METADATA, new IndexMetadata(guid) { timeStamp = DateTime.Now });
            }
        }
    }

    /// <summary>What an index holds.</summary>
    public class IndexInfoDAO
    {
        private readonly string _root;

        public IndexInfoDAO(string root)
        {
            _root = root;
        }

        /// <summary>
        /// The index with its documents' count and field names (null fieldNames: there is no index there, or they
        /// were not asked for).
        /// </summary>
        public Index GetInfo(string index, bool countDocuments = true)
        {
            string folder = LuceneIndex.IndexFolder(_root, index);
            Index info = new Index
            {
                name = index,
                locationPath = _root,
                indexDirectory = folder,
                metadata = IndexFiles.Read<IndexMetadata>(_root, index, IndexFiles.METADATA),
                securityMembers = IndexFiles.Read<List<IndexSecurityMember>>(_root, index, IndexFiles.SECURITY) ?? new List<IndexSecurityMember>()
            };
            if (info.metadata != null)
            {
                info.alias = info.metadata.alias;
                info.accessibility = info.metadata.accessibility.ToString();
                info.timeStamp = info.metadata.timeStamp.HasValue ? info.metadata.timeStamp.Value.ToString("o") : null;
            }
            // Counting loads every stored document through LuceneIndex.All, so its cost grows with
            // the size of the index.
            if (countDocuments && LuceneIndex.Exists(_root, index))
            {
                List<Document> all = LuceneIndex.All(_root, index);
                info.numDocs = all.Count;
                // Only stored fields come back from a search, so the unstored "contents" field
                // never appears here. Each name is listed once.
                info.fieldNames = all.SelectMany(d => d.Fields.Select(f => f.Name)).Distinct().ToList();
            }
            return info;
        }
    }

    public class IndexMetadataDAO
    {
        private readonly StringLock _writerLock;
        private readonly string _root;

        public IndexMetadataDAO(StringLock writerLock, string root)
        {
            _writerLock = writerLock;
            _root = root;
        }

        public IndexMetadata GetMetadataIndex(string guid)
        {
            return IndexFiles.Read<IndexMetadata>(_root, guid, IndexFiles.METADATA) ?? new IndexMetadata(guid);
        }

        public void SetMetadataIndex(IndexMetadata indexMetadata)
        {
            // On every save, this overwrites timeStamp on the caller's own object.
            indexMetadata.timeStamp = DateTime.Now;
            // The lower-cased guid names the folder the file is written to.
            IndexFiles.Write(_writerLock, _root, indexMetadata.guid, IndexFiles.METADATA, indexMetadata);
        }
    }

    /// <summary>The members (users, groups) of an index and what each may do.</summary>
    public class IndexSecurityDAO
    {
        private readonly StringLock _writerLock;
        private readonly string _root;

        public IndexSecurityDAO(StringLock writerLock, string root)
        {
            _writerLock = writerLock;
            _root = root;
        }

        public List<IndexSecurityMember> GetSecurityIndex(string index)
        {
            return IndexFiles.Read<List<IndexSecurityMember>>(_root, index, IndexFiles.SECURITY) ?? new List<IndexSecurityMember>();
        }

        /// <summary>Adds the member, or replaces the entry of the same member and application.</summary>
        public void SetSecurityIndex(IndexSecurityMember indexSecurity)
        {
            List<IndexSecurityMember> members = GetSecurityIndex(indexSecurity.index);
            // Removing every matching entry before adding leaves exactly one entry per member and
            // application. The new entry goes to the end of the list.
            members.RemoveAll(m => Same(m, indexSecurity));
            members.Add(indexSecurity);
            IndexFiles.Write(_writerLock, _root, indexSecurity.index, IndexFiles.SECURITY, members);
        }

        public void DeleteSecurityIndex(IndexSecurityMember indexSecurity)
        {
            List<IndexSecurityMember> members = GetSecurityIndex(indexSecurity.index);
            members.RemoveAll(m => Same(m, indexSecurity));
            // The file is written even when nothing was removed, which creates it with an empty
            // list if it was absent.
            IndexFiles.Write(_writerLock, _root, indexSecurity.index, IndexFiles.SECURITY, members);
        }

        private static bool Same(IndexSecurityMember a, IndexSecurityMember b)
        {
            // Entries with a null member never match, so Set adds beside them and Delete never
            // removes them. Example: the same member guid under CONTABILIDAD and under BANCOS
            // makes two separate entries.
            return a.application == b.application && a.member != null && b.member != null && a.member.guid == b.member.guid;
        }
    }

    public class IndexTagDAO
    {
        private readonly StringLock _writerLock;
        private readonly string _root;

        public IndexTagDAO(StringLock writerLock, string root)
        {
            _writerLock = writerLock;
            _root = root;
        }

        public List<IndexTag> GetTagsIndex(string index)
        {
            return IndexFiles.Read<List<IndexTag>>(_root, index, IndexFiles.TAGS) ?? new List<IndexTag>();
        }

        /// <summary>Adds the tag, or replaces the tag of the same guid.</summary>
        public void SetTagIndex(IndexTag indexTag)
        {
            List<IndexTag> tags = GetTagsIndex(indexTag.index);
            // Tags match by guid alone, so two tags with a null guid count as the same tag.
            tags.RemoveAll(t => t.guid == indexTag.guid);
            tags.Add(indexTag);
            IndexFiles.Write(_writerLock, _root, indexTag.index, IndexFiles.TAGS, tags);
        }

        public void DelTagIndex(IndexTag indexTag)
        {
            List<IndexTag> tags = GetTagsIndex(indexTag.index);
            tags.RemoveAll(t => t.guid == indexTag.guid);
            IndexFiles.Write(_writerLock, _root, indexTag.index, IndexFiles.TAGS, tags);
        }
    }

    /// <summary>Changes fields of indexed documents without reading their files again.</summary>
    public class IndexTermDAO
    {
        private readonly StringLock _writerLock;
        private readonly string _root;
        private readonly string _indexName;

        public IndexTermDAO(StringLock writerLock, string root, string indexName)
        {
            _writerLock = writerLock;
            _root = root;
            _indexName = indexName;
        }

        /// <summary>Sets each term's field in the documents whose keyField has keyValue.</summary>
        public void UpdateTerms(List<UpdatedBulkTerm> updatedTerms, string processGuid)
        {
            foreach (UpdatedBulkTerm updated in updatedTerms)
            {
                int total;
                // The quotes make Parse take keyField:keyValue as one group even when the value
                // holds spaces. A value that analyses to several tokens becomes a phrase query.
                List<Document> found = LuceneIndex.Search(_root, _indexName, "\"" + updated.keyField + ":" + updated.keyValue + "\"", int.MaxValue - 1, out total);
                LuceneIndex.Write(_writerLock, _root, _indexName, writer =>
                {
                    foreach (Document old in found)
                    {
                        Document document = new Document();
                        string path = LuceneIndex.Value(old, LuceneIndex.PATH);
                        // Path stays an untokenized StringField so that UpdateDocument's path term
                        // below matches it exactly.
                        document.Add(new StringField(LuceneIndex.PATH, path, Field.Store.YES));
                        // The replaced field is left out here and added once below. Every other
                        // stored field, repeated ones included, is copied as a TextField. The
                        // unstored contents field is not carried over.
                        foreach (IIndexableField field in old.Fields.Where(f => f.Name != LuceneIndex.PATH && f.Name != updated.term.Field))
                        {
                            document.Add(new TextField(field.Name, field.GetStringValue(), Field.Store.YES));
                        }
                        document.Add(new TextField(updated.term.Field, updated.term.Text(), Field.Store.YES));
                        // UpdateDocument deletes every document that holds this path and adds the
                        // rebuilt one.
                        writer.UpdateDocument(new Term(LuceneIndex.PATH, path), document);
                    }
                });
            }
        }
    }

    /// <summary>Indexes every file of a folder into an index.</summary>
    public class IndexFilesDAO
    {
        private readonly StringLock _writerLock;
        private readonly string _indexName;
        private readonly string _root;

        public IndexFilesDAO(StringLock writerLock, string indexName, string root)
        {
            _writerLock = writerLock;
            _indexName = indexName;
            _root = root;
        }

        /// <summary>
        /// Returns false for a missing folder. Only the folder's top-level files are taken. Each is
        /// read as text and Base64-encoded because IndexFile decodes its input, and replace is set
        /// so indexing again replaces entries with the same path.
        /// </summary>
        public bool IndexDirectory(string directoryPath)
        {
            if (!Directory.Exists(directoryPath))
            {
                return false;
            }
            IndexFileDAO dao = new IndexFileDAO(_writerLock, _root, _indexName);
            foreach (string file in Directory.GetFiles(directoryPath))
            {
                dao.IndexFile(Path.GetFileName(file), etc.Utils.EncodeTo64(File.ReadAllText(file)), true);
            }
            return true;
        }
    }

    /// <summary>Indexes files where they stand (not copied into the index) and finds them by their text.</summary>
    public class IndexFileInsideDAO
    {
        /// <summary>
        /// Multiple matches every field except path.
        /// </summary>
        public enum SearcherParamType
        {
            RFC = 0x00,
            SERIE = 0x01,
            Multiple = 0x02
        }

        private readonly string _root;
        private readonly string _indexName;

        public IndexFileInsideDAO(string root, string indexName)
        {
            _root = root;
            _indexName = indexName;
        }

        /// <summary>Indexes the file at its own path; the time taken in ms.</summary>
        public double Indexing(string fileToIndex)
        {
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            string content = File.ReadAllText(fileToIndex);
            string path = Path.GetFullPath(fileToIndex);
            LuceneIndex.Write(new StringLock(), _root, _indexName, writer =>
            {
                writer.DeleteDocuments(new Term(LuceneIndex.PATH, path.Replace('\\', '/')));
                writer.AddDocument(LuceneIndex.ToDocument(path, content));
            });
            // The time covers reading the file and committing.
            return watch.Elapsed.TotalMilliseconds;
        }

        /// <summary>The paths of the documents with a field holding the text (RFC: the rfc fields; SERIE: the serial number fields).</summary>
        public List<string> SearchText(string keyword, SearcherParamType searcherParamType)
        {
            // Field names match by lower-case substring. RFC takes "rfc", "emisor rfc" or
            // "RFCEmisor"; SERIE takes "serie", "nocertificado" and similar names.
            Func<string, bool> fieldMatches = name =>
                searcherParamType == SearcherParamType.RFC ? name.ToLower().Contains("rfc") :
                searcherParamType == SearcherParamType.SERIE ? name.ToLower().Contains("serie") || name.ToLower().Contains("serial") || name.ToLower().Contains("nocertificado") :
                name != LuceneIndex.PATH;
            // This is a case-insensitive substring test on stored values, run over every document,
            // not a Lucene query. A null or empty keyword returns every document that has any
            // matching field.
            string text = (keyword ?? string.Empty).ToLower();
            return LuceneIndex.All(_root, _indexName)
                .Where(d => d.Fields.Any(f => fieldMatches(f.Name) && (f.GetStringValue() ?? string.Empty).ToLower().Contains(text)))
                .Select(d => LuceneIndex.Value(d, LuceneIndex.PATH)).ToList();
        }
    }
}
