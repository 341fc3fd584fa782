using System;
using System.Linq;
using DigitalStorage.Context;
using TorvoTo.ConfigurationServices;

namespace DigitalStorage
{
    /// <summary>
    /// A document's status kept in the company's local status database (SQLCompact: the
    /// "FileDatabaseCE" file in the company's index folder); with no such file set, the status is not
    /// kept (EmptyDatabase).
    /// </summary>
    public class DocumentStatusBase
    {
        protected readonly Guid _guidDocument;
        protected readonly string _indexName;
        protected IDatabaseInterface _db;

        public DocumentStatusBase(Guid guidDocument, string indexName)
        {
            _guidDocument = guidDocument;
            _indexName = indexName;
            string fileDatabase = (string)new ConfigurationClient().GetValue("DigitalStorage", "AppSettings", "FileDatabaseCE");
            _db = string.IsNullOrEmpty(fileDatabase) ? (IDatabaseInterface)new EmptyDatabase() : new SQLCompact(indexName);
        }

        /// <summary>The document's last status (a new, empty status when none is kept).</summary>
        public DocumentStatus GetDocumentStatus()
        {
            if (_db is EmptyDatabase)
            {
                return new DocumentStatus { DocumentGuid = _guidDocument };
            }
            return _db.GetDocumentStatus(_guidDocument).FirstOrDefault() ?? new DocumentStatus { DocumentGuid = _guidDocument };
        }
    }
}
