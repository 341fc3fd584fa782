using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Indexer.Implement.Index;

namespace DigitalStorage.Implement.Management
{
    /// <summary>
    /// The list of the indexes under the index location (one folder per company with its metadata),
    /// which StorageTypeList reads at start to know the companies kept in the file index.
    /// </summary>
    public class ManagementDAO
    {
        private readonly StringLock _writerLock;
        private readonly string _root;
        private readonly string _name;

        public ManagementDAO(StringLock writerLock, string root) : this(writerLock, root, IndexManager.NAME) { }

        public ManagementDAO(StringLock writerLock, string root, string name)
        {
            _writerLock = writerLock;
            _root = root;
            _name = name;
        }

        /// <summary>Makes the index location when it is missing.</summary>
        public void Start()
        {
            if (!string.IsNullOrEmpty(_root))
            {
                Directory.CreateDirectory(_root);
            }
        }

        /// <summary>The indexes with their metadata and members (and the documents' count when asked).</summary>
        public IndexInfo GetIndexInfos(bool getDocumentsNumber)
        {
            IndexInfo info = new IndexInfo { indexPath = _root };
            if (string.IsNullOrEmpty(_root) || !Directory.Exists(_root))
            {
                return info;
            }
            IndexInfoDAO dao = new IndexInfoDAO(_root);
            foreach (string folder in Directory.GetDirectories(_root).OrderBy(f => f))
            {
                string name = Path.GetFileName(folder);
                if (name == _name)
                {
                    continue;
                }
                Index index = dao.GetInfo(name, getDocumentsNumber);
                if (index.metadata == null)
                {
                    continue;
                }
                info.ListIndexDirectory.Add(index);
                info.DocumentsNumber += index.numDocs;
            }
            return info;
        }

        /// <summary>Records in the index's metadata that it was rebuilt now.</summary>
        public void UpdateIndexManagement(string index)
        {
            IndexMetadataDAO metadata = new IndexMetadataDAO(_writerLock, _root);
            IndexMetadata current = metadata.GetMetadataIndex(index);
            current.synchronized = DateTime.Now;
            metadata.SetMetadataIndex(current);
        }
    }
}

namespace DigitalStorage.Implement.Domain
{
    /// <summary>The removal of a company's whole store.</summary>
    public class StorageDAO
    {
        public bool Delete(string name, string session, string path, ref StringLock writerLock)
        {
            lock (writerLock.GetLock(name))
            {
                if (!Directory.Exists(path))
                {
                    return false;
                }
                Directory.Delete(path, true);
                return true;
            }
        }
    }
}
