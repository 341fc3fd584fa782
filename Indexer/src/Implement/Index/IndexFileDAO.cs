using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.Search;

namespace Indexer.Implement.Index
{
    /// <summary>Writes the files of one index: adds, replaces and removes them with their index entries.</summary>
    public class IndexFileDAO
    {
        /// <summary>A file beside the index that keeps writers out (Locked / UnLocked).</summary>
        public const string LOCK_FILE = "index.locked";

        private readonly StringLock _writerLock;
        private readonly string _root;
        private readonly string _indexName;

        public IndexFileDAO() : this(new StringLock()) { }

        public IndexFileDAO(StringLock writerLock) : this(writerLock, null, null) { }

        public IndexFileDAO(StringLock writerLock, string root, string indexName)
        {
            _writerLock = writerLock ?? new StringLock();
            _root = root;
            _indexName = indexName;
        }

        private string Folder
        {
            get { return LuceneIndex.IndexFolder(_root, _indexName); }
        }

        private void CheckUnlocked()
        {
            if (File.Exists(Path.Combine(Folder, LOCK_FILE)))
            {
                throw new InvalidOperationException("El índice " + _indexName + " está bloqueado");
            }
        }

        /// <summary>Saves the file (Base64 content) into the index folder and indexes it; the time taken in ms.</summary>
        public double IndexFile(string fileName, string streamFileBase64, bool replace)
        {
            Stopwatch watch = Stopwatch.StartNew();
            CheckUnlocked();
            string content = etc.Utils.DecodeFrom64(streamFileBase64);
            string relative = Path.Combine(_indexName, Path.GetFileName(fileName));
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(_root, relative), content, System.Text.Encoding.UTF8);
            LuceneIndex.Write(_writerLock, _root, _indexName, writer =>
            {
                if (replace)
                {
                    writer.DeleteDocuments(new Term(LuceneIndex.PATH, relative.Replace('\\', '/')));
                }
                writer.AddDocument(LuceneIndex.ToDocument(relative, content));
            });
            return watch.Elapsed.TotalMilliseconds;
        }

        /// <summary>Replaces the files that the keyword finds by the new one; false when it finds none.</summary>
        public bool UpdateFile(string keyword, string newfileName, string newStreamFileBase64)
        {
            int total;
            List<Document> found = LuceneIndex.Search(_root, _indexName, keyword, int.MaxValue - 1, out total);
            if (found.Count == 0)
            {
                return false;
            }
            DeleteFile(keyword, true, false);
            IndexFile(newfileName, newStreamFileBase64, true);
            return true;
        }

        /// <summary>Removes what the keyword finds from the index, and its files when deleleFile is set.</summary>
        public bool DeleteFile(string keyword, bool deleleFile, bool optimize)
        {
            CheckUnlocked();
            int total;
            List<Document> found = LuceneIndex.Search(_root, _indexName, keyword, int.MaxValue - 1, out total);
            LuceneIndex.Write(_writerLock, _root, _indexName, writer =>
            {
                writer.DeleteDocuments(LuceneIndex.Parse(keyword));
                if (optimize)
                {
                    writer.ForceMerge(1);
                }
            });
            if (deleleFile)
            {
                foreach (Document document in found)
                {
                    string file = Path.Combine(_root, LuceneIndex.Value(document, LuceneIndex.PATH));
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }
                }
            }
            return found.Count > 0;
        }

        /// <summary>Rewrites a file already in an index folder (its index entry is updated apart).</summary>
        public void SaveExistingFile(string fullPath, string content)
        {
            if (!File.Exists(fullPath))
            {
                throw new FileNotFoundException("No existe el archivo del índice", fullPath);
            }
            File.WriteAllText(fullPath, content, System.Text.Encoding.UTF8);
        }

        /// <summary>Removes an index folder with everything in it.</summary>
        public void DeleteIndex(string indexPath)
        {
            lock (_writerLock.GetLock(Path.GetFileName(indexPath.TrimEnd('/', '\\'))))
            {
                if (Directory.Exists(indexPath))
                {
                    Directory.Delete(indexPath, true);
                }
            }
        }

        /// <summary>Keeps writers out of the index at indexPath.</summary>
        public void Locked(string indexPath)
        {
            Directory.CreateDirectory(indexPath);
            File.WriteAllText(Path.Combine(indexPath, LOCK_FILE), DateTime.Now.ToString("o"));
        }

        /// <summary>Lets writers in again, and clears the lock that a writer that stopped left behind.</summary>
        public void UnLocked(string indexPath)
        {
            foreach (string file in new[] { Path.Combine(indexPath, LOCK_FILE), Path.Combine(indexPath, LuceneIndex.LUCENE_FOLDER, "write.lock") })
            {
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>The names of the fields in the index.</summary>
        public List<string> GetIndexTerms()
        {
            return LuceneIndex.All(_root, _indexName).SelectMany(d => d.Fields.Select(f => f.Name)).Distinct().OrderBy(n => n).ToList();
        }

        /// <summary>The values a field takes in the index.</summary>
        public List<string> GetIndexTermsValues(string field)
        {
            return LuceneIndex.All(_root, _indexName).SelectMany(d => d.GetValues(field)).Distinct().OrderBy(v => v).ToList();
        }

        /// <summary>Merges the index into one segment.</summary>
        public bool Optimize()
        {
            LuceneIndex.Write(_writerLock, _root, _indexName, writer => writer.ForceMerge(1));
            return true;
        }
    }
}
