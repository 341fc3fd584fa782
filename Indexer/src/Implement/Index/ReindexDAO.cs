/*
 * Rebuilds a search index from the XML files in its folder and reports progress through a
 * process-wide table. Do lists the files, clears the index under the writer lock for that index
 * and adds one document per file. After each file it updates the table entry as "files|done", and
 * removes the entry when it finishes or fails. getReindexStatus reads the table while rebuilds run
 * on other threads.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;

namespace Indexer.Implement.Index
{
    /// <summary>Rebuilds an index from the files in its folder.</summary>
    public class ReindexDAO
    {
        /// <summary>The indexes being rebuilt: "files|done" by index name.</summary>
        private static readonly ConcurrentDictionary<string, string> running = new ConcurrentDictionary<string, string>();

        private readonly StringLock _writerLock;
        private readonly string _root;

        public ReindexDAO() : this(new StringLock(), null) { }

        public ReindexDAO(StringLock writerLock, string root)
        {
            _writerLock = writerLock;
            _root = root;
        }

        /// <summary>Drops the index's entries and indexes its XML files again.</summary>
        public void Do(string index, string root, StringLock writerLock)
        {
            string folder = LuceneIndex.IndexFolder(root, index);
            // Files named "index.*" are skipped. A missing folder gives no files, so the index is
            // only emptied.
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.xml").Where(f => !Path.GetFileName(f).StartsWith("index.")).ToArray() : new string[0];
            // The entry is set before writing begins, so a status read right away shows "3|0" for
            // three files.
            running[index] = files.Length + "|0";
            try
            {
                LuceneIndex.Write(writerLock, root, index, writer =>
                {
                    // Every existing entry is deleted before the files are added, so files removed
                    // from the folder drop out of the index.
                    writer.DeleteAll();
                    int done = 0;
                    foreach (string file in files)
                    {
                        // Each document is keyed by the index name joined with the file name, not
                        // by the full path on disk.
                        writer.AddDocument(LuceneIndex.ToDocument(Path.Combine(index, Path.GetFileName(file)), File.ReadAllText(file)));
                        running[index] = files.Length + "|" + (++done);
                    }
                });
            }
            finally
            {
                string ignored;
                // Runs on success and on failure, so a failed rebuild stops showing in the status.
                running.TryRemove(index, out ignored);
            }
        }

        /// <summary>The indexes being rebuilt, "index|files|done;" each.</summary>
        public string getReindexStatus()
        {
            // With two rebuilds running this gives "a|4|1;b|2|0;", one "name|files|done;" group
            // per entry.
            return string.Concat(running.Select(r => r.Key + "|" + r.Value + ";"));
        }

        /// <summary>A line for the log on the state of an index's folder after an operation.</summary>
        public string GetIsmBackFileStatusMessage(string root, string index, string operation)
        {
            string folder = LuceneIndex.IndexFolder(root, index);
            if (!Directory.Exists(folder))
            {
                return operation + ": el índice " + index + " no existe en " + root;
            }
            // Counts files the same way Do lists them, leaving out "index.*".
            int files = Directory.GetFiles(folder, "*.xml").Count(f => !Path.GetFileName(f).StartsWith("index."));
            return operation + ": índice " + index + " en " + folder + ", " + files + " archivos, " + (LuceneIndex.Exists(root, index) ? "indexado" : "sin índice");
        }
    }
}
